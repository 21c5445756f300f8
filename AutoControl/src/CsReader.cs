/*
 * Sends text to a networked voice device through QYLED_DLL.PlayVoice_Net and records the outcome
 * in Message. Online state comes from the ping events hooked by CheckState, which set IsOnLine and
 * ServiceState without posting text to the lane.
 */
using System;
using System.Threading.Tasks;

namespace AutoControl
{
    public class CsReader : device
    {
        private PingIp ping;//ping检测设备是否在线
        private CSlane cslan = null;

        public CsReader(CSlane lan)
        {
            cslan = lan;
        }

        //语音阅读器
        public async void SendReadStr(string Content)
        {
            // A return of 0 counts as success and any other value as failure, and the text is
            // written into Message either way. An async void method runs synchronously until its
            // first await, so this call and the Message update run on the caller's thread. The
            // caller cannot await this method or catch its exceptions.
            int affectstatus = QYLED_DLL.PlayVoice_Net(Content, Ip, "00", 1, 2);
            if (affectstatus == 0)
            {
                Message = "语音下发成功：" + Content;
            }
            else
            {
                Message = "语音下发失败：" + Content;
            }
            await Task.Delay(100);
        }

        public override void CheckState()
        {
            //检测设备是否在线
            ping = new PingIp(Ip);
            ping.pingEvent += new PingIp.PingHandle(ping_pingEvent);
        }

        private void ping_pingEvent(string ip, bool reachable)
        {
            if (reachable)
            {
                // The flags go true only from the both-false state, and every failed ping sets
                // them false.
                if (!IsOnLine && !ServiceState)
                {
                    IsOnLine = true;
                    ServiceState = true;
                }
            }
            else
            {
                IsOnLine = false;
                ServiceState = false;
            }
        }

        public override void Start()
        {
        }

        public override void Stop()
        {
        }

        public override void Write()
        {
        }

        public override void Read()
        {
        }
    }
}

/*
 * Polls a UDP device every 300 ms with a fixed frame and turns each reply's data bytes into a bit
 * string. It measures the span from the first to the last set bit at 0.04 per step and stores the
 * result in the shared CSlane according to Gspec. For HGLOne it sets HeguangshanOnelength, and for
 * SGLOne it sets ShuguangshanOnelength plus CarBangHeight, which is the install height plus the
 * span. Start registers the client and starts the poll thread, Stop aborts it and creates a fresh
 * one, and CheckState drives the online flags from ping results.
 */
using Communicatn;
using Communicatn.UDP;
using System;
using System.Linq;
using System.Threading;

namespace AutoControl
{
    /** 
     * @brief: 光栅仓
     **/
    public class CSGshan : device
    {
        PingIp ping;
        CSlane cslan;
        DeviceHelper option;
        /// <summary>
        /// 安装高度
        /// </summary>
        private float floorHeight 
        { get; set; }
        /// <summary>
        /// 光栅发送数据
        /// </summary>
        byte[] sendbyte = new byte[] { 0x0f, 0x03, 0x00, 0x00, 0x00, 0x04, 0x45, 0x27 };
        Thread sendCheck;
        UDPClientManager managerUDP;
        string Gspec = string.Empty;
        public CSGshan(CSlane lan, string zy)
            : base()
        {
            cslan = lan;
            // The install height is copied from the static CSlane.gsInstallHeight once, at
            // construction, so later changes to that value do not reach this instance.
            floorHeight = CSlane.gsInstallHeight;
            Gspec = zy;
            sendCheck = new Thread(new ThreadStart(sendcheck));
        }

        public override void Read()
        {
        }

        public override void Start()
        {
            managerUDP = new UDPClientManager(Gspec);
            // The lane's height value is reset to "0" before the client check, so this happens
            // even when Start returns early.
            cslan.CarBangHeight = "0";
            if (!UDPClientManager.ClientExist(Gspec))
            {
                return;
            }
            managerUDP.Start(BindPort);
            managerUDP.UDPMessageReceived += new UDPMessageReceivedEventHandler(manager_UDPMessageReceived);
            ServiceState = true;
            IsOnLine = true;
            if (sendCheck.ThreadState == ThreadState.Unstarted)
            {
                sendCheck.Start();
            }
        }
        private void manager_UDPMessageReceived(string csID, UDPMessageReceivedEventArgs args)
        {
            try
            {
                byte[] buffer = args.Data;
                if (buffer[0] != 0x0f || buffer[1] != 0x03)
                    return;
                //前三个字节无效
                byte[] length = new byte[] { buffer[2], 0, 0, 0 };
                //截取有效段
                int len = BitConverter.ToInt32(length, 0);
                // On a little-endian machine len equals buffer[2], and Take stops at the end of
                // the buffer if fewer bytes follow. A buffer too short for the header checks
                // throws and is swallowed below.
                byte[] validData = buffer.Skip(3).Take(len).ToArray();
                //将初始数据转换为二进制
                int binaryAsDecimal = 0; string paddedBits = string.Empty; string binStr = string.Empty;
                // Each byte adds eight characters, least significant bit first. For example, bytes
                // 0x06 and 0x01 give "01100000" + "10000000".
                for (var i = 0; i < validData.Length; i++)
                {
                    binaryAsDecimal = int.Parse(Convert.ToString(validData[i], 2));
                    paddedBits = string.Format("{0:d8}", binaryAsDecimal);
                    char[] s = paddedBits.ToCharArray();
                    Array.Reverse(s);
                    for (int j = 0; j < s.Length; j++)
                    {
                        binStr += s[j].ToString();
                    }
                }
                //判断有效值末尾及首为‘1’的位置
                int last = binStr.LastIndexOf('1')+1;
                int head = binStr.IndexOf('1');
                // With no set bit, the span for this device type is reported as 0, and
                // CarBangHeight keeps its previous value.
                if (head == -1)
                {
                    if (Gspec.Equals(DeviceType.HGLOne))
                    {
                        cslan.HeguangshanOnelength = 0;

                    }
                    if (Gspec.Equals(DeviceType.SGLOne))
                    {
                        
                        cslan.ShuguangshanOnelength = 0;
                    }
                    return;
                }
                // For "0110000010000000", head is 1 and last is 9, so the substring has 8
                // characters. That gives (8 - 1) * 0.04 = 0.28.
                string start_zhe = binStr.Substring(head, binStr.Length - head - (binStr.Length - last));//获取最底端第一次遮挡时 有个档的遮挡数
                float zhedangs = (start_zhe.ToCharArray().Length-1) * 0.04f;//10米 0.06 8.5米 0.04
                if (Gspec.Equals(DeviceType.HGLOne))
                {
                    cslan.HeguangshanOnelength = float.Parse(zhedangs.ToString());
                }
                if (Gspec.Equals(DeviceType.SGLOne))
                {

                    // With the example span of 0.28, CarBangHeight becomes the install height plus
                    // 0.28, stored as text.
                    cslan.CarBangHeight = (floorHeight+zhedangs) + "";
                    cslan.ShuguangshanOnelength = float.Parse(zhedangs.ToString());
                }
            }
            catch (Exception)
            {


            }
        }
        private void sendcheck()
        {
            // The loop reads the field on each pass, so once Stop swaps in an unstarted thread,
            // the condition is false for any loop still running.
            while (sendCheck.IsAlive)
            {
                managerUDP.SendTo(Msg.None, sendbyte, Ip, Port);

                Thread.Sleep(300);
            }
        }
        public override void Stop()
        {
            managerUDP.Stop();
            sendCheck.Abort();
            // Abort ends the running poll loop, and the new Thread is what lets the next Start
            // pass its Unstarted check.
            sendCheck = new Thread(new ThreadStart(sendcheck));
            ServiceState = false;
            IsOnLine = false;
        }
        public override void Write()
        {
        }
        public override void CheckState()
        {
            ping = new PingIp(Ip);
            ping.pingEvent += new PingIp.PingHandle(ping_pingEvent);
        }
        void ping_pingEvent(string ip, bool reachable)
        {
            if (reachable)
            {
                // When the device becomes reachable again only the flags and the message are
                // restored; the UDP client is not restarted.
                if (!IsOnLine && !ServiceState)
                {
                    cslan.OkInfo = "光栅上线";
                    IsOnLine = true;
                    ServiceState = true;
                }
            }
            else
            {
                cslan.ErroInfo = "光栅掉线";
                IsOnLine = false;
                ServiceState = false;
            }
        }
    }
}

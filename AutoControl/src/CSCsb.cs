/*
 * Polls a UDP device every 300 ms with a fixed frame and decodes replies into a bit string. It
 * then finds the span between the first and last set bits and scales it by 0.04. Start registers
 * the UDP client and starts the poll thread, and Stop aborts that thread and creates a fresh
 * unstarted one so Start can run again. CheckState pings the device, and an
 * unreachable-then-reachable sequence triggers a Stop and Start. The computed span is not written
 * to the lane by the code here.
 */
using Communicatn;
using Communicatn.UDP;
using System;
using System.Linq;
using System.Threading;

namespace AutoControl
{
    /** 
     * @brief: 车底高度仓
     **/
    public class CSCsb : device
    {
        PingIp ping;
        CSlane cslan;
        DeviceHelper option;

        Thread sendCheck;

        /// <summary>
        /// Read once when the type is first used; a missing or non-numeric floorHeight setting
        /// makes float.Parse throw at that point.
        /// </summary>
        static readonly float floorHeight=float.Parse(System.Configuration.ConfigurationSettings.AppSettings["floorHeight"]);

        /// <summary>
        /// The same eight bytes are sent on every poll.
        /// </summary>
        byte[] sendbyte = new byte[] { 0x0f, 0x03, 0x00, 0x00, 0x00, 0x04, 0x45, 0x27 };
        UDPClientManager managerUDP;
        string Gspec = string.Empty;
        public CSCsb(CSlane lan, string zy)
            : base()
        {
            cslan = lan;
            option = new DeviceHelper();
            option.GetDevOpt(this, zy);//初始化基础信息
            Gspec = zy;
            // The thread is created here but started only by Start, and only while it is still
            // Unstarted.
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
                // A short buffer throws and is swallowed below.
                if (buffer[0] != 0x0f || buffer[1] != 0x03)
                    return;
                //前三个字节无效
                byte[] length = new byte[] { buffer[2], 0, 0, 0 };
                //截取有效段
                int len = BitConverter.ToInt32(length, 0);
                // On a little-endian machine len equals buffer[2]; Take stops at the end of the
                // buffer if fewer bytes follow.
                byte[] validData = buffer.Skip(3).Take(len).ToArray();
                //将初始数据转换为二进制
                int binaryAsDecimal = 0; string paddedBits = string.Empty; string binStr = string.Empty;
                for (var i = 0; i < validData.Length; i++)
                {
                    // Each byte becomes eight characters, least significant bit first; for example
                    // 0x06 gives "00000110", which is reversed to "01100000".
                    binaryAsDecimal = int.Parse(Convert.ToString(validData[i], 2));
                    paddedBits = string.Format("{0:d8}", binaryAsDecimal);
                    char[] s = paddedBits.ToCharArray();
                    Array.Reverse(s);
                    for (int j = 0; j < s.Length; j++)
                    {
                        binStr += s[j].ToString();
                    }
                }
                //判断有效值最后一位
                int last = binStr.LastIndexOf('1')+1;
                //做遮挡开始
                int head = binStr.IndexOf('1');
                // No set bit means the frame carries no span, so nothing is computed.
                if (head== -1)
                {// 此次没有判断到 车底距离值
                 //需要特殊处理下  光栅未触发 直接停车 可能需要到人工处理  防止未判断导致 直接放行出状况
                    return;
                }
                // The substring runs from the first '1' up to and including the last '1', so its
                // length is last minus head.
                string start_zhe = binStr.Substring(head, binStr.Length - head - (binStr.Length - last));
                float zhedangs = (start_zhe.ToCharArray().Length-1) * 0.04f;//判断出一直有发射器到接受器的调档数
                if (Gspec.Equals(DeviceType.Csb))
                {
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
            // Abort ends the running poll loop, and the new Thread is what lets the next Start
            // pass its Unstarted check.
            sendCheck.Abort();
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
                if (!IsOnLine && !ServiceState)
                {
                    // A device coming back online is restarted; Stop aborts the poll thread and
                    // leaves a fresh one for Start.
                    Stop();
                    Start();
                    cslan.OkInfo = "光栅上线";
                    IsOnLine = true;
                    ServiceState = true;
                }
            }
            else
            {
                // Each unreachable result sets the lane error text and clears both flags.
                cslan.ErroInfo = "光栅掉线";
                IsOnLine = false;
                ServiceState = false;
            }
        }
    }
}

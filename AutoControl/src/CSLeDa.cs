/*
 * Polls a device over UDP for a reading and stores it on the lane. Start opens a UDP client keyed
 * by devType and starts a thread that sends the fixed sendbyte frame to Ip and Port every 100 ms.
 * Each reply goes to the receive handler, which checks its header, turns two bytes into a float
 * divided by 100 and writes it to the lane field chosen by devType. Write sends the other fixed
 * frame once, and CheckState hooks ping events that set IsOnLine and ServiceState and post text to
 * the lane. Write and Stop use tcm and the thread made in Start, so Start must run first.
 */
using System;
using System.Linq;
using System.Threading;

namespace AutoControl
{
    public class CSLeDa : device
    {
        /// <summary>
        /// Fixed frame that the polling thread sends every 100 ms to Ip and Port; the replies are
        /// read in manager_UDPMessageReceived.
        /// </summary>
        byte[] sendbyte = new byte[8] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01, 0x84, 0x0A };

        /// <summary>
        /// Fixed frame sent once on each call to Write; no reply to it is read here.
        /// </summary>
        byte[] sendshua = new byte[8] { 0x01, 0x06, 0x00, 0x8A, 0x00, 0x00, 0xA8, 0x20 };

        private PingIp ping;//ping检测设备是否在线
        /// <summary>
        /// Created in Start and used by the polling thread, Write and Stop; null until Start
        /// succeeds.
        /// </summary>
        private Communicatn.UDP.UDPClientManager tcm = null;
        private Thread sendCheck; //主线程
        private CSlane cslan = null;
        /// <summary>
        /// Key for the UDP client and selector for the lane field that gets the reading; only
        /// DeviceType.BlackLEDA and DeviceType.FrontLEDA store anything.
        /// </summary>
        public string devType = string.Empty;//设备类型

        public CSLeDa(CSlane lan, string type)
        {
            cslan = lan;
            devType = type;
        }

        public override void Read()
        {
        }

        /// <summary>
        /// If a client with devType already exists, it is stopped and started anew, and a polling
        /// thread is created and started.
        /// </summary>
        public override void Start()
        {
            try
            {
                if (Communicatn.UDP.UDPClientManager.ClientExist(devType))
                {
                    new Communicatn.UDP.UDPClientManager(devType).Stop();
                }
                this.tcm = new Communicatn.UDP.UDPClientManager(devType);
                tcm.Start(Port);
                tcm.UDPMessageReceived += manager_UDPMessageReceived;
                // Both flags go true as soon as the client starts, before any reply arrives; ping
                // events can clear them later.
                this.ServiceState = true;
                IsOnLine = true;
                // Each Start builds a new polling thread, and only Stop aborts it.
                sendCheck = new Thread(new ThreadStart(sendcheck));
                if (sendCheck.ThreadState == ThreadState.Unstarted)
                {
                    sendCheck.Start();
                }
            }
            catch (Exception)
            {
            }
        }

        private void sendcheck()
        {
            // sendCheck.IsAlive stays true while this loop runs on that same thread, so the loop
            // ends only when Stop aborts the thread.
            while (sendCheck.IsAlive)
            {
                try
                {
                    tcm.SendTo(Communicatn.Msg.MsgAddStr, sendbyte, Ip, Port);
                    Thread.Sleep(100);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 处理数据流
        /// </summary>
        /// <param name="csID"></param>
        /// <param name="args"></param>
        private void manager_UDPMessageReceived(string csID, Communicatn.UDP.UDPMessageReceivedEventArgs args)
        {
            try
            {
                // The sender address is not checked, so any 7-byte datagram that passes the header
                // test below is taken.
                if (args.Data.Length != 7)
                {
                    return;
                }
                byte[] b = args.Data.Take(7).ToArray<byte>();
                // The first three bytes must be 0x01, 0x03 and 0x02; bytes 5 and 6 of the reply
                // are not examined.
                if (b[0] != 0x01 || b[1] != 0x03 || b[2] != 0x02)
                {
                    return;
                }
                byte[] data = b.Skip(3).Take(2).ToArray<byte>();
                // Example: if bytes 3 and 4 are 0x01 and 0x2C, reversing gives {0x2C, 0x01}, which
                // BitConverter reads on a little-endian host as 0x012C = 300, so distance is 3.00.
                // Because ToInt16 is signed, raw values of 0x8000 and above come out negative.
                Array.Reverse(data);
                float distance = (BitConverter.ToInt16(data, 0)) / 100.0f;

                // Both checks run; a devType that matches neither leaves the lane unchanged.
                if (devType.Equals(DeviceType.BlackLEDA))
                {
                    cslan.BackOneDis = distance;
                }
                if (devType.Equals(DeviceType.FrontLEDA))
                {
                    cslan.FrontOneDis = distance;
                }
            }
            catch (Exception)
            {
            }
        }

        public override void Stop()
        {
            // Abort ends the polling loop, which has no other exit; both tcm and sendCheck come
            // from Start.
            tcm.Stop();
            sendCheck.Abort();
            this.ServiceState = false;
            IsOnLine = false;
        }

        public override void Write()
        {
            // Goes out through tcm to the same Ip and Port as the polling frames, so Start must
            // have run first.
            this.tcm.SendTo(Communicatn.Msg.MsgAddStr, sendshua, Ip, Port);
        }

        public override void CheckState()
        {
            //检测设备是否在线
            ping = new PingIp(Ip);
            // This only subscribes; the online flags change in ping_pingEvent.
            ping.pingEvent += new PingIp.PingHandle(ping_pingEvent);
        }

        private void ping_pingEvent(string ip, bool reachable)
        {
            if (reachable)
            {
                // The online text is posted only when both flags are false, so it appears once
                // each time the device comes back. The offline branch posts on every failed ping.
                if (!IsOnLine && !ServiceState)
                {
                    cslan.OkInfo = "雷达上线";
                    IsOnLine = true;
                    ServiceState = true;
                }
            }
            else
            {
                cslan.ErroInfo = "雷达掉线";
                IsOnLine = false;
                ServiceState = false;
            }
        }
    }
}

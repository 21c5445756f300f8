/*
 * Reads distances from a device over UDP into the lane. Start opens a UDPClientManager keyed by
 * devType and a thread that sends the fixed sendbyte request every 10 seconds. Replies starting
 * 0xAA 0x00 carry a millimetre count, stored in metres as the lane's back or front distance
 * depending on devType. Stop closes the client and swaps in a new thread so Start can run again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

using Communicatn.UDP;
using Communicatn;

namespace AutoControl
{
    public class CSJgDistinct : device
    {

        
        private PingIp ping;
        private CSlane cslan;
        private Thread sendCheck;
        private byte[] sendbyte = new byte[] { 0xAA, 0x00, 0x00, 0x20, 0x00, 0x01, 0x00, 0x06, 0x27 };
        public float Distinct = 0.0f;
        public string devType = string.Empty;
        private UDPClientManager managerUDP;
       

        public CSJgDistinct(CSlane lan,string type)
        {
            devType = type;
            cslan = lan;
            // Created unstarted; Start runs it only in that state, and Stop swaps in a fresh one
            // because an ended Thread cannot be started again.
            sendCheck = new Thread(sendcheck);
        }

        public override void Start()
        {
            
            managerUDP = new UDPClientManager(devType);
            if (UDPClientManager.ClientExist(devType))
            {
                managerUDP.Start(BindPort);
                managerUDP.UDPMessageReceived += new UDPMessageReceivedEventHandler(manager_UDPMessageReceived);
                ServiceState = true;
                IsOnLine = true;
                if (sendCheck.ThreadState==ThreadState.Unstarted)
                {
                    sendCheck.Start();
                }
            }
        }


        private void manager_UDPMessageReceived(string csID, UDPMessageReceivedEventArgs args)
        {
            try
            {
                byte[] data = args.Data;
                if (data[0] != 0xAA || data[1] != 0x00)
                {
                    return;
                }
                // Bytes 6 to 9 are reversed so BitConverter, which follows the machine's byte
                // order, reads them most significant first on little-endian machines: 00 00 04 D2
                // gives 1234 mm, stored as 1.234. Replies shorter than 10 bytes make ToInt32 throw
                // and are dropped.
                byte[] byte4 = data.Skip(6).Take(4).ToArray().Reverse().ToArray();
                int millimetres = BitConverter.ToInt32(byte4, 0);
                float dis = millimetres / 1000f;
                if (devType.Equals(DeviceType.BJGOne))
                {
                    cslan.BackOneDis = dis;
                }

                if (devType.Equals(DeviceType.FJGOne))
                {
                    cslan.FrontOneDis = dis;
                }

            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// IsAlive stays true while this loop runs, so it sends until Stop aborts the thread.
        /// </summary>
        private void sendcheck()
        {
            while (sendCheck.IsAlive)
            {
                managerUDP.SendTo(Msg.None, sendbyte, Ip, Port);
                Thread.Sleep(10000);
            }
        }

        public override void Stop()
        {
            managerUDP.Stop();
            sendCheck.Abort();
            sendCheck = new Thread(sendcheck);
            ServiceState = false;
            IsOnLine = false;

        }


        public override void CheckState()
        {
            ping = new PingIp(Ip);
            ping.pingEvent += new PingIp.PingHandle(ping_pingEvent);
        }

        private void ping_pingEvent(string ip, bool reachable)
        {
            if (reachable)
            {
                if (!IsOnLine && !ServiceState)
                {
                    cslan.OkInfo ="测距仪上线";
                    IsOnLine = true;
                    ServiceState = true;
                }
            }
            else
            {
                cslan.ErroInfo = "测距掉线";
                IsOnLine = false;
                ServiceState = false;
            }
        }

        public override void Write()
        {
        }

        public override void Read()
        {
        }
    }
}

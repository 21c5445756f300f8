/*
 * Listens on a UDP port for card-reader datagrams, pulls a card number out of each accepted packet
 * and hands it to the lane through cslan.CardNum. Start opens the UDP manager and hooks the
 * receive handler, and Stop closes it. CheckState pings the reader's Ip, and the ping callback
 * keeps IsOnLine and ServiceState in step with reachability.
 */
using System;
using Communicatn.UDP;

namespace AutoControl
{
    class CSRsCard : device
    {
        PingIp ping;
        private UDPClientManager managerUDP;

        private CSlane cslan;
        public CSRsCard(CSlane lan)
        {
            this.cslan = lan;
        }

        #region
        protected void manager_UDPMessageReceived(string csID, UDPMessageReceivedEventArgs args)
        {
            // Only 22-byte packets are treated as card reads, and only when the first byte is one
            // of two fixed values and the second and third bytes match fixed values; anything else
            // is ignored.
            if (args.Data.Length == 22&& ((args.Data[0] == 193)|| (args.Data[0] == 209))
                &&(args.Data[1]== 192)&& (args.Data[2] == 168))
            {
                // Bytes 10 to 13 become eight lowercase hex digits, two per byte, e.g. 0x12, 0xAB,
                // 0x00, 0x05 gives "12ab0005".
                string card_nu = args.Data[10].ToString("x2")+ args.Data[11].ToString("x2")+
                    args.Data[12].ToString("x2") + args.Data[13].ToString("x2");

                if (card_nu.Length > 6)
                {
                    System.Action<string> aciton = EventTable[("UpCmd" + this.Id)] as System.Action<string>;
                    string sendmessage = card_nu == "" ? " " : card_nu;
                    cslan.CardNum = sendmessage;
                }
            }
            else
            {

            }

        }

        #endregion

        public override void CheckState()
        {
            ping = new PingIp(Ip);
            ping.pingEvent += new PingIp.PingHandle(ping_pingEvent);
        }
        private void ping_pingEvent(string ip, bool reachable)
        {
            if (reachable)
            {
                if ((!IsOnLine) && (!ServiceState))
                {
                    // 设备刚上线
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
            try
            {
                managerUDP = new UDPClientManager(Id);


                // When ClientExist reports no client for this Id, the method returns before Start.
                // ServiceState and IsOnLine stay unchanged and no receive handler is attached.
                if (!UDPClientManager.ClientExist(Id))
                {
                    return;
                }

                managerUDP.Start(BindPort);
                managerUDP.UDPMessageReceived += new UDPMessageReceivedEventHandler(manager_UDPMessageReceived);
                cslan.OkInfo = "卡端口成功";
                ServiceState = true;
                IsOnLine = true;
            }
            catch (Exception ex)
            {
                cslan.ErroInfo = "读卡器端口异常" ;
            }

        }

        public override void Stop()
        {
            managerUDP.Stop();
            this.IsOnLine = false;
            this.ServiceState = false;
        }

        public override void Write()
        {
        }

        public override void Read()
        {
        }

        public delegate void DataReceive(string redata);
    }
}

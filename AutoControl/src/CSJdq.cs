/*
 * Controls a device with four on/off states over UDP for one lane. Start opens a UDPClientManager
 * under this device's Id unless one already exists, and listens for replies, which are turned into
 * a state string on the lane. Write maps short text commands to fixed frames, each sent twice 200
 * ms apart. CheckState follows reachability through PingIp.
 */
using System;
using System.Threading;
using Communicatn;
using Communicatn.UDP;
namespace AutoControl
{
    public class CSJDQ : device
    {

        private PingIp ping;



        private UDPClientManager managerServer;
        private CSlane cslan;

        public CSJDQ(CSlane lan)
        {
            cslan = lan;
        }

        public override void Start()
        {
            // When a client already exists for Id, nothing is set up here: managerServer stays
            // null and the flags keep their values.
            if (!UDPClientManager.ClientExist(Id))
            {
                managerServer = new UDPClientManager(Id);
                managerServer.Start(BindPort);
                managerServer.UDPMessageReceived += new UDPMessageReceivedEventHandler(manager_UdpMessageReceived);
                IsOnLine = true;

                ServiceState = true;
            }
        }

        /// <summary>
        /// Only replies whose byte 3 equals 'A' (65) are used. Bytes 4 to 7 become states x1 to x4,
        /// true only for byte value 1, so 1,0,1,1 gives x1:True,x2:False,x3:True,x4:True,. Missing
        /// bytes leave states false, and a reply under 4 bytes throws and is ignored.
        /// </summary>
        public void manager_UdpMessageReceived(string csID, UDPMessageReceivedEventArgs args)
        {
            try
            {
                bool[] relayStates = new bool[4];
                if (args.Data[3] == 'A')
                {
                    for (int i = 0; i < args.Data.Length; i++)
                    {
                        if (i >= 4 && i <= 7)
                        {
                            if (args.Data[i].ToString() == "1")
                            {
                                relayStates[i - 4] = true;
                            }
                            else
                            {
                                relayStates[i - 4] = false;
                            }
                        }
                    }

                    cslan.JDQvalue = "x1:" + relayStates[0].ToString() + ",x2:" + relayStates[1].ToString() + ",x3:" + relayStates[2].ToString() + ",x4:" + relayStates[3].ToString() + ",";
                }



            }
            catch (Exception ex)
            {
            }

        }


        public override void Stop()
        {
            try
            {
                ServiceState = false;
                IsOnLine = false;
                managerServer.Stop();
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// The first character picks the action and the second must be one digit j, placed in byte
        /// 4 of both command frames. 'y' sends msgDakai twice then msgGuanbi twice, 'u' only
        /// msgDakai, 'd' only msgGuanbi, and exactly "x1" sends queryFrame; e.g. "u2" sends
        /// msgDakai with j = 2 twice. Strings longer than two characters match nothing. A missing
        /// or non-digit second character throws before sending and sets the lane's error text.
        /// </summary>
        public void Write(string sendMsg)
        {
            try
            {
                byte[] msgDakai = null;
                byte[] msgGuanbi = null;
                string id = sendMsg;
                string y = id.Substring(1, 1);
                byte j = byte.Parse(y);

                byte[] queryFrame = new byte[] { 0x48, 0x3a, 0x01, 0x52, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0xd5, 0x45, 0x44 };

                // The two command frames differ only in byte 5, 0x01 in msgDakai and 0x00 in
                // msgGuanbi.
                msgDakai = new byte[] { 0x48, 0x3a, 0x01, 0x70, j, 0x01, 0x00, 0x00, 0x45, 0x44 };
                msgGuanbi = new byte[] { 0x48, 0x3a, 0x01, 0x70, j, 0x00, 0x00, 0x00, 0x45, 0x44 };
                if (id == "y" + y)
                {                    
                        managerServer.SendTo(Msg.None, msgDakai, Ip, Port);
                        Thread.Sleep(200);
                        managerServer.SendTo(Msg.None, msgDakai, Ip, Port);                       
                        Thread.Sleep(200);
                        managerServer.SendTo(Msg.None, msgGuanbi, Ip, Port);
                        Thread.Sleep(200);
                        managerServer.SendTo(Msg.None, msgGuanbi, Ip, Port);                    
                }

                if (id == "u" + y)
                {
                    
                        managerServer.SendTo(Msg.None, msgDakai, Ip, Port);
                        Thread.Sleep(200);
                        managerServer.SendTo(Msg.None, msgDakai, Ip, Port);
                    
                }

                if (id == "d" + y)
                {
                   
                        managerServer.SendTo(Msg.None, msgGuanbi, Ip, Port);                   
                        Thread.Sleep(200);
                        managerServer.SendTo(Msg.None, msgGuanbi, Ip, Port);
                    
                }

                if (id == "x1")
                {
                    
                        managerServer.SendTo(Msg.None, queryFrame, Ip, Port);                    
                        Thread.Sleep(200);
                        managerServer.SendTo(Msg.None, queryFrame, Ip, Port);
                    
                }


            }
            catch (Exception ex)
            {
                cslan.ErroInfo = "继电器发送异常:" + sendMsg;
            }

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
                    cslan.OkInfo ="继电器上线";
                    IsOnLine = true;
                    ServiceState = true;
                }
            }
            else
            {
                cslan.ErroInfo = "继电器掉线";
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

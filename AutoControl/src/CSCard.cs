/*
 * Receives card reads from a UDP client registered under the device Id and writes each card number
 * into the shared CSlane. Start creates the client and subscribes to its messages, while Stop
 * shuts it down. CheckState starts a ping whose results toggle the online and service flags. Write
 * and Read do nothing.
 */
using Communicatn;
using Communicatn.UDP;
using System;

namespace AutoControl
{
    /**
     * @brief: 读卡器仓
     * @note :之前 不同车道是串口通信，故采用 UDP通信
     * @note : 两个设备  一个设备包含 读卡控制器和 一个控制板 外加 780 读卡器 型号
     **/
    public class CSCard : device
    {
        PingIp ping;

        UDPClientManager managerUDP;
        /// <summary>
        /// Start and the message handler report status messages and card numbers through this lane
        /// object.
        /// </summary>
        CSlane cslan;

        public CSCard(CSlane lan) : base()
        {
            cslan = lan;
        }
        public override void Start()
        {
            try
            {
                managerUDP = new UDPClientManager(Id);
                if (!UDPClientManager.ClientExist(Id))
                {
                    // When no client is registered for Id, Start returns without binding, and the
                    // flags and lane messages stay as they were.
                    return;
                }
                managerUDP.Start(BindPort);
                managerUDP.UDPMessageReceived += new UDPMessageReceivedEventHandler(manager_UDPMessageReceived);
                cslan.OkInfo = "读卡器启动正常";
                ServiceState = true;
                IsOnLine = true;
            }
            catch (Exception)
            {

                // Any exception during startup only sets the lane error text; the flags are not
                // changed.
                cslan.ErroInfo = "读卡器启动异常";
            }
        }
        public override void Stop()
        {
            try
            {
                // Stop swallows exceptions, so if managerUDP.Stop throws, the flags are left as
                // they were.
                managerUDP.Stop();
                IsOnLine = false;
                ServiceState = false;
            }
            catch (Exception)
            {
            }
        }
        protected void manager_UDPMessageReceived(string csID, UDPMessageReceivedEventArgs args)
        {

            // Only frames of exactly seven bytes whose first three bytes are 0xbb, 0xff and 0x01
            // are handled; anything else is ignored.
            if (args.Data.Length == 7)
                if (args.Data[0] == 0xbb && args.Data[1] == 0xff && args.Data[2] == 0x01)
            {
                try
                {
                    // The last four bytes become eight lowercase hex characters. For example,
                    // bytes 0x12 0x0a 0x00 0xff give "120a00ff", which is stored as CardNum.
                    string read = args.Data[3].ToString("x2") + args.Data[4].ToString("x2") + args.Data[5].ToString("x2") + args.Data[6].ToString("x2");
                    if (read.Length > 6)
                    {
                        string info = read == "" ? " " : read;
                        cslan.CardNum = info;

                    }
                }
                catch (Exception)
                {

                }
            }
                else
                {

                }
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
                // Ping recovery only sets the flags again, and only while the UDP client is
                // registered; the client is not restarted.
                if (!IsOnLine && !ServiceState && UDPClientManager.ClientExist(Id))
                {
                    IsOnLine = true;
                    ServiceState = true;
                }
            }
            else
            {
                // An unreachable ping clears both flags, with no lane message.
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

/*
 * Connects a barcode scanner over UDP and passes each scan to the lane as text through
 * cslan.EvmStr. Start opens the UDP manager on BindPort and attaches the receive handler, and Stop
 * shuts it down. CheckState starts a ping whose callback flips the online flags and posts status
 * text to the lane.
 */
using Communicatn.UDP;
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;



namespace AutoControl
{
    /// <summary>
    /// 处理扫码枪逻辑
    /// </summary>
    public class CSScan : device
    {
        PingIp ping;

        private UDPClientManager  managerUDP;

        private CSlane cslan;
        public override void Read()
        {
        }

        public CSScan(CSlane  lan) {

            this.cslan = lan;

        }

        public override void Start()
        {
            try
            {
                managerUDP = new UDPClientManager(Id);
                // If no client exists for Id the method returns early, so the handler is never
                // attached and the state flags stay as they were.
                if (!UDPClientManager.ClientExist(Id)) {
                   
                    return;
                }
               
                managerUDP = new UDPClientManager(Id);
                managerUDP.Start(BindPort);
                managerUDP.UDPMessageReceived += new UDPMessageReceivedEventHandler(manager_UDPMessageReceived);
                // 通讯建立成功
                ServiceState = true;
                IsOnLine = true;
            }
            catch (Exception ex)
            {
                cslan.ErroInfo = "扫码启动异常";
            }
        
        }

        #region
        protected void manager_UDPMessageReceived(string csID, UDPMessageReceivedEventArgs args)
        {
            try
            {
                   // 收到应答数据包
                    if (( args.RemoteIP == Ip)&& (args.RemotePort==Port))
                    {
                        string scanText = System.Text.Encoding.ASCII.GetString(args.Data);
                        // Only carriage returns are stripped, e.g. "AB123\r" becomes "AB123"; a
                        // line feed in the payload would remain in EvmStr.
                        if (scanText.Contains("\r"))
                        {
                               cslan.EvmStr = Regex.Replace(scanText, @"[\r]", "");
                        }
                        else
                        {
                            cslan.EvmStr = scanText;
                        }
                    }
                    else
                    {

                    }
            }
            catch (Exception ex)
            {

            }

        }

        #endregion


        public override void Stop()
        {
            try
            {
                // Stopping goes through a new UDPClientManager built for the same Id rather than
                // through the managerUDP field.
                UDPClientManager managerUDP1 = new UDPClientManager(Id);
                managerUDP1.Stop();
                ServiceState = false;
                IsOnLine = false;
            }
            catch (Exception ex)
            {
            }
        }
        public override void Write()
        {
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
                // The online message is posted only when both flags were false. The offline
                // message in the else branch is posted on every unreachable result.
                if ((!IsOnLine) && (!ServiceState))
                {
                    cslan.OkInfo = "扫码上线";
                    // 设备刚上线
                    IsOnLine = true;
                    ServiceState = true;
                }
            }
            else
            {
                cslan.ErroInfo = "扫码掉线";
                IsOnLine = false;
                ServiceState = false;
            }
        }

    }
}

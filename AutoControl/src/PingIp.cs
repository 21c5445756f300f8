using System.Net.NetworkInformation;
using System.Threading;

namespace AutoControl
{
    /// <summary>
    /// 功能：后台线程反复ping设备，每次结果通过pingEvent通知
    /// </summary>
    public class PingIp
    {
        public delegate void PingHandle(string ip, bool reachable);
        public event PingHandle pingEvent;
        private string ip;

        /// <summary>
        /// The loop thread starts as soon as the object is built. Because it is a background
        /// thread, it does not keep the process running.
        /// </summary>
        public PingIp(string ip)
        {
            this.ip = ip;
            Thread thread = new Thread(PingLoop);
            thread.IsBackground = true;
            thread.Start();
        }

        private void PingLoop()
        {
            using (Ping ping = new Ping())
            {
                while (true)
                {
                    Thread.Sleep(2000);
                    bool reachable;
                    try
                    {
                        reachable = ping.Send(ip, 1000).Status == IPStatus.Success;
                    }
                    catch (System.Exception)
                    {
                        reachable = false;
                    }
                    // Raised on the loop thread, so form handlers must switch to the UI thread
                    // before touching controls.
                    pingEvent?.Invoke(ip, reachable);
                }
            }
        }
    }
}

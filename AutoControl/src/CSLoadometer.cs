/*
 * Receives weight readings over UDP for a lane and decides whether a run of readings is stable.
 * Start binds a client under DeviceType.DB to BindPort and hooks the receive handler. That handler
 * accepts only 12-byte frames from the configured Ip and Port and writes the parsed weight to the
 * lane's Weight. Ping events hooked by CheckState flip IsOnLine and ServiceState and post text to
 * the lane. DBstatus stands apart: the caller keeps one StringBuilder across calls, and each call
 * appends a reading until enough are collected to compare their spread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AutoControl
{
    public class CSLoadometer : device
    {
        private PingIp ping; //ping检测设备是否在线
        private Communicatn.UDP.UDPClientManager managerUDP = null;
        private CSlane cslan = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CSLoadometer(CSlane lan)
        {
            cslan = lan;
        }
        public override void Read()
        {
        }

        public override void Start()
        {
            try
            {
                // The client is built before the existence check. When ClientExist then reports no
                // client for DeviceType.DB, Start returns without binding or subscribing, and the
                // flags stay as they were.
                managerUDP = new Communicatn.UDP.UDPClientManager(DeviceType.DB);
                if (!Communicatn.UDP.UDPClientManager.ClientExist(DeviceType.DB))
                {
                    return;
                }
                // Listens on BindPort, while the handler filters incoming frames by the device's
                // Ip and Port.
                managerUDP.Start(BindPort);
                managerUDP.UDPMessageReceived += manager_UDPMessageReceived;
                this.ServiceState = true;
                IsOnLine = true;
            }
            catch (Exception)
            {
                // Any exception during start only posts this error text to the lane.
                cslan.ErroInfo = "地磅启动异常";
            }
        }

        public override void Stop()
        {
            // Needs Start to have created managerUDP.
            managerUDP.Stop();
            this.ServiceState = false;
            IsOnLine = false;
        }

        public override void Write()
        {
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
                // The flags go true only from the both-false state, so the online text is posted
                // once per return; a failed ping posts the offline text every time.
                if (!IsOnLine && !ServiceState)
                {
                    cslan.OkInfo = "地磅上线";
                    IsOnLine = true;
                    ServiceState = true;
                }
            }
            else
            {
                cslan.ErroInfo = "地磅掉线";
                IsOnLine = false;
                ServiceState = false;
            }
        }

        protected void manager_UDPMessageReceived(string csID, Communicatn.UDP.UDPMessageReceivedEventArgs args)
        {
            // A frame passes only if it is 12 bytes long with 0x02 first and 0x03 last; every
            // other datagram falls into the empty branch and is ignored.
            if (!(args.Data.Length == 12 && args.Data.First() == 0x02) || !(args.Data.Last() == 0x03))
            {
            }
            else
            {
                try
                {
                    // Well-formed frames from any other address or port are dropped.
                    if (args.RemoteIP == Ip && args.RemotePort == Port)
                    {
                        //截取字符
                        byte[] b = args.Data.Skip(1).Take(8).ToArray<byte>();
                        // b holds frame bytes 1 to 8; the sign is b[0] and six ASCII digits
                        // follow, so frame bytes 8 to 10 are never read.
                        string sign = System.Text.Encoding.ASCII.GetString(b, 0, 1);
                        string digits = System.Text.Encoding.ASCII.GetString(b, 1, 6);
                        // Example: sign '+' and digits "012345" parse as 12345, and dividing by
                        // 1000 gives 12.345. A non-numeric character makes float.Parse throw; the
                        // exception is swallowed and Weight keeps its old value.
                        string weightText = (float.Parse(sign + digits) / 1000).ToString();
                        string str = weightText == "" ? "0.00" : weightText;
                        //地磅信息
                        cslan.Weight= float.Parse(str);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 地磅状态
        /// </summary>
        /// <returns></returns>
        public bool DBstatus(string weight,string Wd_Weight,string Wd_Number,StringBuilder checkWeightStatus)
        {
            // Returns true only on the call that completes a batch of Wd_Number readings whose
            // maximum minus minimum is at most Wd_Weight; every other call returns false.
            bool isStable = false;
            try
            {
                // Wd_Weight serves twice: readings at or below it are ignored without touching the
                // buffer, and it is also the allowed spread within a batch.
                if (float.Parse(weight) > float.Parse(Wd_Weight))
                {
                    checkWeightStatus.Append(weight).Append(",");
                    // Every reading ends in a comma, so the split has one empty trailing piece;
                    // with Wd_Number 3, the third reading gives 4 pieces and completes the batch.
                    string[] arry = checkWeightStatus.ToString().Split(',').ToArray();
                    if (arry.Length == int.Parse(Wd_Number) + 1)
                    {
                        // Removing the last comma leaves no empty piece, and the pieces are then
                        // sorted by numeric value rather than as text.
                        string[] arryCopy = checkWeightStatus.Remove(checkWeightStatus.Length - 1, 1).ToString().Split(',').ToArray();
                        Array.Sort(arryCopy, (x, y) => float.Parse(x).CompareTo(float.Parse(y)));
                        // The buffer is cleared whether or not the batch is stable, so the next
                        // batch starts fresh.
                        checkWeightStatus.Clear();
                        // Example with Wd_Weight 0.5 and readings 20.1, 20.3 and 20.2: the sorted
                        // ends are 20.1 and 20.3, the spread is about 0.2, so the result is true.
                        if (float.Parse(arryCopy[arryCopy.Length - 1]) - float.Parse(arryCopy[0]) > float.Parse(Wd_Weight))
                        {
                            isStable = false;
                        }
                        else
                        {
                            isStable = true;
                        }
                    }
                }
                else
                {
                }
            }
            catch (Exception)
            {
                // Any unparsable argument or reading gives false; the buffer keeps whatever was
                // appended before the failure.
                isStable = false;
            }
            return isStable;
        }
    }
}

/*
 * Sends text to an LED screen at the inherited Ip through QYLED_DLL, and stops sending while a
 * reachability check reports the screen offline. Write parses a comma-separated message into four
 * area texts, a colour and an optional font size. QySendLed pushes each non-empty area in turn,
 * and QingYuanSendMessage makes the single library call. CheckState hooks ping_pingEvent, which
 * keeps isSend, IsOnLine and ServiceState in step.
 */
using System;

namespace AutoControl
{
    public class CSLed:device
    {
        PingIp ping;
        CSlane cslan;
        //用来判断led是否在线，如果不在线，就停止写入
        bool isSend = true;
        public CSLed(CSlane lan)
        {
            cslan = lan;
        }



        public void Write(string SendMsg)
        {
            try
            {
                if (isSend)
                {
                    //将显示内容按照不同模块区, 分模块显示
                    int Len = SendMsg.Split(',').Length;
                    int color = 0;
                    int fontSize = 0;
                    // Only 5 or 6 fields are accepted, and any other count is ignored silently.
                    // Field 4 is the colour and field 5, when present, the font size. A
                    // non-numeric value throws and is swallowed by the catch. Example: "A,B,,D,2"
                    // has 5 fields, so colour is 2 and font size is 0.
                    if (Len == 5)
                    {
                        color = int.Parse(SendMsg.Split(',')[4]);
                        QySendLed(SendMsg, 0, color, fontSize);
                    }
                    else if (Len == 6)
                    {
                        color = int.Parse(SendMsg.Split(',')[4]);
                        fontSize = int.Parse(SendMsg.Split(',')[5]);
                        QySendLed(SendMsg, 0, color, fontSize);
                    }
                }
            }
            catch(Exception ex) { }
        }


        public void QySendLed(string Content, int Uid, int color, int fontSize = 0)
        {
            try
            {
                // Any Uid other than 0 sends the whole Content unsplit to that one area.
                if (Uid != 0)
                {
                    QingYuanSendMessage(Ip, Content, Uid, color, fontSize);
                }
                if (Uid == 0)
                {
                    // In split mode fields 0 to 3 go to areas 41 to 44. Empty fields are skipped,
                    // but the 100 ms pause after each still runs, so a call takes about 400 ms.
                    // With "A,B,,D,2", A goes to 41, B to 42, nothing to 43 and D to 44.
                    string[] content = Content.Split(',');
                    if (content[0].ToString() != "")
                    {
                        QingYuanSendMessage(Ip, content[0].ToString(), 41, color, fontSize);
                    }
                    System.Threading.Thread.Sleep(100);
                    if (content[1].ToString() != "")
                    {
                        QingYuanSendMessage(Ip, content[1].ToString(), 42, color, fontSize);
                    }
                    System.Threading.Thread.Sleep(100);
                    if (content[2].ToString() != "")
                    {
                        QingYuanSendMessage(Ip, content[2].ToString(), 43, color, fontSize);
                    }
                    System.Threading.Thread.Sleep(100);
                    if (content[3].ToString() != "")
                    {
                        QingYuanSendMessage(Ip, content[3].ToString(), 44, color, fontSize);
                    }
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 调用清源屏dll发送sendcontent
        /// </summary>
        /// <param name="ip">ip地址 string 格式</param>
        /// <param name="Sendcontent">发送内容 就是你要发送的字符串</param>
        /// <param name="UID">UID 函数实现1、2、3区的区分，UID=44时，向四区发送内容</param>
        /// <param name="color">背景色</param>
        /// <param name="fontSize">字体大小</param>
        public void QingYuanSendMessage(string ip, string Sendcontent, int UID, int color, int fontSize = 0)
        {
            try
            {
                // Any exception from the library call is caught and dropped, so callers get no
                // sign of a failed send.
                QYLED_DLL.SendCollectionData_Net(Sendcontent, ip, 1, UID, color, 1, fontSize);
            }
            catch (Exception ex) { }
        }

        public override void CheckState()
        {
            // Each call creates a new PingIp and subscribes to it; results come back through
            // ping_pingEvent.
            ping = new PingIp(Ip);
            ping.pingEvent += ping_pingEvent;
        }

        void ping_pingEvent(string ip, bool reachable)
        {
            if (reachable)
            {
                // Flags are raised only when IsOnLine and ServiceState are both false, so repeated
                // reachable results change nothing. An unreachable result always clears all three,
                // and Write then sends nothing until the screen is reachable again.
                if ((!IsOnLine) && (!ServiceState))
                {
                    IsOnLine = true;
                    ServiceState = true;
                    isSend = true;
                }
            }
            else
            {
                IsOnLine = false;
                ServiceState = false;
                isSend = false;
            }
        }

        public override void Start()
        {

        }

        public override void Stop()
        {

        }

        public override void Read()
        {

        }

        public override void Write()
        {

        }
    }
}

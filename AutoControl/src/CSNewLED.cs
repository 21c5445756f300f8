/*
 * Drives an LED display controller over UDP by building byte frames and sending them to the
 * device's Ip and Port. Write takes one comma-separated message and fans it out: four text frames
 * to screens 41 to 44, a frame from MoveBytes, and a one-character frame to screen 45. LedBytes
 * picks the frame format by code, CjBytes or NmBytes. CjBytes, NmBytes and MoveBytes all send
 * through managerUDP, so Start must have succeeded first. Ping events hooked by CheckState set
 * isSend, and isSend gates Write.
 */
using System;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;

namespace AutoControl
{
    public class CSNewLED : device
    {
        /// <summary>
        /// Created in Start under this.Id and used by every send path; it is null until Start runs.
        /// </summary>
        private Communicatn.UDP.UDPClientManager managerUDP;
        private PingIp ping;//ping检测设备是否在线
        private CSlane cslan = null;
        /// <summary>
        /// Gate for Write. It starts true, a failed ping clears it, and it is set again only when a
        /// ping succeeds while both online flags are false.
        /// </summary>
        bool isSend = true;

        public CSNewLED(CSlane lan)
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
                // When ClientExist reports no client under Id, Start prints and returns without
                // calling Start(BindPort) or subscribing the handler, and managerUDP keeps the new
                // instance.
                managerUDP = new Communicatn.UDP.UDPClientManager(this.Id);
                if (!Communicatn.UDP.UDPClientManager.ClientExist(this.Id))
                {
                    Console.WriteLine(Id + "返回");
                    return;
                }
                // Listens on BindPort, while every frame is sent to Ip and Port.
                managerUDP.Start(BindPort);
                managerUDP.UDPMessageReceived += manager_UDPMessageReceived;
                this.ServiceState = true;
                IsOnLine = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("清源LED屏幕:" + e.Message);
            }
        }

        public override void Stop()
        {
            managerUDP.Stop();
            this.ServiceState = false;
            IsOnLine = false;
        }

        /// <summary>
        /// Fields of SendMsg: [0] is the code for LedBytes, [1] to [4] are the texts for screens 41
        /// to 44, [5] is their colour number, and [6] picks both the MoveBytes content type and the
        /// screen 45 character. Example: "1,10.5,20.3,30.0,40.8,2,2" sends four CjBytes frames in
        /// colour 2, then MoveBytes("2"), then 进. Every field access splits the string again.
        /// </summary>
        public void Write(string SendMsg)
        {
            try
            {
                // When isSend is false, the whole message is dropped without any output.
                if (isSend)
                {
                    //实时采集数据
                    LedBytes(int.Parse(SendMsg.Split(',')[0]), 41, SendMsg.Split(',')[1], 1, 0, int.Parse(SendMsg.Split(',')[5]), this.Ip, this.Port);
                    LedBytes(int.Parse(SendMsg.Split(',')[0]), 42, SendMsg.Split(',')[2], 1, 0, int.Parse(SendMsg.Split(',')[5]), this.Ip, this.Port);
                    LedBytes(int.Parse(SendMsg.Split(',')[0]), 43, SendMsg.Split(',')[3], 1, 0, int.Parse(SendMsg.Split(',')[5]), this.Ip, this.Port);
                    LedBytes(int.Parse(SendMsg.Split(',')[0]), 44, SendMsg.Split(',')[4], 1, 0, int.Parse(SendMsg.Split(',')[5]), this.Ip, this.Port);
                    // Field [6] is read here first. With only six fields, the four text frames
                    // above go out and then the index error is caught below. With fewer than six
                    // fields, nothing is sent, because field [5] is already read in the first
                    // call.
                    MoveBytes(SendMsg.Split(',')[6], 0x01, this.Ip, this.Port);
                    //移动字LED控制
                    switch (SendMsg.Split(',')[6].ToString())
                    {
                        case "1":
                            LedBytes(int.Parse(SendMsg.Split(',')[0]), 45, "停", 1, 3, 1, this.Ip, this.Port);
                            break;
                        case "2":
                            //请进厂
                            LedBytes(int.Parse(SendMsg.Split(',')[0]), 45, "进", 1, 3, 2, this.Ip, this.Port);
                            break;
                        case "3":
                            //请退厂
                            LedBytes(int.Parse(SendMsg.Split(',')[0]), 45, "退", 1, 3, 2, this.Ip, this.Port);
                            break;
                        default:
                            LedBytes(int.Parse(SendMsg.Split(',')[0]), 45, "停", 1, 3, 1, this.Ip, this.Port);
                            break;
                    }
                }
            }
            catch (Exception m)
            {
                // Exceptions rethrown by CjBytes or NmBytes end here and are only printed, so the
                // caller of Write never sees them.
                Console.WriteLine("清源LED屏幕2:" + m.Message);
            }
        }

        //函数调用
        //发送类型[1发送称重数据；2发送车牌数据]
        public void LedBytes(int code, int arrUid, string arrContent, int nFontName,
            int arrFontSize, int arrFontColor, string IP, int Port)
        {
            // Code 1 builds the frame in CjBytes, and code 2 builds it in NmBytes with the same
            // values in a different argument order. Any other code sends and prints nothing. The
            // success line prints only when the builder returns, since both builders rethrow on
            // error.
            switch (code)
            {
                //发送称重数据
                case 1:
                    CjBytes(arrUid, arrContent, nFontName,
                arrFontSize, arrFontColor, IP, Port);
                    Console.WriteLine("下发实时采集数据" + arrContent + "成功");
                    break;
                //发送车牌数据
                case 2:
                    NmBytes(arrContent, arrUid, nFontName,
                arrFontSize, arrFontColor, IP, Port);
                    Console.WriteLine("下发内码数据" + arrContent + "成功");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 实时下发称重数据
        /// </summary>
        /// <param name="arrUid">视频卡ID</param>
        /// <param name="arrContent">发送数据</param>
        /// <param name="nFontName">字体类型[16*16(1),24*24(2),32*32(3),48*48(4),64*64(5)]</param>
        /// <param name="arrFontSize">字节大小[8,16,24,32,48]</param>
        /// <param name="arrFontColor">字体颜色[1红,2Word绿,3黄,4蓝,5紫,；6青,7白]</param>
        /// <param name="IP">IP地址</param>
        /// <param name="Port">端口</param>
        /// <returns></returns>
        private void CjBytes(int arrUid, string arrContent, int nFontName,
            int arrFontSize, int arrFontColor, string IP, int Port)
        {
            try
            {
                // The frame is assembled in this 4096-byte scratch buffer, and only its first
                // SendByteLen bytes are sent. A GB2312 text longer than 4072 bytes would run past
                // the buffer and throw.
                Byte[] newArr = new Byte[4096];
                int SendByteLen;
                int nCnt;
                int cnt = 0;
                // A null text is sent as an empty string, which gives a 24-byte frame.
                if (arrContent == null)
                    arrContent = "";

                // nCnt is the text byte count plus 5, and SendByteLen adds 19. That matches the
                // bytes written below: 4 header, 4 length, 1 type, 4 flag bytes, 4 count, 5 fixed
                // fields, the text and 2 end bytes. Example: "12.3" is 4 bytes, so nCnt is 9 and
                // SendByteLen is 28.
                nCnt = System.Text.Encoding.GetEncoding("gb2312").GetBytes(arrContent).Length;
                nCnt = nCnt + 5;	//能否打出LED
                SendByteLen = nCnt + 19;	// FEH 5C + 4EH + MsgType + MsgID + MsgLen + CtrlFlag + PackNo + PackAll 14

                //Message Header
                newArr[cnt++] = 0xFE;	//  1
                newArr[cnt++] = 0x5C;	//  2
                newArr[cnt++] = 0x4B;	//  3
                newArr[cnt++] = 0x89;	//  4

                //Message Body
                newArr[cnt++] = (byte)(SendByteLen);	//MsgLen 4 5 6 7
                newArr[cnt++] = (byte)(SendByteLen >> 8);
                newArr[cnt++] = (byte)(SendByteLen >> 16);
                newArr[cnt++] = (byte)(SendByteLen >> 24);
                // This frame carries type 0x65 in the byte after the 4-byte length. MoveBytes puts
                // 0x67 and NmBytes puts 0x31 in the same position.
                newArr[cnt++] = (byte)(0x65);	//MsgType 8 实时下发数据

                newArr[cnt++] = (byte)(0x00);	//CtrlFlag 9
                newArr[cnt++] = (byte)(0x00);	//PackNo 10 11
                newArr[cnt++] = (byte)((0x00));									//pack no
                newArr[cnt++] = (byte)((0x00));									//pack all


                newArr[cnt++] = (byte)(nCnt);	//  15 16 17 18
                newArr[cnt++] = (byte)(nCnt >> 8);
                newArr[cnt++] = (byte)(nCnt >> 16);
                newArr[cnt++] = (byte)(nCnt >> 24);
                // The cast keeps the low 8 bits of arrUid; Write passes 41 to 45.
                newArr[cnt++] = (byte)arrUid;	//19 屏编号
                newArr[cnt++] = (byte)(0x00);	//字库类型 ASCII28*48

                // The colour number fills both nibbles, so colour 3 gives 0x33. The next byte puts
                // nFontName in the high nibble and arrFontSize in the low one, so the 1 and 0 from
                // Write give 0x10. A value above 15 overlaps the other nibble.
                newArr[cnt++] = (byte)((arrFontColor << 4) | arrFontColor);
                newArr[cnt++] = (byte)((nFontName << 4) | arrFontSize);
                // 字体颜色[1,2,3,4,5,6,7]
                //  字体大小[48];

                //文字 

                byte[] byte1 = System.Text.Encoding.GetEncoding("gb2312").GetBytes(arrContent);

                int byte1_length = byte1.Length;                    //Contant Length
                // Only the low 8 bits of the text length fit in this byte.
                newArr[cnt++] = ((byte)(byte1_length));	//文本长度

                for (int i = 0; i < byte1_length; i++)
                {
                    newArr[cnt++] = (byte1[i]);	//填充内容
                }

                newArr[cnt++] = (byte)0xff;	//ESC[FF
                //结束显示 2
                //最大发送字节不应超过1080; //add 2009/12/31
                newArr[cnt++] = (byte)0xff;	//ESC[FF 结束显示 2
                // The first SendByteLen bytes end exactly at the second 0xFF.
                Byte[] arr = new Byte[SendByteLen];
                for (int j = 0; j < SendByteLen; j++)
                {
                    arr[j] = newArr[j];
                }
                managerUDP.SendTo(Communicatn.Msg.MsgAddStr, arr, IP, Port);
            }
            catch (Exception p)
            {
                Console.WriteLine("下发实时采集数据异常:" + p.Message);
                // Printed and then rethrown, so LedBytes skips its success line and the catch in
                // Write receives the exception.
                throw;
            }
        }

        //私有函数
        private void NmBytes(string Sendstr, int Uid,
            int nFontName, int arrFontSize, int arrFontColor, string Ip, int Port)
        {
            // Builds one frame from many small fixed arrays. xmlLen is the size of every piece
            // plus 8 for the two 4-byte length fields, and one4 counts the pieces from plyID
            // through size. Each Array.Copy places its piece at the sum of the lengths before it.
            // The fixed pieces total 84 bytes, so a 3-byte GB2312 text gives xmlLen 87, one4 68
            // and a text length field of 13. A new piece must be added to xmlLen, to one4 if it
            // lies between plyID and size, and to every later offset.
            try
            {
                //帧头
                byte[] a = new byte[] { 0xFE, 0x5C, 0x4B, 0x89 }; //表头
                //消息体
                //包类型 default rhyme;byte
                byte[] e = new byte[] { 0x31 };

                //随机三位uid
                byte[] i = new byte[4];


                //节目播放ID
                byte[] uid = System.Text.Encoding.ASCII.GetBytes(Uid.ToString());

                //补位
                byte[] space = new byte[9 - uid.Length];
                // The play id is Uid in ASCII, left-padded with '0' to 9 characters, so 45 becomes
                // "000000045". A Uid of more than 9 digits makes the padding length negative, and
                // the exception is printed below and passed on.
                if (uid.Length != 9)
                {
                    for (int ii = 0; ii < 9 - uid.Length; ii++)
                    {
                        space[ii] = 0x30;
                    }
                }
                // A negative Uid keeps its minus sign after the padding, so -5 becomes
                // "0000000-5".
                byte[] plyID = new byte[9];

                Array.Copy(space, plyID, space.Length);
                Array.Copy(uid, 0, plyID, space.Length, uid.Length);

                byte[] plyIDs = new byte[] { 0x2C };

                //文字循环
                byte[] ptr = new byte[1];
                byte[] one = new byte[1];
                byte[] two = new byte[1];
                // The choice uses the ASCII length of Sendstr, one byte per ordinary character,
                // while the body below is GB2312, where each Chinese character takes two bytes; 进
                // counts 1 here. A length above 8 gives 0x01, 0x08, 0x00, and anything else gives
                // 0x09, 0x09, 0xFF.
                if (System.Text.Encoding.ASCII.GetBytes(Sendstr).Length > 8)
                {
                    ptr[0] = 0x01;
                    one[0] = 0x08;
                    two[0] = 0x00;
                }
                else
                {
                    ptr[0] = 0x09;
                    one[0] = 0x09;
                    two[0] = 0xFF;
                }
                //发布时间
                byte[] five = new byte[] {0x30,0x31,0x30,0x31,0x30,0x31,
                    0x39,0x39,0x31,0x32,0x33,0x31 };
                byte[] playTime = new byte[] { 0x13, 0x00, 0x00, 0x00 };
                //通信校验码
                byte[] AA = new byte[] { 0x55, 0xaa };
                // sumy and maxSend stay all zero, as does i above; nothing writes to them before
                // they are copied.
                byte[] sumy = new byte[2];
                //单播方式
                byte[] six = new byte[] { 0x37 };
                //单播
                byte[] two3 = new byte[] { 0x32 };
                //保留
                byte[] one1 = new byte[] { 0x31 };
                byte[] one2 = new byte[] { 0x31 };
                byte[] two1 = new byte[] { 0x32 };
                byte[] one3 = new byte[] { 0x31 };
                //最大传输速度
                byte[] maxSend = new byte[2];
                //删除节目列表
                byte[] eight = new byte[2] { 0x08, 0x00 };
                //添加节目播放
                byte[] sixteen = new byte[2] { 0x10, 0x00 };
                //节目播放
                byte[] playPart = new byte[] { Convert.ToByte(this.ToBinary(arrFontColor.ToString(), " ")[0]), 
                    Convert.ToByte(this.ToBinary(arrFontSize.ToString(), " ")[0]) 
                };
                //显示方式
                byte[] disply = new byte[] { 0x00 };
                //发送数据
                byte[] sendMsg = System.Text.Encoding.GetEncoding("GB2312").GetBytes(Sendstr);
                //发送文字数据长度
                int sendMsgLen = sendMsg.Length + 10;                                   
                // playPart, just above, runs each number's decimal text through ToBinary, which
                // reads it as hex. Colour 2 gives 0x02, but font size 16 gives 0x16, and 300
                // overflows a byte, so ToBinary returns null and the indexing throws. The text
                // length field is the GB2312 byte count plus 10, stored as a 4-byte little-endian
                // int on a little-endian host; 进 gives 12, sent as 0C 00 00 00.
                byte[] sendMsgs = BitConverter.GetBytes(sendMsgLen);
                //节目类型：静态文本
                byte[] proType = new byte[] { 0xff, 0x00 };
                //字体类型
                byte[] fontType = new byte[] { 0x01, 0x00 };
                //静止模式
                byte[] synthetical = new byte[] { 0x01, 0x00, 0x01, 0x00 }; 
                //字节长度
                byte[] length = new byte[] { 0x10, 0x48 };
                //平铺区域大小
                byte[] size = new byte[] { 0x2D, 0x31, 0x2C }; 
                byte[] Asecond = new byte[] { 0xff, 0xff };                         //尾表示符 控制器区分是帧尾还是控制括号节目内容

                //计算包信息长度
                //XML长度
                int xmlLen = a.Length + e.Length + i.Length + plyID.Length + 
                    plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + 
                    AA.Length + sumy.Length + six.Length + two3.Length + one2.Length + two1.Length + one3.Length + maxSend.Length + 
                    eight.Length + sixteen.Length + playPart.Length + disply.Length + sendMsg.Length + sendMsgs.Length + 
                    proType.Length + fontType.Length + synthetical.Length + length.Length + size.Length + 4 + 4 + Asecond.Length + one1.Length;
                // Both counts become 4-byte arrays, which is why xmlLen adds 4 + 4 for them.
                byte[] xmlLens = BitConverter.GetBytes(xmlLen);//不包换表头为一个包总长度
                //包头长度
                int one4 = plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + 
                    AA.Length + sumy.Length + six.Length + two3.Length + one2.Length + two1.Length + one3.Length + maxSend.Length + 
                    eight.Length + sixteen.Length + playPart.Length + disply.Length + sendMsg.Length + sendMsgs.Length + proType.Length + fontType.Length +
                    synthetical.Length + length.Length + size.Length + one1.Length;
                byte[] onefour = BitConverter.GetBytes(one4);//包头长度

                //返回值bytes文件
                byte[] result = new byte[xmlLen];
                //头数据拼装
                Array.Copy(a, result, a.Length);
                // After the header come the xmlLen bytes, then e, i and the one4 bytes.
                Array.Copy(xmlLens, 0, result, a.Length, xmlLens.Length);
                Array.Copy(e, 0, result, a.Length + xmlLens.Length, e.Length);
                Array.Copy(i, 0, result, a.Length + xmlLens.Length + e.Length, i.Length);
                Array.Copy(onefour, 0, result, a.Length + xmlLens.Length + e.Length + i.Length, onefour.Length);
                Array.Copy(plyID, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + onefour.Length, plyID.Length);
                // From this copy on, the offsets add xmlLens.Length a second time at the place of
                // the onefour array. Both arrays are 4 bytes from BitConverter.GetBytes(int), so
                // the positions follow onefour exactly.
                Array.Copy(plyIDs, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length, plyIDs.Length);
                Array.Copy(ptr, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length, ptr.Length);
                Array.Copy(one, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length, one.Length);
                Array.Copy(two, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length, two.Length);
                Array.Copy(five, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length, five.Length);
                Array.Copy(playTime, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length, playTime.Length);
                Array.Copy(AA, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length, AA.Length);
                Array.Copy(sumy, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length, sumy.Length);
                Array.Copy(six, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length, six.Length);
                Array.Copy(two3, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length, two3.Length);
                // one1 is placed after two3 here, although it is declared before one2; only this
                // copy order decides its place in the frame.
                Array.Copy(one1, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length, one1.Length);
                Array.Copy(one2, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length, one2.Length);
                Array.Copy(two1, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length, two1.Length);
                Array.Copy(one3, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length + two1.Length, one3.Length);
                Array.Copy(maxSend, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length + two1.Length + one3.Length, maxSend.Length);
                Array.Copy(eight, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length + two1.Length + one3.Length + maxSend.Length, eight.Length);
                Array.Copy(sixteen, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length + two1.Length + one3.Length + maxSend.Length + eight.Length, sixteen.Length);
                Array.Copy(playPart, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length + two1.Length + one3.Length + maxSend.Length + eight.Length + sixteen.Length, playPart.Length);
                Array.Copy(disply, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length + two1.Length + one3.Length + maxSend.Length + eight.Length + sixteen.Length + playPart.Length, disply.Length);
                //填充内容
                //add content type size
                //==============add sendmsg length=========================
                Array.Copy(sendMsgs, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length + two1.Length + one3.Length + maxSend.Length + eight.Length + sixteen.Length + playPart.Length + disply.Length, sendMsgs.Length);
                // The 4-byte text length comes directly before the text itself.
                Array.Copy(sendMsg, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length + two1.Length + one3.Length + maxSend.Length + eight.Length + sixteen.Length + playPart.Length + disply.Length + sendMsgs.Length, sendMsg.Length);
                //==============add sendmsg length=========================

                //add content type
                Array.Copy(proType, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length + two1.Length + one3.Length + maxSend.Length + eight.Length + sixteen.Length + playPart.Length + disply.Length + sendMsgs.Length + sendMsg.Length, proType.Length);
                Array.Copy(fontType, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length + two1.Length + one3.Length + maxSend.Length + eight.Length + sixteen.Length + playPart.Length + disply.Length + sendMsgs.Length + sendMsg.Length + proType.Length, fontType.Length);
                Array.Copy(synthetical, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length + two1.Length + one3.Length + maxSend.Length + eight.Length + sixteen.Length + playPart.Length + disply.Length + sendMsgs.Length + sendMsg.Length + proType.Length + fontType.Length, synthetical.Length);
                Array.Copy(length, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length + two1.Length + one3.Length + maxSend.Length + eight.Length + sixteen.Length + playPart.Length + disply.Length + sendMsgs.Length + sendMsg.Length + proType.Length + fontType.Length + synthetical.Length, length.Length);
                Array.Copy(size, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length + two1.Length + one3.Length + maxSend.Length + eight.Length + sixteen.Length + playPart.Length + disply.Length + sendMsgs.Length + sendMsg.Length + proType.Length + fontType.Length + synthetical.Length + length.Length, size.Length);
                // Asecond ends exactly at xmlLen, so every byte of result belongs to some piece.
                Array.Copy(Asecond, 0, result, a.Length + xmlLens.Length + e.Length + i.Length + xmlLens.Length + plyID.Length + plyIDs.Length + ptr.Length + one.Length + two.Length + five.Length + playTime.Length + AA.Length + sumy.Length + six.Length + two3.Length + one1.Length + one2.Length + two1.Length + one3.Length + maxSend.Length + eight.Length + sixteen.Length + playPart.Length + disply.Length + sendMsgs.Length + sendMsg.Length + proType.Length + fontType.Length + synthetical.Length + length.Length + size.Length, Asecond.Length);

                // Sent to the Ip and Port arguments, which Write fills from this device.
                managerUDP.SendTo(Communicatn.Msg.MsgAddStr, result, Ip, Port);
                // Each frame sent here or in MoveBytes blocks the calling thread for 50 ms. With
                // code 2, one Write waits about 300 ms over its six sends; with code 1, only the
                // MoveBytes pause applies.
                Thread.Sleep(50);//线程等待等待结果
            }
            catch (Exception p)
            {
                Console.WriteLine("下发内码数据异常:" + p.Message);
                // Printed and then rethrown to LedBytes and on to the catch in Write.
                throw;
            }
        }

        protected void manager_UDPMessageReceived(string csID, Communicatn.UDP.UDPMessageReceivedEventArgs args)
        {

        }

        /// <summary>
        /// 上下行显示
        /// </summary>
        /// <param name="Sendstr">发送字符串</param>
        /// <param name="Uid">设备ID号</param>
        /// <param name="Ip">设备IP</param>
        /// <param name="Port">设备端口</param>
        private void MoveBytes(string Sendstr, int Uid, string Ip, int Port)
        {
            // Builds a fixed 32-byte frame by appending pieces with mergeList, each call making a
            // new array; only the two content-type bytes depend on Sendstr. The length field below
            // holds 0x20, the same 32, and must stay equal to the total if pieces change.
            byte[] sendMsg = new byte[0];
            //帧头
            byte[] a = new byte[] { 0xFE, 0x5C, 0x4B, 0x89 }; //表头
            sendMsg = mergeList(sendMsg, a);

            //长度
            byte[] b = new byte[] { 0x20, 0x00, 0x00, 0x00 };
            sendMsg = mergeList(sendMsg, b);

            //消息类型
            //默认rhyme;byte
            byte[] e = new byte[] { 0x67 };
            sendMsg = mergeList(sendMsg, e);

            //随机三位uid
            byte[] two = new byte[] { 0x99, 0x43, 0x02, 0x34 };
            sendMsg = mergeList(sendMsg, two);

            //CtrlFlag+PackNo+PackAll
            byte[] m = new byte[] { 0x0d, 0x00, 0x00, 0x00 };
            sendMsg = mergeList(sendMsg, m);

            //不知道
            byte[] seven = new byte[] { 0x01, 0xfe };
            sendMsg = mergeList(sendMsg, seven);
            
            //替换id长度
            byte[] one = new byte[] { 0x00 };
            sendMsg = mergeList(sendMsg, one);
            
            //替换字符1[1相同/2定义]1/2  2[]3/4
            byte[] three = new byte[] { 0x00,0x00 };
            sendMsg = mergeList(sendMsg, three);

            //替换字符3[当前颜色/数字]4  替换字符4[3当前字体大小/数字] 5			
            byte[] four = new byte[] { 0x00 };
            sendMsg = mergeList(sendMsg, four);

            //内容类型
            byte[] six;
            // "2" maps to 01 00 and "3" to 02 00; "1" and every other value give 00 00, the same
            // grouping Write uses for screen 45.
            switch (Sendstr)
            {
                case "1":
                    six = new byte[] { 0x00, 0x00 };
                    break;
                case "2":
                    //请进厂
                    six = new byte[] { 0x01, 0x00 };
                    break;
                case "3":
                    //请退厂
                    six = new byte[] { 0x02, 0x00 };
                    break;
                default:
                    six = new byte[] { 0x00, 0x00 };
                    break;
            }
            sendMsg = mergeList(sendMsg, six);

            //默认00左右切入1上切入2下切入3右左切入4上下切入5右下6上左
            byte[] center = new byte[] { 0x01, 0x00 };
            sendMsg = mergeList(sendMsg, center);

            //闪烁次数
            byte[] t = new byte[] { 0x00, 0x00, 0x00 };
            sendMsg = mergeList(sendMsg, t);

            //尾表示
            byte[] eight = new byte[] { 0xff, 0xff };
            sendMsg = mergeList(sendMsg, eight);

            managerUDP.SendTo(Communicatn.Msg.MsgAddStr, sendMsg, Ip, Port);
            Thread.Sleep(50);//线程等待等待结果
        }

        /// <summary>
        /// HexString转为byte[]
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        private byte[] ToBinary(string hexString, string spliter = " ")
        {
            // Returns null for a null or empty hexString, or when any piece is not valid hex,
            // since exceptions from Convert.ToByte are swallowed. With an empty spliter the text
            // is read two characters at a time and an odd last character is dropped, so "1A2"
            // gives {0x1A}. Otherwise it splits on the first character of spliter and empty pieces
            // stay 0, so "0A  0B" gives {0x0A, 0x00, 0x0B}.
            try
            {
                if (!string.IsNullOrEmpty(hexString))
                {
                    if (string.IsNullOrEmpty(spliter))
                    {
                        var b = new byte[hexString.Length / 2];
                        for (int i = 0; i + 1 < hexString.Length; i += 2)
                        {
                            b[i / 2] = Convert.ToByte(hexString.Substring(i, 2), 16);
                        }
                        return b;
                    }
                    else if (hexString.Split(spliter[0]) is string[] bits && bits.Length > 0)
                    {
                        var hex = new byte[bits.Length];
                        for (int i = 0; i < bits.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(bits[i]))
                            {
                                hex[i] = Convert.ToByte(bits[i], 16);
                            }
                        }
                        return hex;
                    }
                }
            }
            catch (Exception)
            { }
            return null;
        }

        /// <summary>
        /// 组合数组
        /// </summary>
        /// <param name="lists"></param>
        /// <param name="bt"></param>
        /// <returns></returns>
        private byte[] mergeList(byte[] lists, byte[] bt)
        {
            // Returns a new array holding lists followed by bt and changes neither input; both
            // must be non-null, since their Length is read.
            byte[] sendList = new byte[lists.Length + bt.Length];
            if (lists.Length > 0)
                Array.Copy(lists, sendList, lists.Length);
            if (bt.Length > 0)
                Array.Copy(bt, 0, sendList, lists.Length, bt.Length);

            return sendList;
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
                // isSend follows the same transitions as the flags, so Write resumes only when a
                // ping succeeds after both flags were false. Start and Stop change the flags but
                // never isSend.
                if (!IsOnLine && !ServiceState)
                {
                    cslan.OkInfo = "LED上线";
                    IsOnLine = true;
                    ServiceState = true;
                    isSend = true;
                }
            }
            else
            {
                cslan.ErroInfo = "LED掉线";
                IsOnLine = false;
                ServiceState = false;
                isSend = false;
            }
        }

        public override void Write()
        {
        }
    }
}

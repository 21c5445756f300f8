/*
 * Holds static helpers for converting between characters and ASCII codes, reading a member's name
 * from a lambda, making a DataGridView display-only, and making HTTP calls that post form data or
 * fetch tare weight, gross weight and print replies. The HTTP helpers block on their async calls
 * with .Result and return a fixed error string, an empty string or an empty JObject on failure
 * instead of throwing. CsAICamer is a device that takes plate numbers from UDP packets and writes
 * them into the CSlane it was built with. Its ping handler and Start/Stop keep the inherited
 * IsOnLine and ServiceState flags in step, and Stop needs the UDP manager that Start creates.
 */
using System;
using		System.Data.OleDb;
using		System.Drawing.Drawing2D;
using		System.Text;
using		System.IO;
using		System.IO.Ports;
using		System.Windows.Forms;
using		System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data;
using System.Linq.Expressions;
namespace AutoControl
{
    /// <summary>
    /// 基础常用函数类
    /// </summary>
    public class Commfun
    {       
        #region 返ASCII码，将字符转成数字
        /// <summary>
        /// 将字符转成ASCII码
        /// </summary>
        /// <param name="character">要转换的字符</param>
        /// <returns>ASCII码数字</returns>
        public static int Asc(string character)
        {
            // Any failure is swallowed and yields 0, including null input (the Length check
            // throws) and strings that are not exactly one character long, so 0 also comes back
            // for a real NUL character.
            try
            {
                if (character.Length == 1)
                {
                    System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                    // ASCIIEncoding replaces any character outside 0-127 with '?', so "A" gives 65
                    // but "é" gives 63.
                    int intAsciiCode = (int)asciiEncoding.GetBytes(character)[0];
                    return (intAsciiCode);
                }
                else
                {
                    // Thrown only to reach the catch below, so callers get 0 rather than an
                    // exception.
                    throw new Exception("Character is not valid.");
                }

            }
            catch (Exception ex)
            { return 0; }
        }
        /// <summary>
        /// ASCII码转成字符
        /// </summary>
        /// <param name="asciiCode">要转换的ASCII码</param>
        /// <returns>ASCII码表里对应的字符</returns>
        public static string Chr(int asciiCode)
        {
            // Codes outside 0-255 end in the catch and return null.
            try
            {
                if (asciiCode >= 0 && asciiCode <= 255)
                {
                    System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                    byte[] byteArray = new byte[] { (byte)asciiCode };
                    // Codes 128-255 pass the range check, but ASCII decoding turns them into '?',
                    // so Chr(65) is "A" while Chr(200) is "?".
                    string strCharacter = asciiEncoding.GetString(byteArray);
                    return (strCharacter);
                }
                else
                {
                    throw new Exception("ASCII Code is not valid.");
                }

            }
            catch (Exception ex)
            { return null; }
        }
        /// <summary>
        /// 反射获取参数对象的名称
        /// </summary>
        /// <typeparam name="T">要获取的对象类型</typeparam>
        /// <param name="memberExpression">要获取的对象</param>
        /// <returns>名字字符</returns>
        public static string GetObjectName<T>(Expression<Func<T>> memberExpression)
        {
            // The lambda body must be a plain member access such as () => count, which returns
            // "count"; any other body makes this cast throw InvalidCastException.
            MemberExpression expressionBody = (MemberExpression)memberExpression.Body;//类型安全的操作
            return expressionBody.Member.Name;
        }
        #endregion

        /// <summary>
        /// 设置数据控件值
        /// </summary>
        /// <param name="dv">数据控件</param>
        public static void initGridView(DataGridView dv)
        {
            // Together these make the grid display-only: no new-row placeholder, no row deletion,
            // no cell editing, and no resizing to fit its content.
            dv.AllowUserToAddRows = false;//添加行删除
            dv.AllowUserToDeleteRows = false;
            dv.AutoSize = false;
            dv.ReadOnly = true;
        }

        /// <summary>
        /// Web 请求
        /// </summary>
        /// <param name="postUrl"></param>
        /// <param name="paramData"></param>
        /// <returns></returns>
        public static string PostWebRequest(string postUrl, string paramData)
        {
            string ret = string.Empty;
            try
            {
                if (!postUrl.StartsWith("http://"))
                    return "";
                // The body uses the system default code page, but the reply below is always
                // decoded as UTF-8.
                byte[] btBodys = Encoding.Default.GetBytes(paramData);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(postUrl));
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                // This must equal the number of bytes written below, or the request stream rejects
                // the write.
                httpWebRequest.ContentLength = btBodys.Length;
                using (Stream stream = httpWebRequest.GetRequestStream())
                    stream.Write(btBodys, 0, btBodys.Length);
                // GetResponse raises a WebException for non-success status codes too; the catch
                // closes any error response attached to it so its connection is released.
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8))
                    ret = streamReader.ReadToEnd();
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
                // Errors come back as "407" followed by the exception message, so only that prefix
                // separates an error from a reply body.
                return "407" + ex.Message.ToString();
            }
            return ret;
        }

        /// <summary>
        /// 获取皮重的接口
        /// </summary>
        /// <param name="ordernum"></param>
        /// <param name="Checkaddress"></param>
        /// <returns></returns>
        public static string GetTarWeight(string ordernum,string Checkaddress)
        {
            string TarWeight = string.Empty;
            try
            {
                if (Checkaddress != "")
                {
                    // The request URL is ordernum, then "?", then Checkaddress, so ordernum
                    // carries the address and Checkaddress the query text.
                    using (HttpClient client = new HttpClient())
                    {
                        client.DefaultRequestHeaders.Add("Accept", "application/json");
                        string url = string.Empty;
                        //访问URL
                        url = ordernum + "?" + Checkaddress;
                        //接受相应
                        HttpResponseMessage hrm = client.GetAsync(url).Result;
                        //将输出转成字符串
                        string str = hrm.Content.ReadAsStringAsync().Result;
                        //序列换
                        JObject jo = (JObject)JsonConvert.DeserializeObject(str);
                        // Both keys must exist, or the null index result throws into the catch;
                        // status is read, but only info decides success.
                        string status =jo["status"].ToString();
                        string info = jo["info"].ToString();
                        if (info=="ok")
                        {
                            // A reply of {"info":"ok","data":{"tare_weight":1500}} returns "1500".
                            TarWeight = jo["data"]["tare_weight"].ToString();
                        }
                        else
                        {
                            // An empty Checkaddress leaves the empty string. A reply whose info is
                            // not "ok", or any exception, returns this fixed error text.
                            TarWeight = "获取皮重接口错误";
                        }
                        
                    }
                }
                else
                {
                }

            }
            catch (System.Exception ex)
            {
                // A failed request, missing JSON keys or a non-object reply end here.
                TarWeight = "获取皮重接口错误";
            }
            // Weight text, error text and the empty string all come back as plain strings, so
            // callers must compare against the error text to detect failure.
            return TarWeight;
        }
        //获取毛重的接口
        public static string GetGrossWeight(string ordernum, string Checkaddress)
        {
            // result stays empty when Checkaddress is empty, and the URL below is built the same
            // way as in GetTarWeight.
            string result = string.Empty;
            string Grossweight = string.Empty;
            string customer_name = string.Empty;
            string status = string.Empty;
            try
            {
                if (Checkaddress != "")
                {
                    using (HttpClient client = new HttpClient())
                    {
                        client.DefaultRequestHeaders.Add("Accept", "application/json");
                        string url = string.Empty;
                        //访问URL
                        url = ordernum + "?" + Checkaddress;
                        //接受相应
                        HttpResponseMessage hrm = client.GetAsync(url).Result;
                        //将输出转成字符串
                        string str = hrm.Content.ReadAsStringAsync().Result;
                        //序列换
                        JObject jo = (JObject)JsonConvert.DeserializeObject(str);
                        // The top-level status must exist or the call throws, but the status that
                        // is returned is the one read from data.
                        string replyStatus = jo["status"].ToString();
                        string info = jo["info"].ToString();
                        if (info == "ok")
                        {
                            Grossweight = jo["data"]["gross_weight"].ToString();
                            customer_name = jo["data"]["customer_name"].ToString();
                            status = jo["data"]["status"].ToString();
                            // Joins three fields with commas, e.g. gross 2000, customer "A" and
                            // status 1 give "2000,A,1"; a comma inside the customer name adds
                            // extra parts for a caller that splits.
                            result = Grossweight+","+ customer_name + "," +status;
                        }
                        else
                        {
                            // Non-ok replies and exceptions return the same fixed text that
                            // GetTarWeight uses.
                            result= "获取皮重接口错误";
                        }

                    }
                }
                else
                {
                }

            }
            catch (System.Exception ex)
            {
                result = "获取皮重接口错误";
            }
            return result;
        }
        //向打印组件发送指令
        public static JObject GetPrint(string Checkaddress,string scene)
        {
            string TarWeight = string.Empty;
            // Starting from an empty JObject means an empty Checkaddress or any failure returns an
            // empty object rather than null.
            JObject jo = new JObject();
            try
            {
                if (Checkaddress != "")
                {
                    using (HttpClient client = new HttpClient())
                    {
                        client.DefaultRequestHeaders.Add("Accept", "application/json");
                        // The URL is Checkaddress plus "?scene=" and the scene text as given,
                        // without escaping.
                        string url = string.Empty;
                        //访问URL
                        url = Checkaddress + "?scene="+scene;
                        //接受相应
                        HttpResponseMessage hrm = client.GetAsync(url).Result;
                        //将输出转成字符串
                        string str = hrm.Content.ReadAsStringAsync().Result;
                        //序列换
                        jo = (JObject)JsonConvert.DeserializeObject(str);
                       
                    }
                }
                else
                {
                }

            }
            catch (System.Exception ex)
            {
            }
            // The parsed reply is returned as is, with no check of its fields.
            return jo;
        }

    }


    // 摄像头功能。车牌识别功能
    public class CsAICamer : device
    {

        /// <summary>
        /// 数据接收
        /// </summary>
        /// <param name="redata">返回的数据</param>
//定义一个代理
          public delegate void DataReceive(string redata);
        /// <summary>
        /// Replaced by each CheckState call; the earlier PingIp is dropped here without removing
        /// its handler.
        /// </summary>
        PingIp ping;
        //UDP通信
        Communicatn.UDP.UDPClientManager managerUDP;
        /// <summary>
        /// Receives plate numbers and the OkInfo/ErroInfo status text; it is set only in the
        /// constructor.
        /// </summary>
        CSlane cslan;

        public CsAICamer(CSlane lan)
        {
          cslan= lan;
        }

        /// <summary>
        /// 接收udp的车牌数据
        /// </summary>
        /// <param name="csID"></param>
        /// <param name="args"></param>
        protected void manager_UDPMessageReceived(string csID, Communicatn.UDP.UDPMessageReceivedEventArgs args)
        {

            // Only payloads longer than six characters count as plates, so a seven-character text
            // is stored while a six-character one is dropped silently.
            string data = System.Text.Encoding.UTF8.GetString(args.Data);
            if (data.Length > 6)
            {
                // Each accepted packet overwrites the plate stored before it.
                cslan.PlateNumBer = data;
            }
            else
            {

            }
        }

        /// <summary>
        /// 检车状态的方法
        /// </summary>
        public override void CheckState()
        {
            //判断IP
            ping = new PingIp(Ip);
            ping.pingEvent += new PingIp.PingHandle(ping_pingEvent);
        }
        /// <summary>
        /// ping事件响应
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="reachable"></param>
        private void ping_pingEvent(string ip, bool reachable)
        {
            if (reachable)
            {
                // Both flags become true only when both were false; if just one of them is true, a
                // reachable result leaves both unchanged.
                if (!IsOnLine && !ServiceState)
                {
                    IsOnLine = true;
                    ServiceState = true;
                }


            }
            else//设备断线
            {
                // Any unreachable result clears both flags, whatever their earlier values.
                IsOnLine = false;
                ServiceState = false;
            }

        }


        /// <summary>
        /// 执行开启的命令
        /// </summary>
        public override void Start()
        {
            try
            {
                //实例UPD
                managerUDP = new Communicatn.UDP.UDPClientManager(Id);
                // managerUDP is already assigned when this check fails, so Start returns with no
                // listener, no OkInfo and the flags unchanged, yet a later Stop still has an
                // object to call.
                if (!Communicatn.UDP.UDPClientManager.ClientExist(Id))
                {
                    return;
                }
                // Listens on the BindPort inherited from device.
                managerUDP.Start(BindPort);

                managerUDP.UDPMessageReceived += new Communicatn.UDP.UDPMessageReceivedEventHandler(manager_UDPMessageReceived);
                // The status text and flags are set only after listening and subscription succeed;
                // an exception in any step sets ErroInfo and leaves the flags as they were.
                cslan.OkInfo = "车牌识别开启成功";
                ServiceState = true;
                IsOnLine = true;
            }
            catch (Exception)
            {
                cslan.ErroInfo = "车牌识别开启异常";
            }
        }

        public override void Stop()
        {
            // Start must have run first, because managerUDP is null until then and this call would
            // throw NullReferenceException.
            managerUDP.Stop();
            IsOnLine = false;
            ServiceState = false;

        }

        public override void Write()
        {
            throw new NotImplementedException();
        }

        public override void Read()
        {
            throw new NotImplementedException();
        }


    }
}

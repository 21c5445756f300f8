using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Text;


namespace AutoControl
{
    class HttpHelper
    {
        public static string PostWebRequest(string postUrl, string paramData, string ContentType)
        {
            string ret = string.Empty;
            try
            {
                if (!postUrl.StartsWith("http://"))
                    return "";

                byte[] byteArray = Encoding.UTF8.GetBytes(paramData); //转化
                HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(new Uri(postUrl));
                Log.WriteLog(postUrl);
                webReq.Method = "POST";
              
                if (ContentType.Equals("urllencode"))
                {
                    webReq.ContentType = "application/x-www-form-urlencoded";
                }
                if (ContentType.Equals("json"))
                {
                    webReq.ContentType = "application/json";
                }

                // ContentLength is the UTF-8 byte count, not the character count; a body of one
                // Chinese character is 3 bytes long.
                webReq.ContentLength = byteArray.Length;
                using (Stream newStream = webReq.GetRequestStream())
                    newStream.Write(byteArray, 0, byteArray.Length);
                using (HttpWebResponse response = (HttpWebResponse)webReq.GetResponse())
                using (StreamReader sr = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8))
                    ret = sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                // The error reply a WebException carries is closed, and the failure goes to the
                // caller rather than coming back as if it were the reply.
                (ex as WebException)?.Response?.Close();
                throw;
            }
            return ret;
        }
        /// <summary>
        /// 替换路径
        /// </summary>
        /// <param name="LocalAddress"></param>
        /// <param name="ImgPath"></param>
        /// <returns></returns>
        public static string WebHostAddress(string LocalAddress, string ImgPath)
        {
            string ret = string.Empty;
            try
            {
                string InitialAddress = "http://" + LocalAddress; ImgPath = ImgPath.Substring(9, ImgPath.Length - 9);
                string ReplaceAfter = InitialAddress + ImgPath;

                ret = ReplaceAfter.Replace("\\","/");

            }
            catch (Exception EXP)
            {
                ret = "";

            }

            return ret;
        }

    }
}

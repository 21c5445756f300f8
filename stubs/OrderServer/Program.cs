// Stand-in for the order service: 校验/称皮/称毛/图片/打印 interfaces over HTTP on 127.0.0.1, orders from a JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OrderServer
{
    class Program
    {
        static JArray Orders;

        /// <summary>
        /// mono OrderServer.exe 端口 订单文件
        /// </summary>
        static void Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            Orders = JArray.Parse(File.ReadAllText(args[1], Encoding.UTF8));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("订单服务 http://127.0.0.1:" + args[0] + "/ 订单数:" + Orders.Count);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string raw = ctx.Request.RawUrl;
                int q = raw.IndexOf('?');
                string path = (q < 0 ? raw : raw.Substring(0, q)).TrimEnd('/');
                string name = path.Substring(path.LastIndexOf('/') + 1).ToLower();
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                Dictionary<string, string> pars = Parse(q < 0 ? "" : raw.Substring(q + 1));
                foreach (KeyValuePair<string, string> kv in Parse(body))
                {
                    pars[kv.Key] = kv.Value;
                }
                JObject reply;
                switch (name)
                {
                    case "check": reply = Check(pars); break;
                    case "tare":
                    case "gross":
                    case "pic": reply = Record(name, pars); break;
                    case "print": reply = Result("1", "ok"); break;
                    default: reply = Result("0", "未知接口"); break;
                }
                string text = reply.ToString(Formatting.None);
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + ctx.Request.HttpMethod + " " + Uri.UnescapeDataString(raw) + (body == "" ? "" : " " + body) + " -> " + text);
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>
        /// 校验: type=plateNumber|cardNolqr|qr&value=...&laneName=...
        /// </summary>
        static JObject Check(Dictionary<string, string> pars)
        {
            string type = Get(pars, "type");
            string field = type == "plateNumber" ? "plateNumber" : type == "cardNolqr" ? "cardNo" : type == "qr" ? "qr" : null;
            JObject o = field == null ? null : Orders.OfType<JObject>().FirstOrDefault(x => string.Equals((string)x[field], Get(pars, "value"), StringComparison.OrdinalIgnoreCase));
            if (o == null)
            {
                return Result("0", "未找到预约单");
            }
            bool loaded = (bool?)o["loaded"] == true;
            JObject data = new JObject();
            data["status"] = loaded ? "3" : "1";
            foreach (string k in new[] { "stoneName", "stoneId", "id", "orderNo", "orderType", "customerId", "plateNumber", "preload", "tareWeight", "truckInfo" })
            {
                data[k] = o[k];
            }
            JObject reply = Result("1", loaded ? "车辆已装车" : "ok");
            reply["data"] = data;
            return reply;
        }

        /// <summary>
        /// 称皮/称毛: stone_id,type,weight,id,terminal; 图片: pic_url,order_id. id 与 order_id 为订单的 customerId
        /// </summary>
        static JObject Record(string name, Dictionary<string, string> pars)
        {
            string id = name == "pic" ? Get(pars, "order_id") : Get(pars, "id");
            JObject o = Orders.OfType<JObject>().FirstOrDefault(x => (string)x["customerId"] == id);
            if (o == null)
            {
                return Result("0", "未找到订单");
            }
            if (name == "tare")
            {
                o["tareWeight"] = Get(pars, "weight");
            }
            else if (name == "gross")
            {
                o["grossWeight"] = Get(pars, "weight");
                o["loaded"] = true;
            }
            else
            {
                o["picUrl"] = Get(pars, "pic_url");
            }
            return Result("1", "ok");
        }

        static JObject Result(string status, string info)
        {
            JObject jo = new JObject();
            jo["status"] = status;
            jo["info"] = info;
            return jo;
        }

        static string Get(Dictionary<string, string> pars, string key)
        {
            string v;
            return pars.TryGetValue(key, out v) ? v : "";
        }

        static Dictionary<string, string> Parse(string s)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            foreach (string p in s.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = p.IndexOf('=');
                if (i > 0)
                {
                    d[p.Substring(0, i)] = Uri.UnescapeDataString(p.Substring(i + 1));
                }
            }
            return d;
        }
    }
}

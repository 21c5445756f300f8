/*
 * Polls an S7 PLC through S7.Net and keeps the latest value of each configured point in a shared
 * dictionary, and writes points on request. Start loads the read point list from the plcpoint
 * table of RemoteDb.db3, adds one key per read point to PlcGetValue, connects, then starts the
 * background thread that runs ReadAddress. ReadAddress assigns through PlcRevValue, so each
 * changed value raises its OnValueChanged event. Connection state is kept in isConnect and the
 * inherited IsOnLine and ServiceState. StartPlc, StopPlc and the ping callback set these flags
 * together, and the polling loop reads only while isConnect is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using S7.Net;
using System.Threading;
using System.Collections.Concurrent;
using System.Data;
using System.Data.SQLite;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Reflection;

namespace AutoControl
{
    public class CsPlc : device
    {
        #region 字段/对象

        /// <summary>
        /// PLC型号
        /// </summary>
        private string _PlcModel;

        /// <summary>
        /// PLC地址
        /// </summary>
        private string _PlcAddress;

        /// <summary>
        /// PLC端口
        /// </summary>
        private string _Port;

        /// <summary>
        /// 连接组编码
        /// </summary>
        private string _Rack;

        /// <summary>
        /// 组
        /// </summary>
        private string _Slot;

        /// <summary>
        /// 读取PLC值的集合
        /// </summary>
        public ConcurrentDictionary<string, string> PlcGetValue = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// 包装类
        /// </summary>
        public DictionaryWapper<string, string> PlcRevValue;

        /// <summary>
        /// PLC连接状态
        /// </summary>
        public bool isConnect;

        /// <summary>
        /// PLC对象
        /// </summary>
        public Plc SimPlc;

        /// <summary>
        /// Chosen in StartPlc from _PlcModel; it keeps its previous value when the model text is
        /// none of "1500", "1200" or "200".
        /// </summary>
        private CpuType plctype;

        /// <summary>
        /// PING对象
        /// </summary>
        private PingIp ping;

        /// <summary>
        /// 读取PLC线程
        /// </summary>
        private Thread ReadPlc;

        /// <summary>
        /// 所属通道
        /// </summary>
        private CSlane cslan;

        #endregion


        #region 数据库对象/字段

        /// <summary>
        /// Created in Start, not in the constructor, so GetOptionData needs Start to have run
        /// first; before that, GetPointaddress fails inside its try and returns "".
        /// </summary>
        private SQLiteDBHelper DBHelper;//SQLite数据库对象
        /// <summary>
        /// Rows of plcpoint with isRead = 1. ReadAddress walks these on every connected pass using
        /// their PointName, Pointaddress and dataspe columns, so they must be loaded before the
        /// thread starts.
        /// </summary>
        private DataTable dsRead;
        private DataTable DsWrte;
        /// <summary>
        /// Used by Start to find the folder of the running assembly, where RemoteDb.db3 is
        /// expected.
        /// </summary>
        private System.Reflection.Assembly InstallPath = System.Reflection.Assembly.GetExecutingAssembly();//获取路径
        private string SqlCon = string.Empty;
        #endregion



        /// <summary>
        /// 构造函数
        /// </summary>
        public CsPlc(CSlane lan, string PlcModel, string Rack, string Slot)
        {

            cslan = lan;
            // The thread is only created here. Start launches it after the point list is loaded.
            // It runs in the background, so it does not keep the process alive after exit.
            ReadPlc = new Thread(ReadAddress);
            ReadPlc.IsBackground = true;
            // The wrapper holds the same dictionary instance, so values set through PlcRevValue
            // are what PlcGetValue returns.
            PlcRevValue = new DictionaryWapper<string, string>(PlcGetValue);
            _PlcModel = PlcModel;
            _Rack = Rack;
            _Slot = Slot;
          

        }


        /// <summary>
        /// 获得并绑定PLC数据
        /// </summary>
        public void GetOptionData()
        {
            // Both lists leave out rows whose Pointaddress is empty text.
            string readSql = "select * from  plcpoint  where isRead = 1  and Pointaddress <>''";
            dsRead =  DBHelper.ExecuteDataTable(readSql, null);

            string writeSql = "select * from  plcpoint  where  isWrite=1  and Pointaddress <>''";
            DsWrte = DBHelper.ExecuteDataTable(writeSql, null);
            if (dsRead.Rows.Count > 0)
            {
                for (int n = 0; n < dsRead.Rows.Count; n++)
                {
                    // A name already present keeps its current value, so a second call adds only
                    // new points and neither resets values nor removes points. A new key starts
                    // with the point's address as its value until the first read replaces it.
                    if (this.PlcGetValue.ContainsKey(dsRead.Rows[n]["PointName"].ToString()))
                    {
                    }
                    else
                    {
                        this.PlcGetValue.TryAdd(dsRead.Rows[n]["PointName"].ToString(), dsRead.Rows[n]["PointAddress"].ToString());
                    }
                }
            }
        }


        /// <summary>
        /// 启动plc.
        /// </summary>
        public void StartPlc()
        {
            try
            {
                switch (_PlcModel)
                {
                    case "1500":
                        plctype = CpuType.S71500;
                        break;
                    case "1200":
                        plctype = CpuType.S71200;
                        break;
                    case "200":
                        plctype = CpuType.S7200;
                        break;
                }
                // A reconnect closes the connection it replaces.
                if (SimPlc != null)
                {
                    SimPlc.Close();
                }
                // A non-numeric rack or slot makes Convert.ToInt16 throw before the new Plc is
                // built; the outer catch then leaves all three flags as they were.
                SimPlc = new Plc(plctype, Ip, Convert.ToInt16(_Rack), Convert.ToInt16(_Slot));
                try
                {
                    // A failed Open either throws or leaves IsConnected false, and both paths
                    // clear all three flags.
                    SimPlc.Open();
                    if (SimPlc.IsConnected)
                    {
                        this.isConnect = true;
                        IsOnLine = true;
                        ServiceState = true;
                    }
                    else
                    {
                        IsOnLine = false;
                        ServiceState = false;
                        this.isConnect = false;
                    }


                }
                catch (Exception ex)
                {
                    IsOnLine = false;
                    ServiceState = false;
                    this.isConnect = false;
                }


            }
            catch (Exception ex)
            {
            }

        }


        /// <summary>
        /// 停止Plc.
        /// </summary>
        public void StopPlc()
        {
            // SimPlc is null until StartPlc has run, so an earlier call throws before the flags
            // are cleared and leaves them unchanged.
            try
            {
                SimPlc.Close();
                IsOnLine = false;
                ServiceState = false;
                this.isConnect = false;
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// 获得数值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool IsNumeric(string value)
        {
            // Sign, digits, at most one dot and more digits are all optional: "-12.5", "3." and
            // ".5" match, and so do "", "+" and "."; "1e3" and "1,5" do not.
            return Regex.IsMatch(value, @"^[+-]?\d*[.]?\d*$");
        }

        /// <summary>
        /// 循环读取Plc地址的值
        /// </summary>
        public void ReadAddress()
        {
            // ReadPlc is the thread running this loop, so IsAlive stays true and the loop lasts
            // until the process exits; Stop only clears isConnect, which makes it idle.
            while (ReadPlc.IsAlive)
            {
                try
                {
                    // While disconnected, a pass does nothing except the 10 ms sleep at the end.
                    if (isConnect)
                    {
                        string readvalue = string.Empty;
                        if (dsRead.Rows.Count > 0)
                        {
                            //动态赋值变量
                            for (int i = 0; i < dsRead.Rows.Count; i++)
                            {
                                //根据PLC数据类型读取PLC地址分析
                                string datasped = dsRead.Rows[i]["dataspe"].ToString();
                                // dataspe chooses the decoding: "1" a bit, "2" a value cast to
                                // uint and reinterpreted as a float, "3" a 16-bit word; other
                                // codes are skipped. Each read is followed by a 50 ms pause, so a
                                // pass over four points takes at least 4 × 50 + 10 = 210 ms.
                                switch (datasped)
                                {
                                    case "1"://布尔量  过地线 SQ1 SQ2  

                                        string strname1 = dsRead.Rows[i]["PointName"].ToString().Trim();
                                        string address1 = dsRead.Rows[i]["Pointaddress"].ToString();
                                        // Convert.ToBoolean turns the read result into true or
                                        // false, which is stored as "1" or "0".
                                        object pointvalue =  SimPlc.Read(address1);
                                        Thread.Sleep(50);
                                        if (Convert.ToBoolean(pointvalue))
                                        {
                                            readvalue = "1";
                                        }
                                        else
                                        {
                                            readvalue = "0";
                                        }
                                        // The indexer raises OnValueChanged only when the text
                                        // differs from the stored one, and it needs the key to
                                        // exist already; a missing key throws and ends this pass
                                        // through the catch.
                                        this.PlcRevValue[strname1] = readvalue;
                                        break;
                                    case "2":
                                        string strname2 = dsRead.Rows[i]["PointName"].ToString().Trim();
                                        string address2 = dsRead.Rows[i]["Pointaddress"].ToString();
                                        // The raw bits become a float formatted with two decimals
                                        // in the current culture, so a PLC value of 1.5 is stored
                                        // as "1.50".
                                        readvalue = S7.Net.Conversion.ConvertToFloat((uint)SimPlc.Read(address2)).ToString("F2");
                                        Thread.Sleep(50);
                                        this.PlcRevValue[strname2] = readvalue;
                                        break;
                                    case "3":
                                        string strname3 = dsRead.Rows[i]["PointName"].ToString().Trim();
                                        string address3 = dsRead.Rows[i]["Pointaddress"].ToString();

                                        // The word is formatted as a number with two fixed
                                        // decimals, so 1234 is stored as "1234.00".
                                        ushort word =  (ushort)SimPlc.Read(address3);

                                        Thread.Sleep(50);
                                        this.PlcRevValue[strname3] = word.ToString("F2");

                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                    }

                }
                catch (Exception ex)
                {


                }
                // Any exception skips the rest of the pass; after this pause the next pass starts
                // again at the first row.
                Thread.Sleep(10);

            }

        }


        /// <summary>
        /// 写地址
        /// </summary>
        /// <param name="addressName">地址点位的名称</param>
        /// <param name="spec">写地址所在的数据块的编号</param>
        /// <param name="value">true或者false</param>
        public void Write(string addressName, int spec, string value)
        {
            try
            {
                // The name is looked up in the database on every call; an unknown name gives ""
                // and nothing is written.
                string address = this.GetPointaddress(addressName);
                // spec 1 writes a bit and accepts only "0" or "1"; spec 2 parses value with
                // float.Parse in the current culture and writes a float. Any other spec or bit
                // text is ignored without error, and a parse or PLC failure is only printed to the
                // console.
                switch (spec)
                {
                    case 1:
                        switch (value)
                        {
                            case "0":
                                if (address != "")//写plc地址
                                {
                                    SimPlc.Write(address, false);                                   
                                }
                                break;
                            case "1":
                                if (address != "")//写plc地址
                                {
                                    SimPlc.Write(address, true);
                                   
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case 2:
                        if (address != "")//写plc地址
                        {
                            float number = float.Parse(value);
                            SimPlc.Write(address, number);        
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// 读取Plc的值
        /// </summary>
        /// <param name="address"></param>
        /// <param name="spec"></param>
        /// <returns></returns>
        public string  Read(string address, int spec)
        {
            // Returns "" for an empty address, for a spec other than 1 or 2, or on any failure.
            // Spec 1 returns the read object's own ToString; spec 2 reinterprets the bits as
            // ReadAddress does, but without the two-decimal format.
            string result = string.Empty;
          
            try
            {
                if (address!="")
                {
                    if (spec.Equals(1))
                    {      
                        result = SimPlc.Read(address).ToString();                    
                    }
                    if (spec.Equals(2))
                    {
                        result = S7.Net.Conversion.ConvertToFloat((uint)SimPlc.Read(address)).ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                return "";

            }
            return result;
        }

        /// <summary>
        /// 通用操作
        /// </summary>
        /// <param name="address">点位名称</param>
        /// <param name="spec">点位类型</param>
        /// <param name="value">0/1  值</param>
        public void BtnWriteNum( string address, int spec, string value)
        {
            // Follows the same spec and value rules as Write, but uses address as given instead of
            // looking it up by point name.
            try
            {

                switch (spec)
                {
                    case 1:
                        switch (value)
                        {
                            case "0":
                                if (address != "")//写plc地址
                                {
                                    SimPlc.Write(address, false);
                                }
                                break;
                            case "1":
                                if (address != "")//写plc地址
                                {
                                    SimPlc.Write(address, true);
                                }
                                break;
                            default:                              
                                break;
                        }
                        break;
                    case 2:
                        if (address != "")//写plc地址
                        {
                            float number = float.Parse(value);
                            SimPlc.Write(address, number);
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// PING IP状态
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="reachable"></param>
        private void ping_pingEvent(string ip, bool reachable)
        {
            try
            {
                // A reachable host triggers a reconnect only while disconnected, so a connected
                // PLC is not reopened on every ping. OkInfo is set only when that attempt
                // connects, and a failed attempt sets no message.
                if (reachable)
                {
                    if (!isConnect)
                    {
                        // StartPlc sets the state flags from the connection attempt.
                        this.StartPlc();//重启这个plc
                        if (this.isConnect)
                        {
                            cslan.OkInfo = "PLC上线";
                        }
                    }
                }
                else
                {

                    // Each unreachable report sets the error text and clears all three flags,
                    // which makes ReadAddress idle.
                    cslan.ErroInfo = "PLC掉线";
                    IsOnLine = false;
                    ServiceState = false;
                    this.isConnect = false;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// PLC启动
        /// </summary>
        public override void Start()
        {
            // Order matters: the helper must exist before GetOptionData, and dsRead must be loaded
            // before the thread starts, because ReadAddress reads it on its first connected pass.
            SqlCon = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InstallPath.Location), "RemoteDb.db3");
            DBHelper = new SQLiteDBHelper(SqlCon);
            this.GetOptionData();
            this.StartPlc();
            // A thread can be started only once, so this check lets Start run again to reload
            // points and reconnect without a ThreadStateException.
            if ((ReadPlc.ThreadState & ThreadState.Unstarted) != 0)
            {
                ReadPlc.Start();
            }

        }
        /// <summary>
        /// PLC停止
        /// </summary>
        public override void Stop()
        {
            
            // Only closes the connection and clears the flags; the read thread keeps running and
            // idles until a reconnect sets isConnect.
            this.StopPlc();
        }
        /// <summary>
        /// PLC写
        /// </summary>
        public override void Write()
        {
        }
        /// <summary>
        /// PLC读
        /// </summary>
        public override void Read()
        {
        }

        /// <summary>
        /// 检查PLC状态
        /// </summary>
        public override void CheckState()
        {

            // Each call creates a PingIp for the current Ip and hooks ping_pingEvent to it;
            // reconnects after Start arrive through that callback.
            this.ping = new PingIp(this.Ip);
            ping.pingEvent += new PingIp.PingHandle(ping_pingEvent);



        }


        /// <summary>
        ///获取单个地址对应的Pointaddress返回值
        /// </summary>
        /// <param name="addressname">单个地址对应的Pointname</param>
        /// <returns></returns>
        public string GetPointaddress(string addressname)
        {
            try
            {
                // Returns the Pointaddress of the first matching row. A null name is queried as
                // "", and no match or any failure gives "", which Write takes as a reason not to
                // write.
                string sqlsrt = "select * from  plcpoint  where PointName=@PointName";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@PointName", addressname ?? "")
                };
                DataTable dt = this.DBHelper.ExecuteDataTable(sqlsrt, parameters);
                if (dt.Rows.Count>0)
                {                   
                        return dt.Rows[0]["Pointaddress"].ToString();                   
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {

                return "";
            }


        }




    }

}

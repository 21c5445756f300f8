/*
 * Static loaders that fill LaneHelper, DeviceHelper and InterfaceHelper objects supplied by the
 * caller from the same RemoteDb.db3 SQLite file that LaneHelper uses. Each public method first
 * calls initSql to rebuild the shared static path and helper, so no separate setup call is needed.
 * Each copies values from the first returned row only and returns false when its lookup finds
 * nothing; in that case the target is left unchanged, except in loadDevicesPro. None of them
 * catches exceptions, so database errors reach the caller.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;

namespace AutoControl
{
    class LoadConfig
    {
        /// <summary>
        /// Static, so all loaders share one path and one helper, both replaced on every initSql
        /// call.
        /// </summary>
        static string SqlCon;
        static SQLiteDBHelper DBHelper;

       
        static System.Reflection.Assembly InstallPath = System.Reflection.Assembly.GetExecutingAssembly();

        /// <summary>
        /// Recomputes the database path from the executing assembly's folder and creates a new
        /// helper; every public method calls it first.
        /// </summary>
        static void initSql()
        {
            SqlCon = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InstallPath.Location), "RemoteDb.db3");
            DBHelper = new SQLiteDBHelper(SqlCon);

        }



        /// <summary>
        /// 功能:读取配置信息
        /// </summary>
        /// <param name="laneconf"></param>
        /// <returns></returns>

        public static bool loadLaneConfig(LaneHelper laneconf)
        {


            initSql();
            // There is no ORDER BY, so when StoneParameter holds more than one row the values come
            // from whichever row SQLite returns first.
            string seasql = "select id  as ID,MatterDensity ,stackingAngle ,GsInstallHeight ,JGInstallHeight,lsHeight ,FmupdistFloor ,FmDowndistFloor ,RightTime ,mattUpWidth,matteditNumber , downeditnumber,OkHeight ,fmnumber ,stonename ,otherlength, MatterRadlength,laneid,LocalAddress,sfyl from  StoneParameter where  1=1 ";
            DataTable dt = DBHelper.ExecuteDataTable(seasql, null);
            if (dt.Rows.Count > 0)
            {
              
                // Lookups such as "id" against the alias ID, or "JgInstallHeight" against
                // JGInstallHeight, work because DataTable falls back to case-insensitive column
                // name matching.
                laneconf.id = dt.Rows[0]["id"].ToString();
                laneconf.MatterDensity = dt.Rows[0]["MatterDensity"].ToString();
                laneconf.stackingAngle = dt.Rows[0]["stackingAngle"].ToString();
                laneconf.GsInstallHeight = dt.Rows[0]["GsInstallHeight"].ToString();
                laneconf.JgInstallHeight = dt.Rows[0]["JgInstallHeight"].ToString();
                laneconf.lsHeight = dt.Rows[0]["lsHeight"].ToString();
                laneconf.FmupdistFloor = dt.Rows[0]["FmupdistFloor"].ToString();
                laneconf.FmDownDistFloor = dt.Rows[0]["FmDownDistFloor"].ToString();
                laneconf.RightTime = dt.Rows[0]["RightTime"].ToString();
                laneconf.mattUpWidth = dt.Rows[0]["mattUpWidth"].ToString();
                laneconf.matteditNumber = dt.Rows[0]["matteditNumber"].ToString();
                laneconf.downeditNumber = dt.Rows[0]["downeditNumber"].ToString();
                laneconf.OkHeight = dt.Rows[0]["OkHeight"].ToString();
                laneconf.fmnumber = dt.Rows[0]["fmnumber"].ToString();
                laneconf.stoneName = dt.Rows[0]["stoneName"].ToString();
                laneconf.otherlength = dt.Rows[0]["otherlength"].ToString();
                laneconf.MatterRadlength = dt.Rows[0]["MatterRadlength"].ToString();
                laneconf.laneid = dt.Rows[0]["laneid"].ToString();
                laneconf.LocalAddress = dt.Rows[0]["LocalAddress"].ToString();
                laneconf.sfyl= dt.Rows[0]["sfyl"].ToString();
                return true;


            }
            else
            {
                return false;
            }


        }
        /// <summary>
        /// 功能:读取硬件信息
        /// </summary>
        /// <param name="deviceconf"></param>
        /// <param name="DevType"></param>
        /// <returns></returns>

        public static bool loadDevices(DeviceHelper deviceconf, string DevType)
        {


            initSql();
            string seasql = "select id  as ID,type,ip ,Port,bindPort  from device where  Type=@Type";
            // If several devices share the type, only the first returned row is used.
            DataTable dt = DBHelper.ExecuteDataTable(seasql, new SQLiteParameter[] { new SQLiteParameter("@Type", DevType) });
            if (dt.Rows.Count > 0)
            {
                
                deviceconf.Id = dt.Rows[0]["id"].ToString();
                deviceconf.hardType = dt.Rows[0]["type"].ToString();
                deviceconf.Ip = dt.Rows[0]["ip"].ToString();
                deviceconf.Port = dt.Rows[0]["Port"].ToString();
                deviceconf.bindPort = dt.Rows[0]["bindPort"].ToString();
                return true;

            }
            else
            {
                return false;
            }
        }

        //传参两个获取联动参数，例如：PLC:合板阀位A。
        public static bool loadDevicesPro(DeviceHelper deviceconf, string DevType,string ProType)
        {


            initSql();
            string seasql = "select id  as ID,type,ip ,Port,bindPort  from device where  Type=@Type";
            DataTable dt = DBHelper.ExecuteDataTable(seasql, new SQLiteParameter[] { new SQLiteParameter("@Type", DevType) });
            if (dt.Rows.Count > 0)
            {
               
                // Id is set before the property lookup, so it stays changed even when no matching
                // property is found and false is returned.
                deviceconf.Id = dt.Rows[0]["id"].ToString();

                string sqlpr = " select  devicePro ,deviceValue  from deviceProperties where deviceID = @deviceID and  devicePro =@devicePro";
                // Finds this device's property row by name, as in the example in the comment
                // above; only devicePro and deviceValue are copied from it.
                DataTable pro = DBHelper.ExecuteDataTable(sqlpr, new SQLiteParameter[] { new SQLiteParameter("@deviceID", deviceconf.Id), new SQLiteParameter("@devicePro", ProType) });
                if (pro.Rows.Count>0)
                {
                    deviceconf.devicePro = pro.Rows[0]["devicePro"].ToString();
                    // "devicevalue" matches the deviceValue column through the same
                    // case-insensitive lookup.
                    deviceconf.deviceValue = pro.Rows[0]["devicevalue"].ToString();
                    return true;
                }
                else
                {
                    return false;
                }
              


            }
            else
            {
            
                return false;
            }
        }


        /// <summary>
        /// 登陆接口数据读取
        /// </summary>
        /// <param name="Interconf"></param>
        /// <param name="interfaceType"></param>
        /// <returns></returns>
        public static bool loadInterface(InterfaceHelper Interconf, string interfaceType)
        {


            initSql();
            string seasql = "select interfaceid ,interfaceName ,interfaceNameId ,interfaceAddress,interfaceSpec,interfaceNumber  from interface where  interfaceName=@interfaceName";
            DataTable dt = DBHelper.ExecuteDataTable(seasql, new SQLiteParameter[] { new SQLiteParameter("@interfaceName", interfaceType) });
            if (dt.Rows.Count > 0)
            {
                // Copies the name, name id and address into Interconf.
                Interconf.InterfaceName = dt.Rows[0]["interfaceName"].ToString();
                Interconf.interfaceNameId = dt.Rows[0]["interfaceNameId"].ToString();
                Interconf.InterfaceAddress = dt.Rows[0]["interfaceAddress"].ToString();
               
                return true;

            }
            else
            {
                return false;
            }
        }

      
    }
}

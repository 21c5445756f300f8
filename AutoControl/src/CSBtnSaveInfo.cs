/*
 * Reads and writes button and value settings in the SQLite file RemoteDb.db3, which sits beside
 * the running assembly. It works on the btnConfig, valueBtnConfig and roadConfig tables. Query
 * methods return either a DataTable or a count parsed from the first cell. Write methods return
 * affected-row counts or a bool, and rethrow database exceptions. The btnCmdGet overloads and
 * btnGetBtnName run on a DataTable that was already loaded, such as the one from
 * SelectBtnInfoByRoadID. They filter its rows by btnName or btnTextIndex and read the first match,
 * falling back to empty or zero values when nothing usable is found.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;

namespace AutoControl
{
    /// <summary>
    /// Every method goes through the one SQLiteDBHelper built in the constructor, so all calls on
    /// an instance share the same database file.
    /// </summary>
    class CSBtnSaveInfo
    {
        private string SqlCon;
        private SQLiteDBHelper DBHelper;
        /// <summary>
        /// The assembly is used only for its Location, so the database path does not depend on the
        /// process's current working directory.
        /// </summary>
        private System.Reflection.Assembly InstallPath = System.Reflection.Assembly.GetExecutingAssembly();
        public CSBtnSaveInfo()
        {
            // The path is the assembly's directory joined with RemoteDb.db3, and it is passed to
            // SQLiteDBHelper as its only argument.
            SqlCon = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InstallPath.Location), "RemoteDb.db3");
            DBHelper = new SQLiteDBHelper(SqlCon);
        }
        public DataTable SelectBtnInfoByRoadID()
        {
            DataTable dataSet = new DataTable();
            string Sqlstr = "select * from btnConfig   ";

            // No filter is applied, so every btnConfig row is returned whatever road it belongs
            // to.
            dataSet = DBHelper.ExecuteDataTable(Sqlstr, null);
            return dataSet;
        }
        public DataTable SelectFLBtnInfoByRoadID()
        {
            DataTable dataSet = new DataTable();
            string Sqlstr = "select * from btnConfig  where btnPointType='FL' ";

            // Only rows whose btnPointType is exactly FL are returned.
            dataSet = DBHelper.ExecuteDataTable(Sqlstr, null);
            return dataSet;
        }
        /// <summary>
        /// 得到类型为FL的按钮数量
        /// </summary>
        public int SelectCountFLBtnInfoByRoadID()
        {
            string Sqlstr = "select count(*) as count from btnConfig  where btnPointType='FL' ";

            // count(*) always yields one row, so the parsed first cell is the result; a table with
            // no FL rows gives 0 through that row.
            DataTable dt = DBHelper.ExecuteDataTable(Sqlstr, null);
            // The else branch only matters if the helper hands back a table with no rows.
            if (dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 得到类型为BL的按钮数量
        /// </summary>
        public int SelectCountBLBtnInfoByRoadID()
        {
            string Sqlstr = "select count(*) as count from btnConfig  where btnPointType='BL' ";

            // Same as the FL count but for btnPointType BL.
            DataTable dt = DBHelper.ExecuteDataTable(Sqlstr, null);
            if (dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 得到类型为相关参数的数量
        /// </summary>
        public int SelectCountBtnInfoByRoadID(string btnType )
        {
            string Sqlstr = "select count(*) as count from btnConfig  where btnPointType=@btnPointType ";

            // Appending "" turns a null btnType into an empty string, so a null argument counts
            // rows whose type is the empty string.
            DataTable dt = DBHelper.ExecuteDataTable(Sqlstr, new SQLiteParameter[] { new SQLiteParameter("@btnPointType", btnType + "") });
            if (dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 修改按钮行列数据
        /// </summary>
        public int UpdateCountBtnInfoByRoadID(string btnType, string RowNumber, string btnNumber)
        {

            // Every row with the given btnPointType gets the same row and button numbers; all
            // three values are bound as strings.
            string Sqlstr = "update btnconfig set btnrownumber=@btnrownumber,btnnumber=@btnnumber  where btnPointType=@btnPointType ";
            //修改
            int sel = DBHelper.ExecuteNonQuery(Sqlstr, new SQLiteParameter[] {
                new SQLiteParameter("@btnrownumber", RowNumber + ""),
                new SQLiteParameter("@btnnumber", btnNumber + ""),
                new SQLiteParameter("@btnPointType", btnType + "") });
            // The positive affected-row count is returned as is; zero or any non-positive result
            // comes back as 0.
            if (sel > 0)
            {
                return sel;
            }
            else
            {
                return 0;
            }

        }
        /// <summary>
        /// 得到类型为相关参数的数量
        /// </summary>
        public int SelectCountBtnInfoByRoadID()
        {
            string Sqlstr = "select count(*) as count from btnConfig  ";

            // Counts all btnConfig rows without a filter.
            DataTable dt = DBHelper.ExecuteDataTable(Sqlstr, null);
            if (dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 得到按钮最大编号
        /// </summary>
        public int SelectMaxidBtnInfoByRoadID()
        {
            // max() returns one row even on an empty table, and that value is NULL then, so
            // ifnull turns it into 0.
            string Sqlstr = "select ifnull(max(btnid), 0) as maxid from btnConfig order by btnid desc ";

            // For btnid values 3, 7 and 12 the query returns 12, and on an empty table it returns
            // 0.
            DataTable dt = DBHelper.ExecuteDataTable(Sqlstr, null);
            if (dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 得到类型为BL的按钮配置信息集
        /// </summary>
        public DataTable SelectBLBtnInfoByRoadID()
        {
            DataTable dataSet = new DataTable();
            string Sqlstr = "select * from btnConfig  where btnPointType='BL' ";

            dataSet = DBHelper.ExecuteDataTable(Sqlstr, null);
            return dataSet;
        }
        /// <summary>
        /// 删除按钮配置信息
        /// </summary>
        public int  deleteBtnInfoByRoadID()
        {
            // The result is the number of rows removed; on failure the count is reset but the
            // exception is rethrown, so the caller never receives that 0.
            int count = 0;
            try
            {
                string Sqlstr = "delete from btnConfig ";
                // Deletes every btnConfig row without a filter.
                count = DBHelper.ExecuteNonQuery(Sqlstr, null);
                
            }
            catch (Exception)
            {
                count = 0;
                throw;
            }
            return count;
        }
        /// <summary>
        /// 删除按钮配置信息类型删除
        /// </summary>
        public int deleteBtnInfoByRoadID(string btnType)
        {
            int count = 0;
            try
            {
                string Sqlstr = "delete from btnConfig  where btnPointType=@btnPointType";
                // Only rows of the given btnPointType are removed, and a null type is bound as an
                // empty string.
                count = DBHelper.ExecuteNonQuery(Sqlstr, new SQLiteParameter[] { new SQLiteParameter("@btnPointType", btnType + "") });
                
            }
            catch (Exception)
            {
                count = 0;
                throw;
            }
            return count;
        }
        /// <summary>
        /// 添加按钮信息
        /// </summary>
        /// <param name="btnInfo"></param>
        public bool SaveInfoByBtnInfo(BtnInfo btnInfo)
        {
            // Inserts one btnConfig row. Each field is bound as a string, so null properties are
            // stored as empty strings.
            try
            {
                //覆盖
                string Sqlstr = "insert into btnConfig(btnID,btnName,btnText,btnBackImage,btnBackImageDown,btnPoint"
                    + ",btnPointaddress,btnPointspec,btnPointdz,btnRowNumber,btnNumber,btnTextIndex,btnPointType)"
                    + "values(@btnID,@btnName,@btnText,"
                    + "@btnBackImage,@btnBackImageDown,@btnPoint,"
                    + "@btnPointaddress,@btnPointspec,@btnPointdz,@btnRowNumber,"
                    + "@btnNumber,@btnTextIndex,@btnPointType"
                    + ")";
                SQLiteParameter[] parameters = new SQLiteParameter[] {
                    new SQLiteParameter("@btnID", btnInfo.btnId + ""),
                    new SQLiteParameter("@btnName", btnInfo.btnName + ""),
                    new SQLiteParameter("@btnText", btnInfo.btnText + ""),
                    new SQLiteParameter("@btnBackImage", btnInfo.btnBackImage + ""),
                    new SQLiteParameter("@btnBackImageDown", btnInfo.btnBackImageDown + ""),
                    new SQLiteParameter("@btnPoint", btnInfo.btnPoint + ""),
                    new SQLiteParameter("@btnPointaddress", btnInfo.btnPointaddress + ""),
                    new SQLiteParameter("@btnPointspec", btnInfo.BtnPointspec + ""),
                    new SQLiteParameter("@btnPointdz", btnInfo.BtnPointdz + ""),
                    new SQLiteParameter("@btnRowNumber", btnInfo.BtnRowNumber + ""),
                    new SQLiteParameter("@btnNumber", btnInfo.BtnNumber + ""),
                    new SQLiteParameter("@btnTextIndex", btnInfo.btnTextIndex + ""),
                    new SQLiteParameter("@btnPointType", btnInfo.BtnPointType + "") };
                // True when the helper reports at least one row written; exceptions propagate to
                // the caller.
                if (DBHelper.ExecuteNonQuery(Sqlstr, parameters) > 0)
                {
                    return true;
                }               
                return false;
            }
            catch (Exception)
            {
                
                throw;
            }
        }
        /// <summary>
        /// 根据线路编号删除所有信息
        /// </summary>
        /// <param name="roadID"></param>
        public bool deleteInfoByRoadID(string roadID)
        {
            // Runs three separate deletes for one roadID, in the order roadConfig, btnConfig,
            // valueBtnConfig.
            try
            {
                string Sqlstr = "delete from roadConfig where roadID=@roadID";
                // If any statement throws, the exception propagates and the deletes after it do
                // not run.
                DBHelper.ExecuteNonQuery(Sqlstr, new SQLiteParameter[] { new SQLiteParameter("@roadID", roadID + "") });//删除车道配置信息

                //按钮配置
                Sqlstr = "delete from btnConfig where roadID=@roadID";
                DBHelper.ExecuteNonQuery(Sqlstr, new SQLiteParameter[] { new SQLiteParameter("@roadID", roadID + "") });//删除按钮信息

                //信号灯按钮配置
                Sqlstr = "delete from valueBtnConfig where roadID=@roadID";
                DBHelper.ExecuteNonQuery(Sqlstr, new SQLiteParameter[] { new SQLiteParameter("@roadID", roadID + "") });//删除信号灯信息
                // True is returned whenever no exception occurred, even if no rows matched.
                return true;
            }
            catch (Exception)
            {

                throw;
            }
        }

        
        public DataTable SelectValueBtnInfoByRoadID(string roadID)
        {
            DataTable dataSet = new DataTable();
            string Sqlstr = "select *from valueBtnConfig where roadID=@roadID";

            // Returns every valueBtnConfig row for roadID; the parameter is bound as a string.
            dataSet = DBHelper.ExecuteDataTable(Sqlstr, new SQLiteParameter[] { new SQLiteParameter("@roadID", roadID + "") });
            return dataSet;
        }

        /// <summary>
        /// 添加值信息
        /// </summary>
        public bool SaveInfoByValueBtnInfo(ValueBtnInfo valueBtnInfo)
        {
            // Saves a value button by the pair (roadID, btnID). If a row with that pair exists it
            // is updated, otherwise a new one is inserted.
            try
            {
                //先查询是否存在,存在更新，不存在覆盖
                string Sqlstr = "select * from valueBtnConfig where roadID =@roadID and btnID=@btnID";
                DataTable dataSet = new DataTable();
                dataSet = DBHelper.ExecuteDataTable(Sqlstr, new SQLiteParameter[] {
                    new SQLiteParameter("@roadID", valueBtnInfo.roadID + ""),
                    new SQLiteParameter("@btnID", valueBtnInfo.btnId + "") });
                string saveSql = "";
                // For example, when a row already has roadID 1 and btnID 5, saving that pair
                // updates its name, text, point, receive point and unit rather than adding a row.
                if (dataSet.Rows .Count >0)
                {
                    //存在更新
                    saveSql = "update valueBtnConfig set btnName=@btnName,btnText= @btnText,btnPoint=@btnPoint,btnRecivePoint=@btnRecivePoint,btnUnit=@btnUnit where roadID=@roadID and btnID=@btnID";
                      
                }
                else
                {
                    //覆盖
                    saveSql = "insert into valueBtnConfig(roadID,btnID,btnName,btnText,btnPoint,btnRecivePoint,btnUnit)"
                        + "values(@roadID,@btnID,@btnName,"
                        + "@btnText,@btnPoint,@btnRecivePoint,"
                        + "@btnUnit)";
                }
                // Both statements use the same parameter names, so one parameter array serves
                // whichever SQL was chosen.
                SQLiteParameter[] parameters = new SQLiteParameter[] {
                    new SQLiteParameter("@roadID", valueBtnInfo.roadID + ""),
                    new SQLiteParameter("@btnID", valueBtnInfo.btnId + ""),
                    new SQLiteParameter("@btnName", valueBtnInfo.btnName + ""),
                    new SQLiteParameter("@btnText", valueBtnInfo.btnText + ""),
                    new SQLiteParameter("@btnPoint", valueBtnInfo.btnPoint + ""),
                    new SQLiteParameter("@btnRecivePoint", valueBtnInfo.btnRecivePoint + ""),
                    new SQLiteParameter("@btnUnit", valueBtnInfo.btnUnit + "") };
                // True when at least one row was updated or inserted.
                if (DBHelper.ExecuteNonQuery(saveSql, parameters) > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {

                throw;
            }
        }
        //删除值配置
        public void deleteValueBtnInfoByRoadID(string roadID)
        {
            try
            {
                string Sqlstr = "delete from valueBtnConfig where roadID=@roadID";
                // Removes all value-button rows of one road, the same statement deleteInfoByRoadID
                // runs as its last step.
                DBHelper.ExecuteNonQuery(Sqlstr, new SQLiteParameter[] { new SQLiteParameter("@roadID", roadID + "") });//删除信号灯信息

            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// 获取实地
        /// </summary>
        /// <param name="PointYPE">闪灯类型</param>
        public void btnCmdGet(DataTable dt, string btnName, string btnCheckCodeF, string  btnCheckCodeS, string PointYPE, out string Upaddress, out int AdressSpec, out int PointType)
        {
            #region  实地
            // The outputs are set before the row check, so an empty table returns "", 0 and 0.
            Upaddress = "";
            AdressSpec = 0;
            PointType = 0;
            if (dt.Rows .Count >0)
            {
                try
                {
                    ///取指令地址内容部分
                    var BtnCheckCodeFs = dt.Select(string.Format("btnName='{0}'", btnName)).Select(t => t.Field<string>(btnCheckCodeF)).ToList();
                    //取特殊设备值
                    var BtnCheckCodeSs = dt.Select(string.Format("btnName='{0}'", btnName)).Select(t => t.Field<string>(btnCheckCodeS)).ToList();
                    //闪灯判断
                    var BtnYPEs = dt.Select(string.Format("btnName='{0}'", btnName)).Select(t => t.Field<string>(PointYPE)).ToList();
                    // The caller passes the column names. The first row whose btnName matches
                    // supplies the address text and two integers. For example, a matching row with
                    // "0102", "3" and "1" gives Upaddress "0102", AdressSpec 3 and PointType 1.
                    Upaddress = BtnCheckCodeFs[0];
                    AdressSpec = int.Parse(BtnCheckCodeSs[0]);
                    PointType = int.Parse(BtnYPEs[0]);
                }
                catch (Exception)
                {

                    // No match (index out of range), a non-numeric value, a missing column or a
                    // non-string column all end here, and all three outputs are reset together.
                    Upaddress = "";
                    AdressSpec = 0;
                    PointType = 0;
                }

                #endregion
            }
        }
        /// <summary>
        /// 获取虚点
        /// </summary>
        public void btnCmdGet(DataTable dt, string btnName, string btnCheckCodeF, string btnCheckCodeS,  out string Upaddress, out int AdressSpec)
        {
            #region  实地
            // Same lookup as the overload above, but without the type column.
            Upaddress = "";
            AdressSpec = 0;
            if (dt.Rows.Count > 0)
            {
                try
                {
                    ///取指令地址内容部分
                    var BtnCheckCodeFs = dt.Select(string.Format("btnName='{0}'", btnName)).Select(t => t.Field<string>(btnCheckCodeF)).ToList();
                    //取特殊设备值
                    var BtnCheckCodeSs = dt.Select(string.Format("btnName='{0}'", btnName)).Select(t => t.Field<string>(btnCheckCodeS)).ToList();
                    
                    Upaddress = BtnCheckCodeFs[0];
                    // If either read fails, both outputs go back to "" and 0.
                    AdressSpec = int.Parse(BtnCheckCodeSs[0]);
                    
                }
                catch (Exception)
                {

                    Upaddress = "";
                    AdressSpec = 0;
                    
                }

                #endregion
            }
        }
        /// <summary>
        /// 通过passageCode得到Btn
        /// </summary>
        public void btnCmdGet(DataTable dt, string PointName, string columnName,  out string Btn)
        {
            #region  取值
            // This overload matches on btnTextIndex rather than btnName and returns one column of
            // the first matching row.
            Btn = "";
            if (dt.Rows.Count > 0)
            {
                try
                {
                    ///取指令地址内容部分
                    var BtnCheckCodeFs = dt.Select(string.Format("btnTextIndex='{0}'", PointName )).Select(t => t.Field<string>(columnName)).ToList();

                    // A lookup with no match throws on index 0, which leaves Btn as "".
                    Btn = BtnCheckCodeFs[0];

                }
                catch (Exception)
                {

                    Btn = "";

                }

                #endregion
            }
        }
        /// <summary>
        /// 通过passageCode得到btnName
        /// </summary>
        public void  btnGetBtnName(DataTable dt, string btnCode, out string BtnName, out string PointSpec)
        {
            #region  取值
            // Both outputs stay empty for an empty table.
            BtnName = "";
            PointSpec = "";
            if (dt.Rows.Count > 0)
            {
                try
                {
                    ///取指令地址内容部分
                    var btnPointspecs = dt.Select(string.Format("btnTextIndex='{0}'", btnCode)).Select(t => t.Field<string>("btnPointspec")).ToList();

                    // Both values come from the first row whose btnTextIndex equals btnCode.
                    var btnNames = dt.Select(string.Format("btnTextIndex='{0}'", btnCode)).Select(t => t.Field<string>("btnName")).ToList();

                    // If either list is empty, both outputs are reset to "" by the catch.
                    BtnName = btnNames[0];

                    PointSpec = btnPointspecs[0];
                }
                catch (Exception)
                {

                    BtnName = "";
                    PointSpec = "";
                }

                #endregion
            }
        }
    }
}

/*
 * Stores and edits PLC point definitions in the PlcPoint table of a SQLite file beside the running
 * assembly. CheckPoint reads a form's controls by their Name into this object's properties.
 * InsertPoint then writes those properties as one row, so CheckPoint has to succeed first or stale
 * or null values are saved. The FindPoint overloads query the table and bind the result to a
 * DataGridView. PointToUi and PointToTestPointUi copy a chosen grid row back into form controls by
 * cell position, which relies on FindPoint's column order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;


namespace AutoControl
{
    class PlcPointHelper
    {
        /// <summary>
        /// Every query and command in the class goes through this single helper.
        /// </summary>
        SQLiteDBHelper DBHelper;

        //点位类型
        public string PointType { get; set; }
        //点位名称
        public string PointName { get; set; }
        //地址
        public string PointAddress { get; set; }
        //只读
        public string isRead { get; set; }
        //只写
        public string isWrite { get; set; }
        //数据类型
        public string DataSpe { get; set; }
        //描述
        private string Des { get; set; }
        private string LaneId { get; set; }

        Assembly InstallPath = System.Reflection.Assembly.GetExecutingAssembly();
        string SqlCon = string.Empty;
        public PlcPointHelper()
        {
            // The path is the running assembly's folder plus RemoteDb.db3, so it follows the
            // install location rather than the working directory.
            SqlCon = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InstallPath.Location), "RemoteDb.db3");
            DBHelper = new SQLiteDBHelper(SqlCon);
        }

        /// <summary>
        /// 按名称查找点位
        /// </summary>
        public DataTable FindPoint(string PointName)
        {
            // The aliases become the grid column headers. Ordering by id desc lists the newest row
            // first, and a name stored more than once returns every match.
            string sql = "select ID, PointType as 点位类型, PointName as 点位名称,PointAddress as 点位地址,isRead as 只读,isWrite as 写入,dataSpe as 数据类型,des as  描述 from PlcPoint where PointName=@PointName order by id desc";
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@PointName", PointName) };
            return DBHelper.ExecuteDataTable(sql, parameters);
        }



        /// <summary>
        /// 检查界面中的点位是否完整
        /// </summary>
        public bool CheckPoint(List<Control> Lcontrol)
        {
            try
            {
                // Any recognised control left empty makes flag false. Controls with other names
                // are ignored.
                bool flag = true;
                // An empty list returns false. Checking carries on after a failed control, so
                // later valid controls still copy their values into the properties.
                if (Lcontrol.Count > 0)
                {
                    for (int i = 0; i < Lcontrol.Count; i++)
                    {
                        switch (Lcontrol[i].Name)
                        {
                            case "cb_pointtype":
                                ComboBox pointtype = (ComboBox)Lcontrol[i];
                                // The single | evaluates both sides, so SelectedValue is read even
                                // when Text is empty; a null SelectedValue throws and the outer
                                // catch returns false. A SelectedValue of "0" counts as nothing
                                // chosen.
                                if (pointtype.Text.Equals("") | pointtype.SelectedValue.Equals("0"))
                                {
                                    flag = false;
                                }
                                else
                                {
                                    // The selected value, not the displayed text, is kept, and
                                    // InsertPoint writes it to the pointtype column.
                                    PointType = pointtype.SelectedValue.ToString();
                                }
                                break;
                            case "cb_pointName":
                                ComboBox pointName = (ComboBox)Lcontrol[i];
                                if (pointName.Text.Equals("") | pointName.SelectedValue.Equals("0"))
                                {
                                    flag = false;
                                }
                                else
                                {
                                    PointName = pointName.SelectedValue.ToString();
                                }
                                break;
                            case "txt_pointAddress":
                                if (Lcontrol[i].Text.Equals(""))
                                {
                                    flag = false;
                                }
                                else
                                {
                                    PointAddress = Lcontrol[i].Text;
                                }
                                break;
                            case "cb_pointPro":
                                ComboBox pointPro = (ComboBox)Lcontrol[i];
                                if (pointPro.Text.Equals("") | pointPro.SelectedValue.Equals("0"))
                                {
                                    flag = false;
                                }
                                else
                                {
                                    // Only "isWrite" and "isRead" set the pair, and either way
                                    // exactly one flag becomes "1". Any other value passes the
                                    // check but leaves both properties as an earlier call left
                                    // them.
                                    if(pointPro.SelectedValue.ToString().Equals("isWrite"))
                                    {
                                        isWrite = "1";
                                        isRead = "0";
                                    }
                                    if (pointPro.SelectedValue.ToString().Equals("isRead"))
                                    {
                                        isWrite = "0";
                                        isRead = "1";
                                    }
                                }
                                break;
                            case "cb_pointSpec":
                                ComboBox pointSpec = (ComboBox)Lcontrol[i];
                                if (pointSpec.Text.Equals("") | pointSpec.SelectedValue.Equals("0"))
                                {
                                    flag = false;
                                }
                                else
                                {
                                    // "boolea" is stored as "1" and "dfloat" as "2". FindPoint
                                    // filters on the same codes and PointToUi maps them back. Any
                                    // other value keeps the previous DataSpe.
                                    if (pointSpec.SelectedValue.Equals("boolea"))
                                    { DataSpe = "1"; }
                                    if (pointSpec.SelectedValue.Equals("dfloat"))
                                    { DataSpe = "2"; }
                                }
                                break;
                            case "tb_info":
                                if (Lcontrol[i].Text.Equals(""))
                                {
                                    flag = false;
                                }
                                else
                                {
                                    Des = Lcontrol[i].Text;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    // Properties set before a false result stay set, so callers should insert only
                    // after a true result.
                    return flag;
                }
                else
                {
                    return flag = false;
                }
            }
            catch (Exception) { return false; }
        }



        /// <summary>
        /// 根据界面中选中的项目查询点位
        /// </summary>
        public void FindPoint(List<Control> Lcontrol, DataGridView dv)
        {
            // Starting with 1=1 lets each filter be appended as "and ..." without tracking whether
            // it is the first.
            string sql = "select ID,pointtype as 点位类型,PointName as 点位名称,PointAddress as 点位地址,isRead as 只读,isWrite as 写入,dataSpe as 数据类型,des as  描述  from PlcPoint  where 1=1  ";
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // With an empty list no query runs and the grid keeps its current data.
            if (Lcontrol.Count > 0)
            {
                for (int i = 0; i < Lcontrol.Count; i++)
                {
                    switch (Lcontrol[i].Name)
                    {
                        case "cb_pointtype":
                            ComboBox pointtype = (ComboBox)Lcontrol[i];
                            // Unlike CheckPoint, || skips SelectedValue when Text is empty, and an
                            // unset control simply adds no filter. Example: type "FL" with every
                            // other control empty runs "... where 1=1 and pointtype = @pointtype"
                            // with @pointtype set to "FL".
                            if (pointtype.Text.Equals("") || pointtype.SelectedValue.Equals("0"))
                            { }
                            else
                            { 
                                sql += " and pointtype = @pointtype   "; 
                                parameters.Add(new SQLiteParameter("@pointtype", pointtype.SelectedValue.ToString()));
                            }
                            break;
                        case "cb_pointName":
                            ComboBox pointName = (ComboBox)Lcontrol[i];
                            if (pointName.Text.Equals("") || pointName.SelectedValue.Equals("0"))
                            { }
                            else
                            {
                                sql += " and PointName = @PointName   ";
                                parameters.Add(new SQLiteParameter("@PointName", pointName.SelectedValue.ToString()));
                            }
                            break;
                        case "txt_pointAddress":
                            if (Lcontrol[i].Text.Equals(""))
                            { }
                            else 
                            {
                                sql += "and PointAddress = @PointAddress ";
                                parameters.Add(new SQLiteParameter("@PointAddress", Lcontrol[i].Text));
                            }
                            break;
                        case "cb_pointPro":
                            ComboBox pointPro = (ComboBox)Lcontrol[i];
                            if (pointPro.Text.Equals("") || pointPro.SelectedValue.Equals("0"))
                            { }
                            else
                            {
                                // The read/write and data-type filters put fixed codes straight
                                // into the SQL text, so they add no parameters. The codes match
                                // those CheckPoint stores.
                                if (pointPro.SelectedValue.ToString().Equals("isWrite"))
                                {
                                    sql += "and isWrite = '1'";
                                }
                                if (pointPro.SelectedValue.ToString().Equals("isRead"))
                                {
                                    sql += "and isRead = '1'";
                                }
                            }
                            break;
                        case "cb_pointSpec":
                            ComboBox pointSpec = (ComboBox)Lcontrol[i];
                            if (pointSpec.Text.Equals("") || pointSpec.SelectedValue.Equals("0"))
                            { }
                            else
                            {
                                if (pointSpec.SelectedValue.Equals("boolea"))
                                { sql += "and dataSpe = '1'"; }
                                if (pointSpec.SelectedValue.Equals("dfloat"))
                                { sql += "and dataSpe = '2'"; }
                            }
                            break;
                        case "tb_info":
                            if (Lcontrol[i].Text.Equals(""))
                            { }
                            else
                            {
                                sql += "and Des = @Des ";
                                parameters.Add(new SQLiteParameter("@Des", Lcontrol[i].Text));
                            }
                            break;
                        default:
                            break;
                    }
                }
                
                DataTable dt = DBHelper.ExecuteDataTable(sql, parameters.ToArray());
                // No matching rows clears the grid by setting DataSource to null instead of
                // binding an empty table.
                if (dt.Rows.Count > 0)
                {
                    // Binding this result puts ID, type, name, address, read flag, write flag,
                    // data type and description in cells 0 to 7, the positions PointToUi reads.
                    dv.DataSource = dt;
                }
                else
                {
                    dv.DataSource = null;
                }
                sql = "";
            }
        }
        public void FindPoint(DataGridView dv)
        {
            // Unfiltered listing of every point, newest first; null is passed because the query
            // has no parameters.
            string sql = "select ID,pointtype as 点位类型,PointName as 点位名称,PointAddress as 点位地址,isRead as 只读,isWrite as 写入,dataSpe as 数据类型,des as  描述 from PlcPoint   order by id desc";
            DataTable dt = DBHelper.ExecuteDataTable(sql, null);
            if (dt.Rows.Count > 0)
            {
                dv.DataSource = dt;
            }
            else
            {
                dv.DataSource = null;
            }
        }


        /// <summary>
        /// 插入一行点位
        /// </summary>
        public bool InsertPoint(string stoneid)
        {
            try
            {
                // Values come from the last CheckPoint call, and stoneid is saved in the laneid
                // column.
                string sql = "insert into PlcPoint(pointtype,PointName,PointAddress,isRead,isWrite,dataSpe,des,laneid)values(@pointtype,@PointName,@PointAddress,@isRead,@isWrite,@dataSpe,@des,@laneid)";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@pointtype", PointType),
                    new SQLiteParameter("@PointName", PointName),
                    new SQLiteParameter("@PointAddress", PointAddress),
                    new SQLiteParameter("@isRead", isRead),
                    new SQLiteParameter("@isWrite", isWrite),
                    new SQLiteParameter("@dataSpe", DataSpe),
                    new SQLiteParameter("@des", Des),
                    new SQLiteParameter("@laneid", stoneid)
                };
                int count = DBHelper.ExecuteNonQuery(sql, parameters);
                // True when at least one row was inserted; a database exception is caught and
                // returns false.
                if (count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            { return false; }
        }


        /// <summary>
        /// 删除一行点位
        /// </summary>
        public bool DelPoint(int id)
        {
            try
            {
                // True only when a row with that id existed and was removed; no match or an
                // exception returns false.
                string sql = "delete from PlcPoint where id='" + id.ToString()+ "' ";
                int count = DBHelper.ExecuteNonQuery(sql, null);
                if (count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            { return false; }
        }


        /// <summary>
        /// 将datagridview数据源中的内容显示到配置窗口上
        /// </summary>
        public void PointToUi(DataGridView dv, List<Control> Lcontrol,int erow)
        {
            try
            {
                // The whole table is loaded only to confirm that the row's name exists before
                // selecting it in the name combo. With an empty table no control changes.
                string sql = "select ID,pointtype,PointName,PointAddress,isRead,isWrite,dataSpe,des from PlcPoint where 1=1";
                DataTable dt = DBHelper.ExecuteDataTable(sql, null);
                if (dt.Rows.Count > 0)
                {
                    if (Lcontrol.Count > 0)
                    {
                        for (int i = 0; i < Lcontrol.Count; i++)
                        {
                            switch (Lcontrol[i].Name)
                            {
                                case "tb_pointid":
                                    // Cells are read by position, so the grid must be bound with
                                    // FindPoint's column order. An erow out of range throws, and
                                    // the catch leaves already-filled controls as they are.
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[0].Value.ToString();
                                    break;
                                case "cb_pointtype":
                                    ComboBox pointtype = (ComboBox)Lcontrol[i];
                                    // Only FL and BL are mapped; any other type leaves the combo
                                    // unchanged.
                                    if (dv.Rows[erow].Cells[1].Value.ToString().Equals("FL"))
                                    {
                                        pointtype.SelectedValue = "FL";
                                    }
                                    if (dv.Rows[erow].Cells[1].Value.ToString().Equals("BL"))
                                    {
                                        pointtype.SelectedValue = "BL";
                                    }
                                    break;

                                case "cb_pointName":
                                    ComboBox pointName = (ComboBox)Lcontrol[i];

                                    for (int j = 0; j < dt.Rows.Count; j++)
                                    {
                                        // The name is selected only if some PlcPoint row holds it.
                                        // A name stored twice just sets the same value again.
                                        if (dt.Rows[j]["PointName"].Equals(dv.Rows[erow].Cells[2].Value.ToString()))
                                        {
                                            pointName.SelectedValue = dv.Rows[erow].Cells[2].Value.ToString();
                                        }
                                    }
                                    break;
                                case "txt_pointAddress":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[3].Value.ToString();
                                    break;
                                case "cb_pointPro":
                                    ComboBox pointPro = (ComboBox)Lcontrol[i];
                                    // The checks run in order, so a row with both flags "1" ends
                                    // on "isWrite". A row with neither leaves the combo unchanged.
                                    if (dv.Rows[erow].Cells[4].Value.ToString().Equals("1"))
                                    {
                                        pointPro.SelectedValue = "isRead";
                                    }
                                    if (dv.Rows[erow].Cells[5].Value.ToString().Equals("1"))
                                    {
                                        pointPro.SelectedValue = "isWrite";
                                    }
                                    break;
                                case "cb_pointSpec":
                                    ComboBox pointSpec = (ComboBox)Lcontrol[i];
                                    // This reverses CheckPoint's coding: "1" selects "boolea" and
                                    // "2" selects "dfloat".
                                    if (dv.Rows[erow].Cells[6].Value.ToString().Equals("1"))
                                    {
                                        pointSpec.SelectedValue = "boolea";
                                    }
                                    if (dv.Rows[erow].Cells[6].Value.ToString().Equals("2"))
                                    {
                                        pointSpec.SelectedValue = "dfloat";
                                    }
                                    break;
                                case "tb_info":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[7].Value.ToString();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    { }
                }
            }
            catch (Exception){}
        }

        /// <summary>
        /// Same row-to-control copy as PointToUi, but onto the test form's control names. There,
        /// cb_testPointSpec takes the read/write value and cb_testDataSpec takes the data type.
        /// </summary>
        public void PointToTestPointUi(DataGridView dv, List<Control> Lcontrol, int erow)
        {
            try
            {
                // Only the PointName column of this result is used, for the same existence check
                // as in PointToUi.
                string sql = "select ID,pointtype,PointName,PointAddress,isRead,isWrite,dataSpe,des,pointtype from PlcPoint where 1=1";
                DataTable dt = DBHelper.ExecuteDataTable(sql, null);
                if (dt.Rows.Count > 0)
                {
                    if (Lcontrol.Count > 0)
                    {
                        for (int i = 0; i < Lcontrol.Count; i++)
                        {
                            switch (Lcontrol[i].Name)
                            {
                                case "tb_pointid":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[0].Value.ToString();
                                    break;
                                case "cb_testPointtype":
                                    ComboBox pointtype = (ComboBox)Lcontrol[i];
                                    if (dv.Rows[erow].Cells[1].Value.ToString().Equals("FL"))
                                    {
                                        pointtype.SelectedValue = "FL";
                                    }
                                    if (dv.Rows[erow].Cells[1].Value.ToString().Equals("BL"))
                                    {
                                        pointtype.SelectedValue = "BL";
                                    }
                                    break;

                                case "cb_testPointName":
                                    ComboBox pointName = (ComboBox)Lcontrol[i];

                                    for (int j = 0; j < dt.Rows.Count; j++)
                                    {
                                        if (dt.Rows[j]["PointName"].Equals(dv.Rows[erow].Cells[2].Value.ToString()))
                                        {
                                            pointName.SelectedValue = dv.Rows[erow].Cells[2].Value.ToString();
                                        }
                                    }
                                    break;
                                case "tb_testPointaddress":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[3].Value.ToString();
                                    break;
                                case "cb_testPointSpec":
                                    ComboBox pointPro = (ComboBox)Lcontrol[i];
                                    if (dv.Rows[erow].Cells[4].Value.ToString().Equals("1"))
                                    {
                                        pointPro.SelectedValue = "isRead";
                                    }
                                    if (dv.Rows[erow].Cells[5].Value.ToString().Equals("1"))
                                    {
                                        pointPro.SelectedValue = "isWrite";
                                    }
                                    break;
                                case "cb_testDataSpec":
                                    ComboBox pointSpec = (ComboBox)Lcontrol[i];
                                    if (dv.Rows[erow].Cells[6].Value.ToString().Equals("1"))
                                    {
                                        pointSpec.SelectedValue = "boolea";
                                    }
                                    if (dv.Rows[erow].Cells[6].Value.ToString().Equals("2"))
                                    {
                                        pointSpec.SelectedValue = "dfloat";
                                    }
                                    break;
                                case "tb_info":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[7].Value.ToString();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    { }
                }
            }
            catch (Exception) { }
        }
    }
}

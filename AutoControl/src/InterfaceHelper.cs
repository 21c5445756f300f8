/*
 * Keeps the list of configured interfaces and their parameters in a SQLite file, RemoteDb.db3,
 * next to the running assembly, and moves that data between the database and WinForms controls.
 * One instance serves both as data access object and as form record: CheckInterface copies
 * validated control values into its properties, UpdateInterface writes those properties, and
 * interfaceToUi copies a selected grid row back into the controls. LoadInterFaceData fills the
 * type combo with a blank first item whose value is 0, which CheckInterface treats as no
 * selection. Exceptions are caught in each public method apart from the constructor, so failures
 * show only as false, an unbound grid or no change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Reflection;
using System.Windows.Forms;

namespace AutoControl
{
    public class InterfaceHelper
    {

        /// <summary>
        /// Several methods replace this with a fresh helper on the same file; GetInterface,
        /// interfaceToUi and the combo loading use whichever instance is current.
        /// </summary>
        private SQLiteDBHelper DBHelper;
        /// <summary>
        /// Holds the last GetInterface result, which stays bound to the grid.
        /// </summary>
        private DataTable ds;

        /// <summary>
        /// 接口信息
        /// </summary>
        public int InterfaceId { get; set; }
        /// <summary>
        /// Filled by CheckInterface from the form and written by InsertInterface and
        /// UpdateInterface, which store a null value as an empty string.
        /// </summary>
        public string InterfaceName { get; set; }
        /// <summary>
        /// The combo's selected value as text, taken from the ID column of Baseinterface.
        /// </summary>
        public string interfaceNameId { get; set; }
        public string InterfaceAddress { get; set; }
        public string InterfaceSpec { get; set; }
        public string InterfaceNum { get; set; }
        /// <summary>
        /// 接口参数信息
        /// </summary>
        public int InterfaceArgmentId { get; set; }
        public string InterfaceArgMentName { get; set; }
        public string InterfaceArgment { get; set; }
        public string InterfaceArgmentValue { get; set; }
        /// <summary>
        /// 获取当前程序端路径
        /// </summary>
        Assembly InstallPath = Assembly.GetExecutingAssembly();

        string SqlCon = string.Empty;
        public InterfaceHelper()
        {
            // The database path is fixed to the folder of the executing assembly, not the current
            // working directory.
            SqlCon = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InstallPath.Location), "RemoteDb.db3");
            DBHelper = new SQLiteDBHelper(SqlCon);
        }

        /// <summary>
        /// 查询接口
        /// </summary>
        public void GetInterface(DataGridView dv)
        {
            try
            {
                // select * binds every column under its database name, unlike the aliased headers
                // of FindInterface.
                string str = "select * from  interface ";
                ds = DBHelper.ExecuteDataTable(str, null);
                // With no rows the grid is unbound rather than shown empty; an exception leaves
                // the earlier binding in place.
                if (ds.Rows.Count > 0)
                {
                    dv.DataSource = ds;
                }
                else
                {
                    dv.DataSource = null;
                }
            }
            catch (Exception Exp)
            {
            }

        }
        /// <summary>
        /// 搜索接口
        /// </summary>
        public void FindInterface(DataGridView dv)
        {
            try
            {
                // The aliases become the grid headers, and their order sets the cell indexes that
                // interfaceToUi reads: 0 ID, 1 name, 2 address, 3 method, 4 parameter count. where
                // 1=1 applies no filter.
                string str = "select interfaceid as ID,interfacename as 接口名称,interfaceaddress as 接口地址,interfacespec as 接口方式,interfacenumber as 参数数量 from interface where 1=1 ";
                DBHelper = new SQLiteDBHelper(SqlCon);
                DataTable dt = DBHelper.ExecuteDataTable(str, null);
                if (dt.Rows.Count > 0)
                {
                    dv.DataSource = dt;
                }
                else
                {
                    dv.DataSource = null;
                }
            }
            catch (Exception Exp)
            {
                dv.DataSource = null;
            }

        }
        /// <summary>
        /// 查询接口参数信息
        /// </summary>
        public void FindInterfaceargMent(int interfaceid, DataGridView dv)
        {
            try
            {
                // Lists the parameters of one interface; the id is written into the SQL text
                // inside quotes.
                string str = "select interfaceargmentid as ID,interfaceargmentname as 参数名,interfaceArgment as 参数,interfaceargmentvalue as 值 from interfaceargment where interfaceid='" + interfaceid + "'";
                DBHelper = new SQLiteDBHelper(SqlCon);
                DataTable dt = DBHelper.ExecuteDataTable(str, null);
                if (dt.Rows.Count > 0)
                {
                    dv.DataSource = dt;
                }
                else
                {
                    dv.DataSource = null;
                }
            }
            catch (Exception Exp)
            {
                dv.DataSource = null;
            }

        }
        /// <summary>
        /// 查询接口下拉选类型
        /// </summary>
        public bool LoadInterFaceData(ComboBox cb)
        {
            try
            {
                // Returns true whether or not the load worked.
                string str = "select ID,interfaceName from  Baseinterface";
                // The lower-case "id" still finds the selected ID column when the blank row is
                // set, because DataTable column lookup falls back to a case-insensitive match.
                DevicesDataTable(str, cb, "interfaceName", "id");
            }
            catch (Exception Exp)
            {

            }
            return true;
        }


        /// <summary>
        /// Binds only when the query returns rows; an empty result leaves the combo as it was, and
        /// exceptions pass to the caller.
        /// </summary>
        private void DevicesDataTable(string sqlstr, ComboBox cb, string DisplayText, string DisplayValue)
        {
            DataTable dt = DBHelper.ExecuteDataTable(sqlstr, null);
            if (dt.Rows.Count > 0)
            {
                // A blank item with value 0 goes first so that the combo can show no selection;
                // CheckInterface rejects the value 0.
                DataRow dr = dt.NewRow();
                dr[DisplayText] = "";
                dr[DisplayValue] = 0;
                dt.Rows.InsertAt(dr, 0);
                cb.DisplayMember = DisplayText;
                cb.ValueMember = DisplayValue;
                cb.DataSource = dt;
            }
        }
        /// <summary>
        /// 插入接口基础信息
        /// </summary>
        /// <returns></returns>/// <param name="iface"></param>
        public bool InsertInterface(InterfaceHelper iface)
        {
            try
            {
                // Parameterized insert from the properties of the instance passed in, not this
                // one; interfaceid is not among the columns written.
                string sqlstr = "insert into interface(interfaceName,interfaceNameid,interfaceAddress,interfaceSpec,interfaceNumber)values(@interfaceName,@interfaceNameid,@interfaceAddress,@interfaceSpec,@interfaceNumber)";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@interfaceName", iface.InterfaceName ?? ""),
                    new SQLiteParameter("@interfaceNameid", iface.interfaceNameId ?? ""),
                    new SQLiteParameter("@interfaceAddress", iface.InterfaceAddress ?? ""),
                    new SQLiteParameter("@interfaceSpec", iface.InterfaceSpec ?? ""),
                    new SQLiteParameter("@interfaceNumber", iface.InterfaceNum ?? "")
                };
                int i = DBHelper.ExecuteNonQuery(sqlstr, parameters);
                // true only when a row was inserted.
                if (i > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception Exp)
            {
                return false;
            }

        }
        /// <summary>
        /// 核对接口信息是否填写正确
        /// </summary>
        /// <returns></returns>
        public bool CheckInterface(List<Control> Lcontrol)
        {
            try
            {
                // A blank type, an empty address or a zero count makes the result false.
                bool Result = true;
                // An empty control list is invalid. Otherwise every control is visited even after
                // a failure, so properties for the valid fields are still set while the result
                // stays false; a control missing from the list is neither checked nor failed.
                if (Lcontrol.Count > 0)
                {

                    for (int i = 0; i < Lcontrol.Count; i++)
                    {

                        switch (Lcontrol[i].Name)
                        {
                            //接口类型
                            case "cb_interfaceType":
                                ComboBox cb = (ComboBox)Lcontrol[i];
                                //如果选中，则返回选中项的文本 
                                if (cb.Text != "" && !cb.SelectedValue.ToString().Equals("0"))
                                {
                                    InterfaceName = cb.Text.ToString();
                                    interfaceNameId = cb.SelectedValue.ToString();
                                }
                                else
                                {
                                    Result = false;
                                }
                                break;
                            //接口地址
                            case "tb_address":
                                if (Lcontrol[i].Text.Equals(""))
                                {
                                    Result = false;
                                }
                                else
                                {
                                    InterfaceAddress = Lcontrol[i].Text;
                                }
                                break;
                            // rd_get starts checked and shares the page with rd_post, so one of
                            // the two is always checked.
                            //接口方式Get
                            case "rd_get":
                                // If neither radio is checked, InterfaceSpec keeps whatever value
                                // it already had.
                                RadioButton rb1 = (RadioButton)Lcontrol[i];
                                if (rb1.Checked)
                                {
                                    InterfaceSpec = rb1.Text;
                                }
                                break;
                            //接口方式Post
                            case "rd_post":
                                RadioButton rb2 = (RadioButton)Lcontrol[i];
                                if (rb2.Checked)
                                {
                                    InterfaceSpec = rb2.Text;
                                }
                                break;
                            case "num_csnum":
                                // Only the exact text "0" fails; any other text is stored as the
                                // parameter count.
                                if (Lcontrol[i].Text.Equals("0"))
                                {
                                    Result = false;
                                }
                                else
                                {
                                    InterfaceNum = Lcontrol[i].Text;
                                }
                                break;

                            default:
                                break;
                        }

                    }
                    return Result;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception EXp)
            {
                return false;
            }
        }
        /// <summary>
        /// 修改删除根据id
        /// </summary>
        /// <returns></returns>
        public bool DelInterface(int id)
        {
            try
            {
                // Deleting an id that does not exist affects no rows and returns false; the id
                // goes into the SQL text inside quotes.
                string str = "delete from interface where  interfaceid='" + id + "'";
                DBHelper = new SQLiteDBHelper(SqlCon);
                int i = DBHelper.ExecuteNonQuery(str, null);
                if (i > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception Exp)
            {
                return false;
            }

        }
        /// <summary>
        /// 修改接口
        /// </summary>
        /// <returns></returns>
        public bool UpdateInterface(int id)
        {
            try
            {
                // The select first confirms that the id exists, so a missing id returns false
                // without running the update.
                string str = "select * from interface where  interfaceid='" + id + "'";
                DBHelper = new SQLiteDBHelper(SqlCon);
                DataTable dt = DBHelper.ExecuteDataTable(str, null);
                if (dt.Rows.Count > 0)
                {
                    // Writes this instance's own properties, unlike InsertInterface, which takes
                    // another instance, and also sets stoneid to 1.
                    string strupdate = "update  interface set interfaceName=@interfaceName,interfaceNameid=@interfaceNameid,interfaceAddress=@interfaceAddress,interfaceSpec=@interfaceSpec,interfaceNumber=@interfaceNumber,stoneid=1 where interfaceid='" + id + "'";
                    SQLiteParameter[] parameters = new SQLiteParameter[]
                    {
                        new SQLiteParameter("@interfaceName", InterfaceName ?? ""),
                        new SQLiteParameter("@interfaceNameid", interfaceNameId ?? ""),
                        new SQLiteParameter("@interfaceAddress", InterfaceAddress ?? ""),
                        new SQLiteParameter("@interfaceSpec", InterfaceSpec ?? ""),
                        new SQLiteParameter("@interfaceNumber", InterfaceNum ?? "")
                    };
                    int iupdate = DBHelper.ExecuteNonQuery(strupdate, parameters);
                    if (iupdate > 0)
                    {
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
            catch (Exception Exp)
            {
                return false;
            }
        }

        /// <summary>
        /// 接口保存到控件
        /// </summary>
        /// <param name="dv"></param>
        /// <param name="Lcontrol"></param>
        /// <param name="erow"></param>
        public void interfaceToUi(DataGridView dv, List<Control> Lcontrol, int erow)
        {
            try
            {
                // The same aliased query as FindInterface plus the interface id column, used to
                // map the grid row's name back to a combo value.
                string str = "select interfaceid as ID,interfacename as 接口名称,interfacenameid as 接口id,interfaceaddress as 接口地址,interfacespec as 接口方式,interfacenumber as 参数数量 from interface where 1=1 ";
                DataTable dt = DBHelper.ExecuteDataTable(str, null);
                if (dt.Rows.Count > 0)
                {
                    if (Lcontrol.Count > 0)
                    {
                        for (int i = 0; i < Lcontrol.Count; i++)
                        {

                            switch (Lcontrol[i].Name)
                            {
                                case "cb_interfaceType":
                                    ComboBox cb = (ComboBox)Lcontrol[i];

                                    for (int row = 0; row < dt.Rows.Count; row++)
                                    {
                                        // Each row whose name equals grid cell 1 sets the combo
                                        // value, so with duplicate names the last match wins.
                                        if (dt.Rows[row]["接口名称"].Equals(dv.Rows[erow].Cells[1].Value.ToString()))
                                        {
                                            cb.SelectedValue = dt.Rows[row]["接口id"];
                                        }
                                    }

                                    break;

                                //接口地址
                                case "tb_address":
                                    // Cells 2, 3 and 4 hold the address, method and count in the
                                    // column order of FindInterface; erow must be a valid row
                                    // index, or the whole copy stops in the catch.
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[2].Value.ToString();

                                    break;
                                //接口方式Get
                                case "rd_get":
                                    RadioButton rb1 = (RadioButton)Lcontrol[i];
                                    if (dv.Rows[erow].Cells[3].Value.ToString().Equals("Get"))
                                    {
                                        // Checking one radio clears the other in the same
                                        // container, so only the matching one has to be set; a
                                        // value that is neither Get nor Post leaves both as they
                                        // were.
                                        rb1.Checked = true;
                                    }
                                    break;
                                //接口方式Post
                                case "rd_post":
                                    RadioButton rb2 = (RadioButton)Lcontrol[i];
                                    if (dv.Rows[erow].Cells[3].Value.ToString().Equals("Post"))
                                    {
                                        rb2.Checked = true;
                                    }
                                    break;
                                case "num_csnum":
                                    NumericUpDown num = (NumericUpDown)Lcontrol[i];
                                    if (!dv.Rows[erow].Cells[0].Value.ToString().Equals(""))
                                    {
                                        // A count that is not an integer, or that falls outside
                                        // the control's range, throws, and the catch ends the
                                        // copy, so controls later in the list stay unchanged.
                                        num.Value = int.Parse(dv.Rows[erow].Cells[4].Value.ToString());
                                    }

                                    break;
                                default:
                                    break;
                            }

                        }
                    }
                    else
                    {
                    }
                }
            }
            catch (Exception Exp)
            {

            }


        }
    }

}

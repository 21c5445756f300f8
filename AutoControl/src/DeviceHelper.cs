/*
 * Bridges the device-configuration screens and a SQLite database. It fills combo boxes and grids
 * from the Basedevice, device, deviceProperties and BasedeviceProperties tables, and writes device
 * and property rows back. The public string properties are a staging area: CheckDevices copies
 * form input into them and AddDevices inserts from them. Input controls are matched by their Name,
 * and the type combo uses a leading placeholder row with value "0" to mean no type chosen. Most
 * public methods catch every exception and report it only as false, or as an unchanged or cleared
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;



using System.Windows.Forms;

using System.Data;
using System.Data.SQLite;
using System.Reflection;

using S7.Net;




namespace AutoControl
{
    /// <summary>
    /// 和服设备操作
    /// </summary>
    public class DeviceHelper
    {
        public string Id { get; set; }
        public string hardType { get; set; }

        public string Ip { get; set; }
        public string Port { get; set; }
        public string bindPort { get; set; }

        public string laneId { get; set; }

        public string devicePro { get; set; }

        public string deviceValue { get; set; }

        /// <summary>
        /// Full path of RemoteDb.db3 beside the executing assembly; FindDevices(DataGridView) also
        /// uses it to build a fresh helper.
        /// </summary>
        private string SqlCon;
        private SQLiteDBHelper DBHelper;

      


        private System.Reflection.Assembly InstallPath = System.Reflection.Assembly.GetExecutingAssembly();
        public DeviceHelper()
        {
            // The database must sit in the same folder as the assembly.
            SqlCon = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InstallPath.Location), "RemoteDb.db3");

            // This one helper serves every method. FindDevices(DataGridView) is the exception: it
            // replaces the field with a new helper for the same file.
            DBHelper = new SQLiteDBHelper(SqlCon);

        }

        // 设备类型选择框显示

       public bool LoadHardWareData(ComboBox cb)
        {
            try
            {
                // hardtype supplies the text the user sees. hardcode supplies the value that
                // CheckDevices stages as hardType and AddDevices stores as device.type.
                string sqlstr = "select hardtype,hardcode from  Basedevice";

                DevicesDataTable(sqlstr, cb, "hardType", "hardCode");
            }
            catch (Exception ex)
            {

            }
            
            // Always reports true, even when the query throws and the combo box is left unfilled.
            return true;
        }

       private   void DevicesDataTable(string sqlstr,ComboBox cb,string  DisplayText,string  DisplayValue)
        {
            DataTable dataTable = DBHelper.ExecuteDataTable(sqlstr, null);

            // An empty result leaves the combo box unbound and without the placeholder row.
            if (dataTable.Rows.Count > 0)
            {
                // The placeholder row has text " " and value "0" and is inserted at index 0. The
                // cb_devices branches in FindDevices, ClearControl and CheckDevices compare
                // against exactly these two values.
                DataRow dr_first = dataTable.NewRow();
                dr_first[DisplayText ] = " ";
                dr_first[DisplayValue] = "0";
                dataTable.Rows.InsertAt(dr_first, 0);
            

                cb.DisplayMember = DisplayText;
                cb.ValueMember = DisplayValue;
                cb.DataSource = dataTable;

            }
        }




        ///根据查询条件查找数据集
        ///
        public bool FindDevices(DataGridView dv)// 用户绑定数据的DataGridView
        {
            try
            {
                // The aliases become the grid headers. The column order (id, type, ip, port,
                // bindPort) is what DeviceToUi relies on when it reads cells 0 to 4.
                string   sqlstr = "select id  as ID,type as 设备类型,ip as IP地址,Port as 端口号,bindPort as 本地端口 from device where 1=1 ";
                // Replaces the shared DBHelper field with a fresh instance for the same connection
                // path, so later calls of other methods use this one.
                DBHelper = new SQLiteDBHelper(SqlCon);

               
                DataTable dtResult = DBHelper.ExecuteDataTable(sqlstr, null);

                // Returns true only when at least one device row exists; an empty table or any
                // exception clears the grid and returns false.
                if (dtResult.Rows.Count > 0)
                {
                    dv.DataSource = dtResult;
                    return true;
                }
                else
                {
                    dv.DataSource = null;
                    return false;
                }
    
            }
            catch (Exception)
            {
                dv.DataSource = null;
                return false;
            }
        }


        public void FindDevices(DataGridView dv, List<Control> Lcontrol)// 用户绑定数据的DataGridView
        {
            try
            {
                // Conditions are appended in the order the controls appear in Lcontrol. " where
                // 1=1" lets each one begin with " and". For example, with only tb_devicePort "502"
                // and tb_localPort "9000" filled, the query ends "where 1=1 and port=@port and
                // bindport=@bindport".
                string sqlstr = "select ID as ID,type as 设备类型,ip as Ip地址,port as 端口号,bindport as 本地端口 from device where 1=1";//搜索数据库的语句
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();

                // With an empty control list the unfiltered query still runs, but the grid is not
                // cleared beforehand.
                if (Lcontrol.Count > 0)
                {
                    dv.DataSource = null;
                    for (int i = 0; i < Lcontrol.Count; i++)
                    {
                        switch (Lcontrol[i].Name)//判断输入数据条件
                        {

                            case "tb_deviceid":
                                // A device id entered here adds no condition, because the branch
                                // only tests for text.
                                if (!Lcontrol[i].Text.Equals(""))
                                {
                                }
                                break;
                            case "cb_devices":
                                ComboBox cb1 = (ComboBox)Lcontrol[i];
                                cb1.Update();
                                // | is the non-short-circuit OR, so SelectedValue is read even
                                // when Text already differs and must be non-null. The type filter
                                // is added unless the placeholder text " " is showing together
                                // with value "0".
                                if ((cb1.Text != " ") | (!(cb1.SelectedValue.Equals("0"))))
                                {
                                    sqlstr = sqlstr + " and type=@type";
                                    parameters.Add(new SQLiteParameter("@type", cb1.SelectedValue.ToString()));
                                }
                                break;
                            case "tb_deviceiP":
                                if (!Lcontrol[i].Text.Equals(""))
                                {
                                    sqlstr = sqlstr + " and ip=@ip";
                                    parameters.Add(new SQLiteParameter("@ip", Lcontrol[i].Text));
                                }
                                break;

                            case "tb_devicePort":
                                if (!Lcontrol[i].Text.Equals(""))
                                { sqlstr = sqlstr + " and port=@port";
                                    parameters.Add(new SQLiteParameter("@port", Lcontrol[i].Text));
                                }
                                break;
                            case "tb_localPort":
                                if (!Lcontrol[i].Text.Equals(""))
                                {
                                    sqlstr = sqlstr + " and bindport=@bindport";
                                    parameters.Add(new SQLiteParameter("@bindport", Lcontrol[i].Text));
                                }
                                break;            

                            default:
                                break;
                        }
                    }

                }

                // 搜索验证记录
                DataTable dtResult = DBHelper.ExecuteDataTable(sqlstr, parameters.ToArray());

                if (dtResult.Rows.Count > 0)
                {
                    dv.DataSource = dtResult;
                }
                else
                {
                    dv.DataSource = null;

                }
                sqlstr = "";
                // Inputs are cleared after every search that reaches this point, so repeating the
                // search without new input returns all devices.
                ClearControl(Lcontrol);

            }
            catch (Exception)
            {

            }
        }



        /// <summary>
        /// Puts each search input back to its empty state: text boxes to "" and the type combo to
        /// the placeholder value "0". The same | test as in FindDevices applies, so SelectedValue
        /// must be non-null here too.
        /// </summary>
        private void ClearControl(List<Control> Lcontrol)
        {
            if (Lcontrol.Count > 0)
            {
                for (int i = 0; i < Lcontrol.Count; i++)
                {
                    switch (Lcontrol[i].Name)
                    { 
                        case "tb_deviceid":
                              if (!Lcontrol[i].Text.Equals(""))
                              {
                                Lcontrol[i].Text = "";
                            }
                            break;
                        case "cb_devices":
                            ComboBox cb1 = (ComboBox)Lcontrol[i];
                            if ((cb1.Text != " ") | (!(cb1.SelectedValue.Equals("0"))))
                            {
                                cb1.SelectedValue = "0";
                            }
                            break;
                        case "tb_deviceiP":
                            if (!Lcontrol[i].Text.Equals(""))
                            {
                                Lcontrol[i].Text = "";
                                ;
                            }
                            break;

                        case "tb_devicePort":
                            if (!Lcontrol[i].Text.Equals(""))
                            {
                                Lcontrol[i].Text = "";
                                ;
                            }
                            break;
                        case "tb_localPort":
                            if (!Lcontrol[i].Text.Equals(""))
                            {
                                Lcontrol[i].Text = "";
                            }
                            break;                    
                            
                        default:
                            break;
                    }
                }

            }
        }

        ///增加数据
        public bool AddDevices( string  laneid)
        {
            try
            {
                // Inserts the staged hardType, Ip, Port and bindPort, normally filled by
                // CheckDevices. Null properties are written as empty strings, and no id column is
                // supplied.
                string strinsert = "insert into device(type,ip,port,bindPort)values(@type,@ip,@port,@bindPort)";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@type", this.hardType ?? ""),
                    new SQLiteParameter("@ip", this.Ip ?? ""),
                    new SQLiteParameter("@port", this.Port ?? ""),
                    new SQLiteParameter("@bindPort", this.bindPort ?? "")
                };
                
                int result = DBHelper.ExecuteNonQuery(strinsert, parameters);
                // Success means ExecuteNonQuery reported at least one affected row.
                if (result > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
              
                
            }
            catch (Exception)
            {
                return false;
                
            }
        }
            ///删除数据
            public bool DelDevices( string id)
        {
            try
            {
               
                // The device's type is read before the delete because the row, and its type with
                // it, is gone afterwards.
                string sql = "select type from device  where  id=@id ";
               
                DataTable  dt1 = DBHelper.ExecuteDataTable(sql, new SQLiteParameter[] { new SQLiteParameter("@id", id ?? "") });

                string strdel = "delete from device where id=@id ";//删除一条数据
                int result = DBHelper.ExecuteNonQuery(strdel, new SQLiteParameter[] { new SQLiteParameter("@id", id ?? "") });//是否已删除

                // Follow-up work runs only when the device row was actually removed; an unknown id
                // returns false without touching any properties.
                if (result > 0)
                {

                    string tp1 = "select * from basedevice  where  hardcode=@hardcode";
                    // dt1 came from the same id before the delete, and a row was deleted, so
                    // Rows[0] exists here.
                    DataTable dt3 = DBHelper.ExecuteDataTable(tp1, new SQLiteParameter[] { new SQLiteParameter("@hardcode", dt1.Rows[0][0].ToString()) });

                    // All property rows of the removed device go as well. If this step or the
                    // lookup above throws, the method returns false even though the device row is
                    // already deleted.
                    string deleProp = "delete from deviceProperties where deviceid=@id";

                    DBHelper.ExecuteNonQuery(deleProp, new SQLiteParameter[] { new SQLiteParameter("@id", id ?? "") });

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;

            }
        }

        // 添加点位属性  主要是双向链接的属性
        public void AddDBPro(string DeviceName,string Value)
        {
            try
            {
                // An empty name does nothing. Otherwise the first device whose type equals
                // DeviceName is used, and the first column of that row is taken as its id.
                if(DeviceName !="")
                {
                    string sql = "select * from device where type=@type";

                   
                    DataTable dt1 = DBHelper.ExecuteDataTable(sql, new SQLiteParameter[] { new SQLiteParameter("@type", DeviceName ?? "") });
                    if(dt1.Rows.Count>0)
                    {
                        string deviceid = dt1.Rows[0][0].ToString();
                        if (deviceid.Length>0)
                        {
                            //双向链接属性简化 直接插入好了
                            string pro1 = "select * from deviceProperties where deviceid=@deviceid and devicePro='DBminNum'";
                            DataTable dt2 = DBHelper.ExecuteDataTable(pro1, new SQLiteParameter[] { new SQLiteParameter("@deviceid", deviceid) });

                            // Keeps a single DBminNum row per device: an existing row has its
                            // value overwritten, otherwise a new row is inserted, so repeated
                            // calls do not add rows. The literal 'DBminNum' equals
                            // DevicesPro.DBminNum.
                            if(dt2.Rows.Count >0)
                            {
                                string pro2 = "update deviceProperties set deviceValue= @deviceValue where deviceid=@deviceid and devicePro='DBminNum'";
                                DBHelper.ExecuteNonQuery(pro2, new SQLiteParameter[]
                                {
                                    new SQLiteParameter("@deviceValue", Value ?? ""),
                                    new SQLiteParameter("@deviceid", deviceid)
                                });
                            }
                            else
                            {
                                string strinsert = "insert into deviceProperties(deviceid,devicePro,deviceValue)values(@deviceid,'DBminNum',@deviceValue)";
                                DBHelper.ExecuteNonQuery(strinsert, new SQLiteParameter[]
                                {
                                    new SQLiteParameter("@deviceid", deviceid),
                                    new SQLiteParameter("@deviceValue", Value ?? "")
                                });
                            }



                        }





                    }




                }
            }
            catch (Exception ex)
            {

            }
        }

        public void AddDevicesPro(DataGridView dv,DataGridView dvPro,DataGridView device)
        {
            try
            {
                // Inserts one deviceProperties row for each row of dv whose cell 3 holds a
                // non-empty value. Cell 2 is the property name and the first selected row of
                // device is the owner. No check is made for an existing property of the same name,
                // so repeated calls add duplicates.
                for (int i = 0; i < dv.Rows.Count; i++)
                {
                    if (dv.Rows.Count > 0)
                    {
                        if (dv.Rows[i].Cells[3].Value != null)
                        {
                            string propValue = dv.Rows[i].Cells[3].Value.ToString();
                            if (propValue == "")
                            { }
                            else
                            {
                                string strinsert = "insert into deviceProperties(deviceid,devicePro,deviceValue)values(@deviceid,@devicePro,@deviceValue)";
                                // device.SelectedRows[0] must exist; otherwise the indexer throws
                                // and the catch ends the whole loop with no message.
                                SQLiteParameter[] parameters = new SQLiteParameter[]
                                {
                                    new SQLiteParameter("@deviceid", device.SelectedRows[0].Cells[0].Value?.ToString() ?? ""),
                                    new SQLiteParameter("@devicePro", dv.Rows[i].Cells[2].Value.ToString()),
                                    new SQLiteParameter("@deviceValue", dv.Rows[i].Cells[3].Value.ToString())
                                };

                                //插入数据
                                int result = DBHelper.ExecuteNonQuery(strinsert, parameters);
                                // After each successful insert, the device's property list is
                                // requeried and rebound to dvPro, so the grid shows every row
                                // added so far.
                                if (result > 0)
                                {
                                    //查询设备属性集
                                    string sql1 = "select id as ID, deviceid as 设备ID, devicePro as  设备属性,deviceValue 属性值  from deviceProperties where  deviceid=@deviceid";
                                    DataTable dtResult = DBHelper.ExecuteDataTable(sql1, new SQLiteParameter[]
                                    {
                                        new SQLiteParameter("@deviceid", device.SelectedRows[0].Cells[0].Value?.ToString() ?? "")
                                    });

                                    if (dtResult.Rows.Count > 0)
                                    {
                                        dvPro.DataSource = dtResult;
                                    }
                                    else
                                    {
                                        dvPro.DataSource = null;
                                    }

                                }
                                else
                                {

                                }
                            }
                        }

                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("没需要设置的属性值", "通知", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }


            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Deletes the property selected in dvOption of the device selected in dv; with no row
        /// selected in either grid it says so.
        /// </summary>
        public void DelDevicesPro(DataGridView dv,DataGridView dvPor,DataGridView dvOption)
        {
            if (dv.SelectedRows.Count > 0 && dvOption.SelectedRows.Count > 0)
            {
                // Cell 0 of each grid is taken as the id: the device id from dv and the property
                // row id from dvOption.
                string deviceId = dv.SelectedRows[0].Cells[0].Value.ToString();
                string propId = dvOption.SelectedRows[0].Cells[0].Value.ToString();

                if (propId == "")
                { }
                else
                {
                    string strdel = "delete from  deviceProperties  where id=@id";
                    int result = DBHelper.ExecuteNonQuery(strdel, new SQLiteParameter[] { new SQLiteParameter("@id", propId) });//是否已删除
                    if (result > 0)
                    {


                        //查询设备属性集
                        string sql = "select id as ID, deviceid as 设备ID, devicePro as  设备属性,deviceValue 属性值  from deviceProperties where  deviceid=@deviceid";
                        // After a delete that removed a row, the device's remaining properties are
                        // reloaded into dvOption. There is no try/catch, so a database error
                        // reaches the caller.
                        DataTable dtResult = DBHelper.ExecuteDataTable(sql, new SQLiteParameter[] { new SQLiteParameter("@deviceid", deviceId) });

                        if (dtResult.Rows.Count > 0)
                        {
                            dvOption.DataSource = dtResult;
                          }
                        else
                        {
                            dvOption.DataSource = null;
                        }

                    }
                    else
                    {

                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("没选中删除的属性值", "通知", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// 设备信息到界面控件
        /// </summary>
        /// <param name="dv"></param>
        /// <param name="Lcontrol"></param>
        /// <param name="erow"></param>
        public void DeviceToUi(DataGridView dv,List<Control> Lcontrol,int  erow,DataGridView dvProp,DataGridView dvOption)// 用户绑定数据的DataGridView
        {
            try
            {
                // The whole device table is loaded only to check the type against known types and
                // to confirm that any device exists; with none, nothing is filled.
                string sqlstr = "select ID,type,ip,port,bindport from device where 1=1";//搜索数据库的语句
                DataTable dtResult = DBHelper.ExecuteDataTable(sqlstr, null);

                if (dtResult.Rows.Count > 0)
                {
                    if (Lcontrol.Count > 0)
                    {
                        for (int i = 0; i < Lcontrol.Count; i++)
                        {
                            switch (Lcontrol[i].Name)//判断输入数据条件
                            {

                                case "tb_deviceid":
                                    // Cells 0 to 4 of row erow are read in the column order
                                    // FindDevices produces: id, type, IP, port, local port.
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[0].Value.ToString();
                                    break;
                                case "cb_devices":
                                    ComboBox cb1 = (ComboBox)Lcontrol[i];
                                    // The type is selected only when some device in the table has
                                    // that exact type; the loop sets the same value for each
                                    // match.
                                    for(int k=0;k<dtResult.Rows.Count;k++)
                                    {
                                        if (dtResult.Rows[k]["type"].Equals(dv.Rows[erow].Cells[1].Value.ToString()))
                                        {
                                            cb1.SelectedValue = dv.Rows[erow].Cells[1].Value.ToString();
                                        }

                                    }

                                    break;
                                case "tb_deviceiP":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[2].Value.ToString();
                                    break;

                                case "tb_devicePort":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[3].Value.ToString();
                                    break;
                                case "tb_localPort":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[4].Value.ToString();   
                                    break;
                                default:
                                    break;
                            }
                        }

                        // Looks up the Basedevice whose hardcode equals the row's type; only when
                        // one exists are the two property grids refreshed.
                        string cl = "select * from Basedevice where  hardcode=@hardcode ";

                        DataTable  dt1 = DBHelper.ExecuteDataTable(cl, new SQLiteParameter[]
                        {
                            new SQLiteParameter("@hardcode", dv.Rows[erow].Cells[1].Value.ToString())
                        });
                        if (dt1.Rows.Count >0)
                        {


                            //查询设备属性集
                            string sql1 = "select id as id,devicepro as 设备属性, deviceValue as 设定值 from deviceProperties where deviceID=@deviceID";
                            // This query is keyed by the first selected row of dv, not by erow, so
                            // both must refer to the same device for the grids to agree.
                            DataTable dtResult1 = DBHelper.ExecuteDataTable(sql1, new SQLiteParameter[]
                            {
                                new SQLiteParameter("@deviceID", dv.SelectedRows[0].Cells[0].Value?.ToString() ?? "")
                            });
                            dvOption.DataSource = null;
                            if (dtResult1.Rows.Count > 0)
                            {
                                dvOption.DataSource = dtResult1;
                            }
                            else
                            {
                                dvOption.DataSource = null;
                            }


                            dvProp.DataSource = null;
                            string sql2 = "select id as id,propinfo as 属性,deviceProp as 设备属性,deviceValue as 设定值 from BasedeviceProperties where deviceID=@deviceID";
                            // The template properties come from BasedeviceProperties and are keyed
                            // by the Basedevice id, not the device id.
                            DataTable dtResult2 = DBHelper.ExecuteDataTable(sql2, new SQLiteParameter[]
                            {
                                new SQLiteParameter("@deviceID", dt1.Rows[0]["id"].ToString())
                            });

                            if (dtResult2.Rows.Count > 0)
                            {
                                dvProp.DataSource = dtResult2;
                            }
                            else
                            {
                                dvProp.DataSource = null;
                            }

                        }

                   



                    }

                }

            }
            catch (Exception)
            {

            }
        }
        public bool CheckDevices(List<Control> Lcontrol)
        {
            try
            {
                // Becomes true as soon as any input is staged. Empty inputs leave their property
                // unchanged, so values from an earlier call carry over into the next AddDevices.
                bool anyTaken = false;
                if (Lcontrol.Count > 0)
                {

                    for (int i = 0; i < Lcontrol.Count; i++)
                    {
                        switch (Lcontrol[i].Name)//判断输入数据条件
                        {

                            case "tb_deviceid":
                                // The device id box is ignored; an id is never staged.
                                if (!Lcontrol[i].Text.Equals(""))
                                {
                                }
                                break;
                            case "cb_devices":
                                ComboBox cb1 = (ComboBox)Lcontrol[i];
                                if ((cb1.Text != " ") | (!(cb1.SelectedValue.Equals("0"))))
                                {
                                    // The staged type is the combo's value, i.e. the hardcode
                                    // column, not the text shown to the user.
                                    this.hardType = cb1.SelectedValue.ToString();
                                    anyTaken = true;
                                }
                                break;
                            case "tb_deviceiP":
                                if (!Lcontrol[i].Text.Equals(""))
                                {
                                    this.Ip = Lcontrol[i].Text;
                                    anyTaken = true;
                                }
                                break;

                            case "tb_devicePort":
                                if (!Lcontrol[i].Text.Equals(""))
                                {
                                    this.Port = Lcontrol[i].Text;
                                    anyTaken = true;
                                }
                                break;
                            case "tb_localPort":
                                if (!Lcontrol[i].Text.Equals(""))
                                {
                                    this.bindPort = Lcontrol[i].Text;
                                    anyTaken = true;
                                }
                                break;

                            default:
                                break;
                        }
                    }
                    return anyTaken;

                }
                return false;

            }
            catch (Exception)
            {
                return false;


            }
        }

        public bool GetDevOpt(DeviceBase  device, string type)
        {
            try
            {
                
                string sql = "select * from  device  where type=@type";

                DataTable dt1 = DBHelper.ExecuteDataTable(sql, new SQLiteParameter[] { new SQLiteParameter("@type", type ?? "") });

                // Uses the first device row of the given type. With no match it writes fixed
                // fallback values and returns false.
                if (dt1.Rows.Count > 0)
                {
                    device.Id = dt1.Rows[0]["id"].ToString();
                    device.Ip = dt1.Rows[0]["Ip"].ToString() ;
                    // Port and bindPort must be integer text. Otherwise int.Parse throws and the
                    // method returns false, with device keeping the Id and Ip already assigned.
                    device.Port=int.Parse(dt1.Rows[0]["Port"].ToString());
                    device.Type = dt1.Rows[0]["type"].ToString();
                    device.BindPort = int.Parse (dt1.Rows[0]["bindPort"].ToString());
                    return true;
                }
                else
                {
                    device.Id = "10000";
                    device.Ip = "192.168.1.1";
                    device.Port = 88888;
                    device.Type = "";
                    device.BindPort = 88888;
                    return false;
                }
             
            }
            catch (Exception ex )
            {
                return false;
                

            }
        }


    }
}

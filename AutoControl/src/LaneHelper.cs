/*
 * Holds one set of lane configuration values as string properties and moves them between WinForms
 * controls, a DataGridView and the StoneParameter table of the RemoteDb.db3 SQLite file next to
 * the executing assembly. The usual edit path starts with GetLaneInfo, which copies control text
 * into the properties. AddlaneInfo or EditLane then bind those properties as SQL parameters
 * through LaneParameters. FindLaneInfo fills a grid, and LaneToUi relies on that grid's column
 * order when it copies a selected row back into the controls. The database methods catch their own
 * exceptions and return false, some after a message box; LaneToUi just stops.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AutoControl
{
    /// <summary>
    /// 功能：车道配置读写
    /// </summary>
    public class LaneHelper
    {
        /// <summary>
        /// Path of the database file, built in the constructor from the executing assembly's folder
        /// and handed to SQLiteDBHelper; FindLaneInfo reuses it to build a fresh helper on each
        /// call.
        /// </summary>
        string SqlCon;
        /// <summary>
        /// Shared by all query methods; FindLaneInfo replaces it with a new instance each time, and
        /// the other methods use whichever instance is current.
        /// </summary>
        SQLiteDBHelper DBHelper;
        #region 车道配置
        /// <summary>
        /// Each property holds one StoneParameter column as text, so no numeric parsing or range
        /// check happens in this class; id is never set by this class and is not part of
        /// LaneParameters.
        /// </summary>
        public string id { get; set; }
        public string laneid { get; set; }
        public string MatterDensity { get; set; }
        public string stackingAngle { get; set; }
        public string GsInstallHeight { get; set; }
        public string JgInstallHeight { get; set; }
        public string lsHeight { get; set; }
        public string FmupdistFloor { get; set; }
        public string FmDownDistFloor { get; set; }
        public string RightTime { get; set; }
        public string mattUpWidth { get; set; }
        public string matteditNumber { get; set; }
        public string downeditNumber { get; set; }
        public string OkHeight { get; set; }
        public string fmnumber { get; set; }
        public string stoneName { get; set; }
        public string otherlength { get; set; }
        public string MatterRadlength { get; set; }
        public string LocalAddress { get; set; }
        public string sfyl { get; set; }
        #endregion

        /// <summary>
        /// Used only to find the folder that holds the database file.
        /// </summary>
        System.Reflection.Assembly InstallPath = System.Reflection.Assembly.GetExecutingAssembly();
        public LaneHelper()
        {
            // Resolves RemoteDb.db3 beside the assembly file rather than in the process working
            // directory, so the database location does not depend on how the program is started.
            SqlCon = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InstallPath.Location), "RemoteDb.db3");
            DBHelper = new SQLiteDBHelper(SqlCon);
        }

        /// <summary>
        /// 功能:查出所有配置信息
        /// </summary>
        public bool  FindLaneInfo(DataGridView dv)
        {
            // Binds every StoneParameter row to the grid, newest id first, and returns true; an
            // empty table or any exception clears the grid's DataSource and returns false without
            // showing a message.
            try
            {
                // The aliases become the grid's column headers. The select order (ID at index 0,
                // MatterDensity 1, through sfyl 19) is the cell order LaneToUi reads by position,
                // so reordering or adding columns here must be matched there.
                string searchsql = "select id  as ID,MatterDensity as 物料密度,stackingAngle as 堆积角,GsInstallHeight as 光栅安装高度,JGInstallHeight as  激光安装高度,lsHeight as  拉绳限位,FmupdistFloor as 阀门上距地,FmDowndistFloor as 阀门下距地,RightTime as 到位时间,mattUpWidth as 料尖上宽度,matteditNumber as 料尖修正高度, downeditnumber as 下落修正高度,OkHeight as 没车修正高度,fmnumber as 阀门数量,stonename as 料类,otherlength as 到位补偿,MatterRadlength  as 放料阀半径,laneid as 车道编号,LocalAddress as 本地地址,sfyl as 是否验料 from  StoneParameter  order by id desc";
                // Creates a new helper on every call, which also replaces the shared DBHelper
                // field used by the other methods.
                DBHelper = new SQLiteDBHelper(SqlCon);
                DataTable dt = DBHelper.ExecuteDataTable(searchsql, null);
                if (dt.Rows.Count > 0)
                {
                    // The DataTable itself becomes the source, so the grid shows whatever columns
                    // the query returns.
                    dv.DataSource = dt;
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

        //生成车道配置参数
        private List<SQLiteParameter> LaneParameters()
        {
            // Builds one parameter per property, named to match the placeholders in AddlaneInfo's
            // insert and EditLane's update; properties still null are passed as they are. id is
            // not included, so EditLane appends @id itself.
            List<SQLiteParameter> pars = new List<SQLiteParameter>();
            pars.Add(new SQLiteParameter("@MatterDensity", MatterDensity));
            pars.Add(new SQLiteParameter("@stackingAngle", stackingAngle));
            pars.Add(new SQLiteParameter("@GsInstallHeight", GsInstallHeight));
            pars.Add(new SQLiteParameter("@JgInstallHeight", JgInstallHeight));
            pars.Add(new SQLiteParameter("@lsHeight", lsHeight));
            pars.Add(new SQLiteParameter("@FmupdistFloor", FmupdistFloor));
            pars.Add(new SQLiteParameter("@FmDownDistFloor", FmDownDistFloor));
            pars.Add(new SQLiteParameter("@RightTime", RightTime));
            pars.Add(new SQLiteParameter("@mattUpWidth", mattUpWidth));
            pars.Add(new SQLiteParameter("@matteditNumber", matteditNumber));
            pars.Add(new SQLiteParameter("@downeditNumber", downeditNumber));
            pars.Add(new SQLiteParameter("@OkHeight", OkHeight));
            pars.Add(new SQLiteParameter("@fmnumber", fmnumber));
            pars.Add(new SQLiteParameter("@stoneName", stoneName));
            pars.Add(new SQLiteParameter("@otherlength", otherlength));
            pars.Add(new SQLiteParameter("@MatterRadlength", MatterRadlength));
            pars.Add(new SQLiteParameter("@laneid", laneid));
            pars.Add(new SQLiteParameter("@LocalAddress", LocalAddress));
            pars.Add(new SQLiteParameter("@sfyl", sfyl));
            return pars;
        }

        /// <summary>
        /// 功能:增加一条配置
        /// </summary>
        /// <returns></returns>
        public bool AddlaneInfo()
        {
            // Inserts the current properties only when StoneParameter is empty, so this path never
            // creates a second row; if a row already exists it refuses and tells the user to
            // delete it first.
            try
            {
                // Reads every row only to count them; the count decides between inserting and
                // refusing.
                string searchsql = "select * from stoneparameter";
                DataTable dt = DBHelper.ExecuteDataTable(searchsql, null);
                if (dt.Rows.Count < 1)
                {
                    string sql = "insert into StoneParameter(matterdensity,stackingangle,gsinstallheight,jginstallheight,Lsheight,fmupdistfloor,fmdowndistfloor,righttime,mattupwidth,matteditnumber,downeditnumber,okheight,fmnumber,stonename,otherlength,MatterRadlength,laneid,LocalAddress,sfyl)values(@MatterDensity,@stackingAngle,@GsInstallHeight,@JgInstallHeight,@lsHeight,@FmupdistFloor,@FmDownDistFloor,@RightTime,@mattUpWidth,@matteditNumber,@downeditNumber,@OkHeight,@fmnumber,@stoneName,@otherlength,@MatterRadlength,@laneid,@LocalAddress,@sfyl)";
                    // The values come from the properties, so GetLaneInfo must have run first;
                    // otherwise the columns receive whatever the properties still hold, possibly
                    // null.
                    int row = DBHelper.ExecuteNonQuery(sql, LaneParameters().ToArray());
                    // Counts affected rows, normally 1 for a single insert; 0 is reported to the
                    // user as a failure.
                    if (row > 0)
                    {
                        MessageBox.Show("新增成功", "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("新增失败", "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("已有车道配置信息，请删除后在新增", "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

            }
            catch (Exception e)
            {
                // Any database error ends up here and is shown together with its message.
                MessageBox.Show("新增失败：" + e.Message, "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        //根据ID删除指定车道
        public bool Dellane(string id)
        {
            // Deletes the row whose id equals the argument; the id is bound as a parameter, so
            // text taken from the grid is passed through unchanged.
            try
            {
                string DelSql = "delete from StoneParameter where id=@id ";
                int rows = DBHelper.ExecuteNonQuery(DelSql, new SQLiteParameter[] { new SQLiteParameter("@id", id) });
                // Zero affected rows means no row had that id, for example because it was already
                // deleted, and this is reported as a failure.
                if (rows > 0)
                {
                    MessageBox.Show("删除成功", "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
                else
                {
                    MessageBox.Show("删除不成功", "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("删除不成功：" + e.Message, "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        //根据id则更新操作
        public bool EditLane(string id)
        {
            // Updates the row with the given id from the current properties. Unlike the other
            // writers, it shows no message on success or when the update affects no rows, so the
            // caller must act on the return value.
            try
            {
                // Checks that the row exists first, so a missing id is reported to the user
                // instead of quietly updating nothing.
                string judsql = "select * from StoneParameter where id=@id ";
                DataTable juddt = DBHelper.ExecuteDataTable(judsql, new SQLiteParameter[] { new SQLiteParameter("@id", id) });
                if (juddt.Rows.Count > 0)
                {
                    string sql = "update  StoneParameter set matterdensity=@MatterDensity,stackingangle=@stackingAngle,gsinstallheight=@GsInstallHeight,jginstallheight=@JgInstallHeight,Lsheight=@lsHeight,fmupdistfloor=@FmupdistFloor,fmdowndistfloor=@FmDownDistFloor,righttime=@RightTime,mattupwidth=@mattUpWidth,matteditnumber=@matteditNumber,downeditnumber=@downeditNumber,okheight=@OkHeight,fmnumber=@fmnumber,stonename=@stoneName,otherlength=@otherlength,MatterRadlength=@MatterRadlength,laneid=@laneid,LocalAddress=@LocalAddress,sfyl=@sfyl where id=@id";
                    // The 19 shared parameters plus @id fill the 20 placeholders of the update
                    // statement.
                    List<SQLiteParameter> pars = LaneParameters();
                    pars.Add(new SQLiteParameter("@id", id));
                    int row = DBHelper.ExecuteNonQuery(sql, pars.ToArray());
                    if (row > 0)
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
                    MessageBox.Show("更新不成功", "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("更新不成功：" + ex.Message, "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// 前台数据确认
        /// </summary>
        /// <param name="Lcontrol"></param>
        public bool GetLaneInfo(List<Control> Lcontrol)
        {
           // Starts as false, so an empty control list returns false without touching any
           // property.
           bool result = false;
            try
            {
                if (Lcontrol.Count > 0)
                {
                    // Walks the controls in list order and copies each recognised one into its
                    // property. Controls copied before an empty TextBox keep their new values even
                    // though the method then returns false.
                    for (int i = 0; i < Lcontrol.Count; i++)
                    {
                        // Only TextBox controls are checked for empty text; a control of any other
                        // type passes even when blank.
                        if (Lcontrol[i].Text.Equals("")&& Lcontrol[i] is TextBox)
                        {
                            MessageBox.Show("配置相关信息必须填写!", "消息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            result = false;
                            break;
                        }
                        // Dispatch is by control Name, so renaming a form control quietly stops
                        // its value being copied; names not listed here are ignored.
                        switch (Lcontrol[i].Name)
                        {
                            case "tb_MatterDensity":
                                MatterDensity = Lcontrol[i].Text;
                                break;
                            case "tb_stackingAngle":
                                stackingAngle = Lcontrol[i].Text;
                                break;
                            case "tb_GsInstallHeight":
                                GsInstallHeight = Lcontrol[i].Text;
                                break;
                            case "tb_JGInstallHeight":
                                JgInstallHeight = Lcontrol[i].Text;
                                break;
                            case "tb_lsHeight":
                                lsHeight = Lcontrol[i].Text;
                                break;
                            case "tb_FmupdistFloor":
                                FmupdistFloor = Lcontrol[i].Text;
                                break;
                            case "tb_FmDowndistFloor":
                                FmDownDistFloor = Lcontrol[i].Text;
                                break;
                            case "tb_RightTime":
                                RightTime = Lcontrol[i].Text;
                                break;
                            case "tb_mattUpWidth":
                                mattUpWidth = Lcontrol[i].Text;
                                break;
                            case "tb_matteditNumber":
                                matteditNumber = Lcontrol[i].Text;
                                break;
                            case "tb_downeditnumber":
                                downeditNumber = Lcontrol[i].Text;
                                break;
                            case "tb_OkHeight":
                                OkHeight = Lcontrol[i].Text;
                                break;
                            // The count is read from NumericUpDown.Value rather than Text and
                            // stored as the decimal's string form.
                            case "nm_fmnumber":
                                // Throws InvalidCastException if the control with this name is not
                                // a NumericUpDown; the catch below then returns false.
                                NumericUpDown fmnu = (NumericUpDown)Lcontrol[i];
                                fmnumber = fmnu.Value.ToString();
                                break;
                            case "tb_MatterName":
                                stoneName = Lcontrol[i].Text;
                                break;
                            case "tb_stoplocal":
                                otherlength = Lcontrol[i].Text;
                                break;
                            case "tb_MatterRad":
                                MatterRadlength = Lcontrol[i].Text;
                                break;
                            case "tb_laneid":
                                laneid = Lcontrol[i].Text;
                                break;
                            case "tb_localaddress":
                                LocalAddress = Lcontrol[i].Text;
                                break;
                            case "cb_yl":
                                sfyl = Lcontrol[i].Text;
                                break;
                        }
                        // Set after each control that passes the check, so the final result is
                        // true only when the loop reaches the end without hitting an empty
                        // TextBox.
                        result = true;
                    }
                }
            }
            catch(Exception ex)
            {
             
                // A failed cast or other error also leaves in place any properties already set in
                // this call.
                result = false;
            }
            return result;
        }


        /// <summary>
        /// 功能:车道更新信息
        /// </summary>
        /// <param name="dv"></param>
        /// <param name="Lcontrol"></param>
        /// <param name="erow"></param>
        public void LaneToUi(DataGridView dv, List<Control> Lcontrol, int erow)
        {
            // Copies the cells of grid row erow into the controls; the table query only confirms
            // that StoneParameter has at least one row, and its data is not used.
            try
            {
                string searchsql = "select * from StoneParameter where 1=1 ";
                DataTable dt = DBHelper.ExecuteDataTable(searchsql, null);
                if (dt.Rows.Count > 0)
                {
                 
                    if (Lcontrol.Count > 0)
                    {
                        for (int i = 0; i < Lcontrol.Count; i++)
                        {
                            // Cell indexes follow the column order of FindLaneInfo's query, so
                            // cell 1 is MatterDensity and cell 19 is sfyl; cell 0 (ID) is not
                            // copied into any control.
                            switch (Lcontrol[i].Name)
                            {
                                case "tb_MatterDensity":
                                    // A cell whose Value is null, or an erow outside the grid's
                                    // rows, throws here. Either case ends the whole copy in the
                                    // silent catch below and leaves earlier controls already
                                    // updated.
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[1].Value.ToString();
                                    break;
                                case "tb_stackingAngle":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[2].Value.ToString();
                                    break;
                                case "tb_GsInstallHeight":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[3].Value.ToString();
                                    break;
                                case "tb_JGInstallHeight":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[4].Value.ToString();
                                    break;
                                case "tb_lsHeight":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[5].Value.ToString();
                                    break;
                                case "tb_FmupdistFloor":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[6].Value.ToString();
                                    break;
                                case "tb_FmDowndistFloor":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[7].Value.ToString();
                                    break;
                                case "tb_RightTime":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[8].Value.ToString();
                                    break;
                                case "tb_mattUpWidth":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[9].Value.ToString();
                                    break;
                                case "tb_matteditNumber":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[10].Value.ToString();
                                    break;
                                case "tb_downeditnumber":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[11].Value.ToString();
                                    break;
                                case "tb_OkHeight":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[12].Value.ToString();
                                    break;
                                case "nm_fmnumber":
                                    NumericUpDown fmnumupd = (NumericUpDown)Lcontrol[i];
                                    // Converts the stored text to decimal. Non-numeric text throws
                                    // FormatException, and a number outside the control's
                                    // Minimum–Maximum range throws ArgumentOutOfRangeException;
                                    // both are swallowed below.
                                    fmnumupd.Value = Convert.ToDecimal(dv.Rows[erow].Cells[13].Value.ToString());
                                    break;
                                case "tb_MatterName":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[14].Value.ToString();
                                    break;
                                case "tb_stoplocal":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[15].Value.ToString();
                                    break;
                                case "tb_MatterRad":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[16].Value.ToString();
                                    break;
                                case "tb_laneid":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[17].Value.ToString();
                                    break;
                                case "tb_localaddress":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[18].Value.ToString();
                                    break;
                                case "cb_yl":
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[19].Value.ToString();
                                    break;
                            }

                        }
                    }
                    else
                    {
                        
                    }
                }
            }
            catch (Exception ex)
            {

              
            }
        }
    }
}

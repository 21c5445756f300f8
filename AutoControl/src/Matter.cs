/*
 * Holds one vehicle loading record (car dimensions, preload weight and material peak height) and
 * reads and writes such records in the Matter table of the SQLite file RemoteDb.db3. Queries match
 * the dimension columns by exact text, bind results to a DataGridView, or move values between a
 * record and TextBoxes identified by their Name, such as tb_carlength. A typical edit fills an
 * instance from the boxes with CheckMatter or TextBoxToMatter, then calls InsertMatter,
 * UpdateMatter or DelMatter. Every query method except GetAllMatter and the filtered FindMatter
 * catches all exceptions and returns "", null or false, or does nothing when it returns void.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Data.SQLite;
using System.Data.OleDb;


namespace AutoControl
{
    /// <summary>
    /// 物料类
    /// </summary>
    public class Matter
    {
        /// <summary>
        /// Opened in the constructor. The FindMatter overloads, DelMatter and UpdateMatter replace
        /// it with a new helper on the same path before querying, while the other methods reuse the
        /// current one.
        /// </summary>
        private SQLiteDBHelper DBHelper;//SQLite数据库对象
        /// <summary>
        /// Holds the last table from GetAllMatter or either GetMatterOpt; each call replaces it,
        /// and GetAllMatter hands this same table to its caller.
        /// </summary>
        private DataTable ds;//数据表对象声明
        private Assembly InstallPath = Assembly.GetExecutingAssembly();//获取路径
        /// <summary>
        /// Full path of RemoteDb.db3, set once in the constructor and reused whenever a new helper
        /// is created.
        /// </summary>
        private string SqlCon = string.Empty;
        /// <summary>
        ///初始化 
        /// </summary>
        public Matter()
        {
            // The database file is RemoteDb.db3 in the folder of the running assembly. For an
            // assembly at C:\App\AutoControl.exe it opens C:\App\RemoteDb.db3.
            SqlCon = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InstallPath.Location), "RemoteDb.db3");
            this.DBHelper = new SQLiteDBHelper(SqlCon);
        }
        /// <summary>
        /// 物料ID
        /// </summary>
        public int MatterId { get; set; }


        /// <summary>
        /// 车长
        /// </summary>
        public string CarLength { get; set; }

        /// <summary>
        /// 车宽
        /// </summary>
        public string CarWidth { get; set; }

        /// <summary>
        /// 车高
        /// </summary>
        public string CarHeight { get; set; }


        /// <summary>
        /// 预装重量
        /// </summary>
        public string MatterYzWeight { get; set; }



        /// <summary>
        /// 料尖高度
        /// </summary>
        public string MatterHeight { get; set; }
     
        /// <summary>
        ///装载率 
        /// </summary>
        public string yl { get; set; }


        /// <summary>
        /// 获取所有物料
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllMatter()
        {
            // Only the two height columns are returned, and nothing is caught, so a database error
            // reaches the caller.
            string sqlstr = "select matterHeight,carheight from  Matter ";
            ds = DBHelper.ExecuteDataTable(sqlstr, null);
            return ds;
        }

        /// <summary>
        /// 返回料尖高度
        /// </summary>
        /// <param name="CarWidth">车宽</param>
        /// <param name="CarHeight">车高</param>
        /// <param name="CarLength">车长</param>
        /// <param name="yzWeight">预装重量</param>
        /// <returns></returns>
        public string GetMatterOpt(float CarWidth, float CarHeight, float CarLength, float yzWeight)
        {
            try
            {
                // The float parameters hide the properties with the same names, so the instance's
                // own fields play no part. Each value is bound as its ToString text in the current
                // culture, e.g. 4.2f as "4.2", and only a row whose stored values compare equal to
                // those texts matches. With no match Rows[0] throws and "" is returned; with
                // several matches the first row wins.
                string sqlstr = "select * from  Matter  where CarLength=@CarLength and CarWidth=@CarWidth and CarHeight=@CarHeight and yzWeight=@yzWeight ";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@CarLength", CarLength.ToString()),
                    new SQLiteParameter("@CarWidth", CarWidth.ToString()),
                    new SQLiteParameter("@CarHeight", CarHeight.ToString()),
                    new SQLiteParameter("@yzWeight", yzWeight.ToString())
                };
                ds = this.DBHelper.ExecuteDataTable(sqlstr, parameters);
                return ds.Rows[0]["MatterHeight"].ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// This is the same lookup for a Matter whose fields are already text. It returns null
        /// rather than an empty string when nothing matches or the query fails.
        /// </summary>
        public string GetMatterOpt(Matter mat)
        {
            try
            {
                // Null fields are bound as "", and MatterYzWeight fills the yzWeight column;
                // otherwise matching works as in the float overload.
                string sqlstr = "select * from  Matter  where CarLength=@CarLength and CarWidth=@CarWidth and CarHeight=@CarHeight and yzWeight=@yzWeight ";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@CarLength", mat.CarLength ?? ""),
                    new SQLiteParameter("@CarWidth", mat.CarWidth ?? ""),
                    new SQLiteParameter("@CarHeight", mat.CarHeight ?? ""),
                    new SQLiteParameter("@yzWeight", mat.MatterYzWeight ?? "")
                };
               
               
                ds = this.DBHelper.ExecuteDataTable(sqlstr, parameters);
                return ds.Rows[0]["MatterHeight"].ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Copies each box's text into mt according to the box's Name. Boxes with other names are
        /// ignored, and an empty list changes nothing.
        /// </summary>
        public void TextBoxToMatter(Matter mt, List<TextBox> MatterTxt)
        {
            try
            {
                if (MatterTxt.Count > 0)
                {
                    for (int i = 0; i < MatterTxt.Count; i++)
                    {
                        switch (MatterTxt[i].Name)
                        {
                           
                            case "tb_id":
                                // int.Parse throws on empty or non-numeric text such as "" or
                                // "7a". That ends the loop silently, so mt keeps only the boxes
                                // handled before this one.
                                mt.MatterId = int.Parse(MatterTxt[i].Text);
                                break;
                            case "tb_carlength":
                                mt.CarLength = MatterTxt[i].Text;
                                break;
                            case "tb_carwidth":
                                mt.CarWidth = MatterTxt[i].Text;
                                break;
                            case "tb_carheight":
                                mt.CarHeight = MatterTxt[i].Text;
                                break;
                            case "tb_yzweight":
                                mt.MatterYzWeight = MatterTxt[i].Text;
                                break;
                            case "tb_matterheight":
                                mt.MatterHeight = MatterTxt[i].Text;
                                break;
                        }
                    }
                }
                else
                {
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Fills each box from row erow of the grid by fixed column: 0 id, 1 length, 2 width, 3
        /// height, 4 preload weight, 5 material height. An empty list returns "" without reading
        /// the grid. A row index out of range or a null cell value throws and gives "", and boxes
        /// already filled keep their new text.
        /// </summary>
        public string MatterTextBox(DataGridView dv, List<TextBox> MatterTxt, int erow)
        {
            try
            {
                if (MatterTxt.Count > 0)
                {
                    for (int i = 0; i < MatterTxt.Count; i++)
                    {
                        switch (MatterTxt[i].Name)
                        {
                         
                            case "tb_id":
                                MatterTxt[i].Text = dv.Rows[erow].Cells[0].Value.ToString();
                                break;
                            case "tb_carlength":
                                MatterTxt[i].Text = dv.Rows[erow].Cells[1].Value.ToString();
                                break;
                            case "tb_carwidth":
                                MatterTxt[i].Text = dv.Rows[erow].Cells[2].Value.ToString();
                                break;
                            case "tb_carheight":
                                MatterTxt[i].Text = dv.Rows[erow].Cells[3].Value.ToString();
                                break;
                            case "tb_yzweight":
                                MatterTxt[i].Text = dv.Rows[erow].Cells[4].Value.ToString();
                                break;
                            case "tb_matterheight":
                                MatterTxt[i].Text = dv.Rows[erow].Cells[5].Value.ToString();
                                break;
                        }
                    }
                    // Column 0 is read again for the return value, so the caller gets the row's id
                    // even when no box is named tb_id.
                    return dv.Rows[erow].Cells[0].Value.ToString();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// 验证添加物料收输入数据是否合法
        /// </summary>
        /// <returns></returns>
        public bool CheckMatter(Matter mt, List<TextBox> MatterTxt)
        {
            // Copies every non-empty box text into mt; an empty box or an empty list gives false.
            // tb_id is not checked. mt keeps the texts already copied even when false is returned.
            try
            {
                bool state = true;
                if (MatterTxt.Count > 0)
                {
                    for (int i = 0; i < MatterTxt.Count; i++)
                    {
                        switch (MatterTxt[i].Name)
                        {
                           
                            case "tb_carlength":
                                // Only exactly empty text fails; a box holding just spaces passes
                                // and its text is copied.
                                if (MatterTxt[i].Text.Equals(""))
                                {
                                    state = false;
                                }
                                else
                                {
                                    mt.CarLength = MatterTxt[i].Text;
                                }
                                break;
                            case "tb_carwidth":
                                if (MatterTxt[i].Text.Equals(""))
                                {
                                    state = false;
                                }
                                else
                                {
                                    mt.CarWidth = MatterTxt[i].Text;
                                }
                                break;
                            case "tb_carheight":
                                if (MatterTxt[i].Text.Equals(""))
                                {
                                    state = false;
                                }
                                else
                                {
                                    mt.CarHeight = MatterTxt[i].Text;
                                }
                                break;
                            case "tb_yzweight":
                                if (MatterTxt[i].Text.Equals(""))
                                {
                                    state = false;
                                }
                                else
                                {
                                    mt.MatterYzWeight = MatterTxt[i].Text;
                                }
                                break;
                            case "tb_matterheight":
                                if (MatterTxt[i].Text.Equals(""))
                                {
                                    state = false;
                                }
                                else
                                {
                                    mt.MatterHeight = MatterTxt[i].Text;
                                }
                                break;
                        }
                    }

                    // state starts true and is only ever set to false, so a single empty box makes
                    // the result false.
                    return state;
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

        /// <summary>
        /// 所有物料查询
        /// </summary>
        /// <param name="dv">要绑定数据的DATAGID控件</param>
        public void FindMatter(DataGridView dv)
        {
            try
            {
                // where 1=1 adds no filter, and the aliases become the grid's column headers. An
                // empty result or any failure sets DataSource to null, so the grid shows no rows.
                string sqlstr = "select carid as ID,carlength as 车长,carwidth as 车宽,carheight as 车高,yzweight as 预装重量,matterheight as 料尖高度 from Matter where 1=1 ";
                this.DBHelper = new SQLiteDBHelper(SqlCon);
                DataTable dt = this.DBHelper.ExecuteDataTable(sqlstr, null);
                if (dt.Rows.Count > 0)
                {
                    dv.DataSource = dt;
                }
                else
                {
                    dv.DataSource = null;
                }
            }
            catch (Exception)
            {
                dv.DataSource = null;
            }
        }

        /// <summary>
        /// 条件查询物料
        /// </summary>
        /// <param name="matter">物料类</param>
        /// <param name="dv">要绑定数据的datagrid</param>
        public void FindMatter(Matter matter, DataGridView dv)
        {
            // All five fields must equal the stored text exactly. An unset field is bound as ""
            // and so matches only rows where that column is empty text. Unlike the unfiltered
            // overload, a database error is not caught here.
            string sqlstr = "select carid as ID,carlength as 车长,carwidth as 车宽,carheight as 车高,yzweight as 预装重量,matterheight as 料尖高度   from Matter where 1=1 and  carlength=@carlength and carwidth= @carwidth and carheight=@carheight and yzweight=@yzweight and  matterheight=@matterheight";
            SQLiteParameter[] parameters = new SQLiteParameter[]
            {
                new SQLiteParameter("@carlength", matter.CarLength ?? ""),
                new SQLiteParameter("@carwidth", matter.CarWidth ?? ""),
                new SQLiteParameter("@carheight", matter.CarHeight ?? ""),
                new SQLiteParameter("@yzweight", matter.MatterYzWeight ?? ""),
                new SQLiteParameter("@matterheight", matter.MatterHeight ?? "")
            };
            this.DBHelper = new SQLiteDBHelper(SqlCon);
            DataTable dt = this.DBHelper.ExecuteDataTable(sqlstr,  parameters);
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
        /// 查询所有物料
        /// </summary>
        /// <returns></returns>
        public List<Matter> FindMatter()
        {
            try
            {
                string sqlstr = "select * from Matter ";
                this.DBHelper = new SQLiteDBHelper(SqlCon);
                DataTable dt = this.DBHelper.ExecuteDataTable(sqlstr, null);


                if (dt.Rows.Count > 0)
                {
                    return null;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }

        }



        /// <summary>
        /// 删除物料
        /// </summary>
        /// <returns></returns>
        public bool DelMatter( int id)
        {
            try
            {
                // The id is bound as text. The method returns true only when at least one row was
                // deleted, so an id with no row gives false.
                string sqlstr = "delete from Matter where Carid=@Carid";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@Carid", id.ToString())
                };
                this.DBHelper = new SQLiteDBHelper(SqlCon);
                int count = this.DBHelper.ExecuteNonQuery(sqlstr, parameters);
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
            {
                return false;
            }
        }
        /// <summary>
        /// 更新物料
        /// </summary>
        /// <returns></returns>
        public bool UpdateMatter(int id)
        {
            try
            {
                // An existence check runs first, so an unknown id returns false before any update
                // is tried.
                string sqlstr1 = "select *  from Matter where Carid=@Carid";
                SQLiteParameter[] parameters1 = new SQLiteParameter[]
                {
                    new SQLiteParameter("@Carid", id.ToString())
                };
                this.DBHelper = new SQLiteDBHelper(SqlCon);
                DataTable dt = this.DBHelper.ExecuteDataTable(sqlstr1, parameters1);
                if (dt.Rows.Count > 0)
                {
                    // The new values come from this instance's properties, not from a parameter,
                    // so the caller must fill this object first, for example with
                    // TextBoxToMatter(this, boxes). Null properties are stored as "".
                    string sqlstr = "update  Matter set carlength= @carlength,carwidth=@carwidth,carheight=@carheight,yzweight=@yzweight,matterheight=@matterheight where carid=@carid";
                    SQLiteParameter[] parameters = new SQLiteParameter[]
                    {
                        new SQLiteParameter("@carlength", this.CarLength ?? ""),
                        new SQLiteParameter("@carwidth", this.CarWidth ?? ""),
                        new SQLiteParameter("@carheight", this.CarHeight ?? ""),
                        new SQLiteParameter("@yzweight", this.MatterYzWeight ?? ""),
                        new SQLiteParameter("@matterheight", this.MatterHeight ?? ""),
                        new SQLiteParameter("@carid", id.ToString())
                    };
                    int count = this.DBHelper.ExecuteNonQuery(sqlstr, parameters);
                    if (count > 0)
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
            catch (Exception)
            {
                return false;
            }

        }




        /// <summary>
        /// 插入料条数据
        /// </summary>
        /// <returns></returns>
        public bool InsertMatter(Matter mat, int stoneid)
        {
            try
            {
                // The statement supplies no carid, and null fields are stored as "". True means
                // the insert reported at least one affected row.
                string sqlstr = "insert into Matter(carlength,carwidth,carheight,yzweight,matterheight)values(@carlength,@carwidth,@carheight,@yzweight,@matterheight)";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@carlength", mat.CarLength ?? ""),
                    new SQLiteParameter("@carwidth", mat.CarWidth ?? ""),
                    new SQLiteParameter("@carheight", mat.CarHeight ?? ""),
                    new SQLiteParameter("@yzweight", mat.MatterYzWeight ?? ""),
                    new SQLiteParameter("@matterheight", mat.MatterHeight ?? "")
                };
                int count = this.DBHelper.ExecuteNonQuery(sqlstr, parameters);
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
            {
                return false;
            }
        }


    }
}

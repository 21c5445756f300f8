/*
 * Reads lookup tables from a SQLite file beside the executing assembly and binds them to WinForms
 * combo boxes and grid combo columns. The constructor builds the file path and creates one
 * SQLiteDBHelper that every method reuses. Each loader picks a table with its name and code
 * columns and passes them to a PointDataTable overload, which adds a blank first entry before
 * binding. LoadBasePointTextIndex instead returns one point code for a given name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Data;
using System.Data.SQLite;
namespace AutoControl
{
   public class BasePointHelper
    {
        /// <summary>
        /// Full path of RemoteDb.db3, built once in the constructor and handed to SQLiteDBHelper.
        /// </summary>
        String SqlCon;
        /// <summary>
        /// SQL 数据库帮助类
        /// </summary>
        private SQLiteDBHelper DBHelper;
        private Assembly InstallPath = Assembly.GetExecutingAssembly();
        public BasePointHelper()
        {
            // The database path is the assembly's folder plus RemoteDb.db3, e.g.
            // C:\App\AutoControl.dll gives C:\App\RemoteDb.db3.
            SqlCon = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InstallPath.Location), "RemoteDb.db3");
            DBHelper = new SQLiteDBHelper(SqlCon);
        }

      
        /// <summary>
        /// 点位名称
        /// </summary>
        /// <param name="cb"></param>
        public void LoadBasePointData(DataGridViewComboBoxColumn cb)
        {
            // Any exception from the query or binding is caught and dropped, so on failure the
            // column keeps whatever data source it had.
            try
            {
                string sqlstr = "select * from  BasePoint ";
              
                PointDataTable(sqlstr, cb, "PointName", "PointCode");

            }
            catch (Exception ex)
            {
               
            }
        }

        /// <summary>
        /// 加载点位编号
        /// </summary>
        /// <param name="PointName"></param>
        public string LoadBasePointTextIndex(string PointName)
        {
            string sqlstr = String.Empty;
            sqlstr = "select * from  BasePoint  where  PointName=@PointName ";

            // The name goes in as a parameter rather than being joined into the SQL text; with no
            // try block here, a database error reaches the caller.
            DataTable tb = DBHelper.ExecuteDataTable(sqlstr, new SQLiteParameter[] { new SQLiteParameter("@PointName", PointName) });
            if (tb.Rows.Count > 0)
            {
                // With duplicate names only the first row counts, and sqlstr is reused for the
                // result, e.g. a row with PointName "Gate" and PointCode "P01" returns "P01".
                sqlstr = tb.Rows[0]["PointCode"].ToString();
            }
            else
            {
                sqlstr = "";
            }
            return sqlstr;

        }
        /// <summary>
        /// 点位编号
        /// </summary>
        /// <param name="cb"></param>
        public void LoadBasePointData(ComboBox cb)
        {
            try
            {
                string sqlstr = "select * from  BasePoint ";

                PointDataTable(sqlstr, cb, "PointName", "PointCode");

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 点位编号属性/读写
        /// </summary>
        /// <param name="cb"></param>
        public void LoadPointReadWrite(ComboBox cb)
        {
            try
            {
                string sqlstr = "select * from  PointPro ";

                PointDataTable(sqlstr, cb, "PointProName", "PointProCode");

            }
            catch (Exception ex)
            {
               
            }
        }
        /// <summary>
        /// 点位编号属性/类型
        /// </summary>
        /// <param name="cb"></param>
        public void LoadPointType(ComboBox cb)
        {
            try
            {
                string sqlstr = "select * from  Pointtype ";

                // Column names are used as they stand; if Pointtype has rows but lacks one of
                // them, PointDataTable throws and the catch below swallows it.
                PointDataTable(sqlstr, cb, "PonttypeName", "Ponttype");

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 点位编号属性/规格
        /// </summary>
        /// <param name="cb"></param>
        public void LoadPointPro(ComboBox cb)
        {
            // Unlike the other loaders this has no try block, so a query or column error
            // propagates to the caller.
            string sqlstr = "select * from  PointSpec ";
            
            PointDataTable(sqlstr, cb, "PointSpecName", "PointSpecCode");

        }
        /// <summary>
        /// 加载数据表
        /// </summary>
        /// <param name="sqlstr"></param>
        /// <param name="cb"></param>
        /// <param name="DisplayText"></param>
        /// <param name="DisplayValue"></param>
        private void PointDataTable(string sqlstr, ComboBox cb, string DisplayText, string DisplayValue)
        {
            DataTable pointTable = DBHelper.ExecuteDataTable(sqlstr, null);
            // An empty table leaves the combo box untouched, with no blank entry and no new
            // binding.
            if (pointTable.Rows.Count > 0)
            {
                // A placeholder row at index 0 makes the list open on a blank choice, e.g. rows
                // Gate/P01 and Dock/P02 show as " ", Gate, Dock with values 0, P01, P02.
                DataRow dr = pointTable.NewRow();
                dr[DisplayText] = " ";
                dr[DisplayValue] = "0";
                pointTable.Rows.InsertAt(dr, 0);

                cb.DisplayMember = DisplayText;
                cb.ValueMember = DisplayValue;
               cb.DataSource = pointTable;
            }
        }
        /// <summary>
        /// 加载数据表
        /// </summary>
        /// <param name="sqlstr"></param>
        /// <param name="cb"></param>
        /// <param name="DisplayText"></param>
        /// <param name="DisplayValue"></param>
        private void PointDataTable(string sqlstr, DataGridViewComboBoxColumn cb, string DisplayText, string DisplayValue)
        {
            DataTable pointTable = DBHelper.ExecuteDataTable(sqlstr, null);
            // Same steps as the ComboBox overload, so every cell of the grid column offers this
            // list with the blank entry first.
            if (pointTable.Rows.Count > 0)
            {
                DataRow dr = pointTable.NewRow();
                dr[DisplayText] = " ";
                dr[DisplayValue] = "0";
                pointTable.Rows.InsertAt(dr, 0);

                cb.DisplayMember = DisplayText;
                cb.ValueMember = DisplayValue;
                cb.DataSource = pointTable;
            }
        }
    }
}

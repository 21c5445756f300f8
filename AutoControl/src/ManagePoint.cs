/*
 * Deletes the PlcPoint rows for a given carid from the RemoteDb.db3 SQLite file beside the
 * executing assembly and reports the outcome as a bool.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Data.SqlClient;

namespace AutoControl
{
    class ManagePoint
    {
        string SqlCon;
        SQLiteDBHelper DBHelper;
        System.Reflection.Assembly InstallPath = System.Reflection.Assembly.GetExecutingAssembly();
        public ManagePoint()
        {
            SqlCon = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InstallPath.Location), "RemoteDb.db3");
            DBHelper = new SQLiteDBHelper(SqlCon);
        }

        /// <summary>
        /// 删除关联数据
        /// </summary>
        /// <param name="index">编号1123</param>
        /// <returns></returns>
        public bool delPoint(string index)
        {
            // Returns true when at least one row was deleted. Zero matching rows and any exception
            // both return false, so callers cannot tell the two apart.
            try
            {
                string sql = "delete from PlcPoint  where carid=@carid";
 
                if (DBHelper.ExecuteNonQuery(sql, new SQLiteParameter[] { new SQLiteParameter("@carid", index) }) == 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                
                return false;
            }

        }
    }
}

using System.Data;
using System.Data.SQLite;

namespace AutoControl
{
    /// <summary>
    /// 功能：SQLite数据库读写，每次调用打开并关闭自己的连接
    /// </summary>
    public class SQLiteDBHelper
    {
        private string connectionString;

        public SQLiteDBHelper(string dbPath)
        {
            connectionString = "Data Source=" + dbPath;
        }

        /// <summary>
        /// 查询，返回结果表
        /// </summary>
        public DataTable ExecuteDataTable(string sql, SQLiteParameter[] parameters)
        {
            DataTable dt = new DataTable();
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = CreateCommand(conn, sql, parameters))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
            {
                // Fill opens the closed connection itself and closes it again; a query with no
                // matching rows gives an empty table, never null.
                adapter.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// 增删改，返回受影响的行数
        /// </summary>
        public int ExecuteNonQuery(string sql, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = CreateCommand(conn, sql, parameters))
            {
                conn.Open();
                // Each call has its own connection, so two calls never share a transaction.
                return cmd.ExecuteNonQuery();
            }
        }

        private static SQLiteCommand CreateCommand(SQLiteConnection conn, string sql, SQLiteParameter[] parameters)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            // null means the SQL runs with no bound parameters.
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }
    }
}

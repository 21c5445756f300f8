/*
 * Stores user accounts in a SQLite file named RemoteDb.db3 beside the running assembly and reaches
 * it through SQLiteDBHelper. Passwords are written as salted PBKDF2-SHA256 hashes marked by a
 * prefix, and at login a stored value without that prefix is compared as plain text. Login,
 * InserUser, DelUser, UpdateUser and the one-argument FindUser each create a fresh helper.
 * FindUser with a grid, UserInfoToUi and GetUserInfo reuse whichever helper was assigned last. The
 * account methods catch every exception and return false, while the grid methods bind query
 * results directly to WinForms controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace AutoControl
{
    public class UserManager
    {
        /// <summary>
        /// 数据库连接
        /// </summary>
        private string SqlCon;

        /// <summary>
        /// Shared state: several methods replace this helper and several others reuse it, so it
        /// always holds the most recently created instance for the same file.
        /// </summary>
        private SQLiteDBHelper DBHelper;

        private Assembly InstallPath = Assembly.GetExecutingAssembly();

        public UserManager()
        {
            // The path is built from the assembly's own folder, so the database follows the
            // executable and not the process working directory.
            SqlCon = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InstallPath.Location), "RemoteDb.db3");
            DBHelper = new SQLiteDBHelper(SqlCon);
        }

        /// <summary>
        /// 密码散列的标记；其后是 base64 的16字节盐和32字节 PBKDF2(SHA256) 散列
        /// </summary>
        private const string HashMark = "PBKDF2$";

        /// <summary>
        /// 密码加盐散列，存入 password 列
        /// </summary>
        private static string HashPassword(string password)
        {
            // The constructor generates a random 16-byte salt and derives with 100,000 iterations;
            // CheckPassword must use the same salt length, count, algorithm and output size, or
            // stored hashes stop matching.
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, 16, 100000, HashAlgorithmName.SHA256))
            {
                // Layout is marker + base64(16 salt bytes + 32 hash bytes); the 48 bytes encode to
                // 64 characters, so a stored value is 71 characters long.
                return HashMark + Convert.ToBase64String(kdf.Salt.Concat(kdf.GetBytes(32)).ToArray());
            }
        }

        /// <summary>
        /// 核对密码；早先的库中没有标记的密码是明文
        /// </summary>
        private static bool CheckPassword(string password, string stored)
        {
            // A null stored value never equals the non-null password that Login passes in, so such
            // a row can't log in.
            if (stored == null || !stored.StartsWith(HashMark, StringComparison.Ordinal))
            {
                return stored == password;
            }
            // Malformed base64 throws a FormatException here; Login catches it, and the attempt
            // counts as a failure.
            byte[] saved = Convert.FromBase64String(stored.Substring(HashMark.Length));
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, saved.Take(16).ToArray(), 100000, HashAlgorithmName.SHA256))
            {
                // If the decoded blob is not exactly 48 bytes, the remainder after the salt is not
                // 32 bytes long and the comparison fails.
                return kdf.GetBytes(32).SequenceEqual(saved.Skip(16));
            }
        }

        /// <summary>
        /// 验证用户
        /// </summary>
        public bool Login(string username, string password)
        {
            try
            {
                DBHelper = new SQLiteDBHelper(SqlCon);
                // Only the input is trimmed: " admin " finds a row stored as "admin", but a stored
                // name with spaces is never matched. A null username throws here and the call
                // returns false.
                string sql = "select password from User where  username=@username ";
                SQLiteParameter[] parameters =
                {
                    new SQLiteParameter("@username", username.Trim())
                };
                DataTable dt = DBHelper.ExecuteDataTable(sql, parameters);
                // If several rows share a username, a match on any of them is enough; no rows
                // means false.
                if (dt.Rows.Cast<DataRow>().Any(row => CheckPassword(password ?? string.Empty, row["password"] as string)))
                {
                    return true;
                }
                else
                { return false; }
            }
            catch (Exception)
            {
                // Database errors are reported the same way as a wrong password.
                return false;
            }
        }

        /// <summary>
        /// 插入用户
        /// </summary>
        public bool InserUser(string Username, string Password)
        {
            try
            {
                // A null name makes FindUser throw, so the call returns false. An empty name makes
                // FindUser check the whole table, so an empty username can be inserted only while
                // the table is empty.
                if (FindUser(Username) == false)
                {
                    string sql = @"insert into User(username,password)values(@username,@password)";
                    SQLiteParameter[] parameters =
                    {
                        new SQLiteParameter("@username", Username ?? string.Empty),
                        new SQLiteParameter("@password", HashPassword(Password ?? string.Empty))
                    };
                    DBHelper = new SQLiteDBHelper(SqlCon);
                    // Success means the insert affected at least one row.
                    if (DBHelper.ExecuteNonQuery(sql, parameters) > 0)
                    {
                        return true;
                    }
                    else { return false; }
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
        /// 删除用户
        /// </summary>
        /// <param name="userName">账号</param>
        /// <returns></returns>
        public bool DelUser(string userName)
        {
            try
            {
                // SQLite matches table names without regard to case, so "user" and "User" name the
                // same table; every row with this name is deleted, and a name with no rows returns
                // false.
                string sql = "delete from user where username =@username";
                SQLiteParameter[] parameters =
                {
                    new SQLiteParameter("@username", userName ?? string.Empty)
                };
                DBHelper = new SQLiteDBHelper(SqlCon);
                if (DBHelper.ExecuteNonQuery(sql, parameters) > 0)
                {
                    return true;
                }
                else { return false; }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 按条件，查找用户
        /// </summary>
        public bool FindUser(string UserName)
        {
            string sql = string.Empty;
            SQLiteParameter[] parameters = null;
            // An empty name means no filter, so the result only says whether any user exists. A
            // null name throws here, and because this method has no catch, the exception reaches
            // the caller.
            if (UserName.Equals(""))
            {
                sql = @"select * from User order by id desc";
            }
            else
            {
                sql = @"select * from User where UserName=@UserName order by id desc";
                parameters = new SQLiteParameter[] { new SQLiteParameter("@UserName", UserName) };
            }
            DBHelper = new SQLiteDBHelper(SqlCon);
            DataTable dt = DBHelper.ExecuteDataTable(sql, parameters);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 查找用户
        /// </summary>
        public bool FindUser(string UserName, DataGridView gd)
        {
            string sql = string.Empty;
            SQLiteParameter[] parameters = null;
            if (UserName.Equals(""))
            {
                // The password column is replaced by an empty string, so hashes never reach the
                // grid.
                sql = @"select id,username,'' as password from User order by id desc";
            }
            else
            {
                sql = @"select id,username,'' as password from User where UserName=@UserName order by id desc";
                parameters = new SQLiteParameter[] { new SQLiteParameter("@UserName", UserName) };
            }
            // This reuses the current helper field and does not create one.
            DataTable dt = DBHelper.ExecuteDataTable(sql, parameters);
            gd.DataSource = dt;
            gd.AllowUserToAddRows = false;
            gd.AllowUserToDeleteRows = false;
            gd.AutoSize = false;
            // Headers are renamed by position, so the select list must keep id, username and
            // password in that order; exceptions are not caught, and the method otherwise always
            // returns true.
            gd.Columns[0].HeaderCell.Value = "用户ID";
            gd.Columns[1].HeaderCell.Value = "用户名";
            gd.Columns[2].HeaderCell.Value = "密码";
            return true;
        }

        /// <summary>
        /// 更新用户
        /// </summary>
        public bool UpdateUser(string Username, string Password)
        {
            try
            {
                DBHelper = new SQLiteDBHelper(SqlCon);
                string querySql = @"select * from user where username=@username";
                SQLiteParameter[] queryParameters =
                {
                    new SQLiteParameter("@username", Username ?? string.Empty)
                };
                // Checking first makes an unknown username return false without running the
                // update.
                DataTable dt = DBHelper.ExecuteDataTable(querySql, queryParameters);
                if (dt.Rows.Count > 0)
                {
                    // Every row with this username receives the same new hash.
                    string updateSql = "update  User set  password=@password where username=@username";
                    SQLiteParameter[] updateParameters =
                    {
                        new SQLiteParameter("@password", HashPassword(Password ?? string.Empty)),
                        new SQLiteParameter("@username", Username ?? string.Empty)
                    };
                    if (DBHelper.ExecuteNonQuery(updateSql, updateParameters) > 0)
                    {
                        return true;
                    }
                    else { return false; }
                }
                else { return false; }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 已选择的UI信息载入
        /// </summary>
        public void UserInfoToUi(DataGridView dv, List<Control> Lcontrol, int erow)
        {
            try
            {
                // The query only serves as a gate: the fields are filled only while the User table
                // has at least one row, and the text comes from grid row erow.
                string sql = "select ID as ID,username as  用户名,password as 密码  from User where 1=1 ";
                DataTable dt = DBHelper.ExecuteDataTable(sql, null);
                if (dt.Rows.Count > 0)
                {
                    if (Lcontrol.Count > 0)
                    {
                        for (int i = 0; i < Lcontrol.Count; i++)
                        {
                            switch (Lcontrol[i].Name)
                            {
                                case "tb_username":  //用户名
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[1].Value.ToString();
                                    break;
                                case "tb_password":  //密码
                                    // Grids filled by FindUser or GetUserInfo carry an empty
                                    // password column, so this box receives an empty string rather
                                    // than a hash.
                                    Lcontrol[i].Text = dv.Rows[erow].Cells[2].Value.ToString();
                                    break;
                            }
                        }
                    }
                    else
                    {
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 载入页面信息
        /// </summary>
        public void GetUserInfo(DataGridView dv)
        {
            try
            {
                // Blanks the password column for display, the same as the grid overload of
                // FindUser.
                string sql = "select ID as ID,username as 用户,'' as 密码 from  User ";
                DataTable dt = DBHelper.ExecuteDataTable(sql, null);
                if (dt.Rows.Count > 0)
                {
                    dv.DataSource = dt;
                }
                else
                {
                    // An empty table clears the grid instead of showing empty columns.
                    dv.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, a failure here is shown to the user in a message box.
                MessageBox.Show("用户信息载入失败：" + ex.Message, "通知", MessageBoxButtons.OK);
            }
        }
    }
}

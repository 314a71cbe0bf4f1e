/*
 * Keeps one open connection to a private in-memory SQLite database, filled by running a script
 * file when it is constructed; ExecSql then runs parameterised queries against it.
 */
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace AppHelper
{
    /// <summary>
    /// 内存 SQLite 数据库：启动时由 SQL 脚本建立
    /// </summary>
    public class DbHelper
    {
        #region 字段
        /// <summary>
        /// The in-memory database lives only while this connection is open, so closing it would
        /// lose every table.
        /// </summary>
        private readonly SqliteConnection _conn;
        #endregion

        #region 构造
        /// <summary>
        /// 打开内存数据库并执行脚本文件（建表、插入数据）
        /// </summary>
        /// <param name="scriptPath">SQL 脚本文件路径（UTF-8）</param>
        public DbHelper(string scriptPath)
        {
            this._conn = new SqliteConnection("Data Source=:memory:");
            this._conn.Open();
            // The whole file is passed as the text of a single command.
            using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(scriptPath), this._conn))
            {
                cmd.ExecuteNonQuery();
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 执行 SQL，返回结果表；values 依次绑定到 @p0, @p1 …（新写的 SQL 一律用参数）
        /// </summary>
        public DataTable ExecSql(string sql, params object[] values)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, this._conn))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // Arguments are bound by position. For example, ExecSql("... where proid=@p0",
                    // id) binds id to @p0.
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                DataTable dt = new DataTable();
                // The adapter creates the table's columns from the result set.
                adapter.Fill(dt);
                return dt;
            }
        }
        #endregion
    }
}

using Mono.Data.Sqlite;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace eboxcore.util
{
    /// <summary>
    /// SQLite 访问（Mono.Data.Sqlite）。数据库文件不存在时，用同目录的 sys.sql 建库
    /// </summary>
    public class SQLiteHelper
    {
        public static bool SetPassWordFlag = false;
        public static string SetSignature = "";

        private static SqliteConnection Open(string conn)
        {
            if (SetPassWordFlag) conn += "Password=" + SetSignature + ";";
            string file = Regex.Match(conn, "Data Source=([^;]+)").Groups[1].Value;
            string schema = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), "sys.sql");
            bool create = !File.Exists(file) && File.Exists(schema);
            SqliteConnection connection = new SqliteConnection(conn);
            connection.Open();
            if (create)
            {
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(schema), connection))
                    cmd.ExecuteNonQuery();
            }
            return connection;
        }

        public static int ExecuteNonQuery(string conn, string sql)
        {
            using (SqliteConnection connection = Open(conn))
            using (SqliteCommand cmd = new SqliteCommand(sql, connection))
                return cmd.ExecuteNonQuery();
        }

        public static DataSet ExecuteDataSet(string conn, string sql)
        {
            using (SqliteConnection connection = Open(conn))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(sql, connection))
            {
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
        }

        /// <summary>args are bound to @p0, @p1 ... in their order.</summary>
        public static object ExecuteScalar(string conn, string sql, params object[] args)
        {
            using (SqliteConnection connection = Open(conn))
            using (SqliteCommand cmd = new SqliteCommand(sql, connection))
            {
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return cmd.ExecuteScalar();
            }
        }
    }
}

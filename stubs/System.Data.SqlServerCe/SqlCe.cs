// スタブ：SQL Server Compact（Windows 専用のエンジン）の代わり。
// プログラムが呼ぶメンバーだけを持ち、"Data Source=" が指すファイルを Microsoft.Data.Sqlite で開く。
// SQLite に無い T-SQL のうち、コードが送るもの（INTO の無い INSERT、LEN 関数）だけを補う。
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : Exception
    {
        public SqlCeException(string message, Exception inner) : base(message, inner) { }
    }

    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;
        internal SqlCeTransaction Current;

        static SqlCeConnection()
        {
            SQLitePCL.Batteries_V2.Init();
        }

        public SqlCeConnection(string connectionString)
        {
            // Only Data Source is read here; other keywords such as Password are ignored, while
            // SQL Server Compact applies them.
            Match m = Regex.Match(connectionString ?? "", @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            string path = m.Success ? m.Groups[1].Value.Trim() : "";
            if (Path.DirectorySeparatorChar == '/') path = path.Replace('\\', '/');
            Inner = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
        }

        public void Open()
        {
            // LEN here returns 0 for NULL, whereas T-SQL LEN returns NULL.
            Wrap(() => { Inner.Open(); Inner.CreateFunction("LEN", (string x) => x == null ? 0 : x.TrimEnd().Length); return 0; });
        }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }

        public SqlCeTransaction BeginTransaction()
        {
            return Current = Wrap(() => new SqlCeTransaction(this, Inner.BeginTransaction()));
        }

        public SqlCeCommand CreateCommand() { return new SqlCeCommand(null, this); }

        internal static T Wrap<T>(Func<T> f)
        {
            try { return f(); }
            catch (SqliteException ex) { throw new SqlCeException(ex.Message, ex); }
        }
    }

    public class SqlCeTransaction
    {
        readonly SqlCeConnection conn;
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection conn, SqliteTransaction inner) { this.conn = conn; Inner = inner; }

        public void Commit() { SqlCeConnection.Wrap(() => { Inner.Commit(); return 0; }); conn.Current = null; }

        public void Rollback() { SqlCeConnection.Wrap(() => { Inner.Rollback(); return 0; }); conn.Current = null; }
    }

    public class SqlCeParameterCollection
    {
        internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        public int Count { get { return Items.Count; } }

        /// <summary>
        /// Returns nothing here, whereas SQL Server Compact's AddWithValue returns the
        /// SqlCeParameter it creates.
        /// </summary>
        public void AddWithValue(string name, object value) { Items.Add(new KeyValuePair<string, object>(name, value)); }

        public void Clear() { Items.Clear(); }
    }

    public class SqlCeCommand
    {
        readonly SqlCeConnection conn;

        public SqlCeCommand(string commandText, SqlCeConnection connection) { CommandText = commandText; conn = connection; }

        public string CommandText { get; set; }
        public SqlCeTransaction Transaction { get; set; }
        public SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        // T-SQL の INSERT では INTO を省略できるが、SQLite では必須
        static readonly Regex InsertWithoutInto = new Regex(@"^(\s*INSERT)\s+(?!INTO\b)", RegexOptions.IgnoreCase);

        internal SqliteCommand Build()
        {
            SqliteCommand c = conn.Inner.CreateCommand();
            c.CommandText = InsertWithoutInto.Replace(CommandText, "$1 INTO ");
            SqlCeTransaction t = Transaction ?? conn.Current;
            if (t != null) c.Transaction = t.Inner;
            foreach (KeyValuePair<string, object> p in Parameters.Items)
            {
                c.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
            }
            return c;
        }

        public int ExecuteNonQuery()
        {
            return SqlCeConnection.Wrap(() => { using (SqliteCommand c = Build()) return c.ExecuteNonQuery(); });
        }
    }

    public class SqlCeDataAdapter : IDisposable
    {
        readonly SqlCeCommand cmd;

        public SqlCeDataAdapter(SqlCeCommand command) { cmd = command; }

        public SqlCeDataAdapter(string sql, SqlCeConnection connection) { cmd = new SqlCeCommand(sql, connection); }

        public int Fill(DataSet ds)
        {
            DataTable dt = ds.Tables.Count > 0 ? ds.Tables[0] : ds.Tables.Add("Table");
            return Fill(dt);
        }

        // 列の型は、その列の値から決める（整数だけなら long、数値だけなら double、それ以外は文字列）
        public int Fill(DataTable dt)
        {
            // Because column types here come from the values read, an all-NULL or empty column
            // becomes string; SQL Server Compact takes them from the declared column types.
            return SqlCeConnection.Wrap(() =>
            {
                using (SqliteCommand c = cmd.Build())
                using (SqliteDataReader r = c.ExecuteReader())
                {
                    var rows = new List<object[]>();
                    while (r.Read())
                    {
                        object[] v = new object[r.FieldCount];
                        r.GetValues(v);
                        rows.Add(v);
                    }
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        if (dt.Columns.Contains(r.GetName(i))) continue;
                        Type t = null;
                        foreach (object[] v in rows)
                        {
                            if (v[i] is DBNull) continue;
                            Type vt = v[i].GetType();
                            if (t == null) t = vt;
                            else if (t != vt) t = (t == typeof(long) || t == typeof(double)) && (vt == typeof(long) || vt == typeof(double)) ? typeof(double) : typeof(string);
                        }
                        dt.Columns.Add(r.GetName(i), t ?? typeof(string));
                    }
                    foreach (object[] v in rows)
                    {
                        DataRow row = dt.NewRow();
                        for (int i = 0; i < v.Length; i++)
                        {
                            row[r.GetName(i)] = v[i] is DBNull ? DBNull.Value : Convert.ChangeType(v[i], dt.Columns[r.GetName(i)].DataType);
                        }
                        dt.Rows.Add(row);
                    }
                    return rows.Count;
                }
            });
        }

        public void Dispose() { }
    }
}

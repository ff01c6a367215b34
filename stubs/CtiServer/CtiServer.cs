// スタブ：CTIサーバー（この製品の別のプログラムで、このプロジェクトには無い）の代わり。
// TCP：標準入力の「<着信番号> <自局番号>」ごとに着信を記録し、接続中の全クライアントへ通知する。
//      [SQL_QUERY]<select> と [CHK_CTI_FOLDER] に JSON（DataSet、表名「データ」）で答える。
// WCF：FileManagerService（127.0.0.1:54215）。SQL は自分のデータベース、ファイルは自分のドキュメントフォルダ。
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Hikari_Denwa_CTI_Client.FileManagerServiceReference;
using Newtonsoft.Json;

namespace CtiServer
{
    public class CtiServer : IDisposable
    {
        static readonly Encoding sjis = Encoding.GetEncoding("shift-jis");
        public static readonly string[] Folders = { "picture", "tegaki", "gazoutemp", "pdf" };

        readonly string connection;
        readonly string documents;
        readonly TcpListener listener;
        readonly ServiceHost host;
        readonly List<TcpClient> clients = new List<TcpClient>();

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public CtiServer(int port, string dataDir, string docsDir)
        {
            Directory.CreateDirectory(dataDir);
            documents = Path.GetFullPath(docsDir);
            foreach (string f in Folders) Directory.CreateDirectory(Path.Combine(documents, "Hikari Denwa CTI", f));
            string db = Path.Combine(Path.GetFullPath(dataDir), "hd_cti.sdf");
            connection = "Data Source=" + db;
            if (!File.Exists(db))
            {
                string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hd_cti.sql"));
                foreach (string sql in script.Split(new string[] { ";\n", ";\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (sql.Trim().Length > 0) Exec(sql);
                }
            }

            host = new ServiceHost(new FileManagerService(this), new Uri("http://127.0.0.1:54215/nsFileManagerServiceLibrary.FileManagerServiceLibrary"));
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, TransferMode = TransferMode.Streamed };
            host.AddServiceEndpoint(typeof(IFileManagerServiceLibrary), binding, "");
            host.Open();

            listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        // 接続を開き、値を @p0… で渡すコマンドを作る
        static SqlCeCommand Command(SqlCeConnection cn, string sql, object[] values)
        {
            cn.Open();
            SqlCeCommand cmd = cn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }

        public int Exec(string sql, params object[] values)
        {
            using (SqlCeConnection cn = new SqlCeConnection(connection))
            {
                return Command(cn, sql, values).ExecuteNonQuery();
            }
        }

        public DataTable Query(string sql, params object[] values)
        {
            DataTable dt = new DataTable("データ");
            using (SqlCeConnection cn = new SqlCeConnection(connection))
            {
                new SqlCeDataAdapter(Command(cn, sql, values)).Fill(dt);
            }
            return dt;
        }

        // クライアントのパス（\ 区切り）をこのマシンのパスにする
        public string Local_path(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        public string Documents { get { return documents; } }

        // 着信：記録して全クライアントへ通知する
        public void Call(string caller, string own_line)
        {
            string now = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            DataTable k = Query("SELECT id FROM m_kokyaku WHERE tel1 = @p0 OR tel2 = @p0 OR tel3 = @p0 OR mobile = @p0 OR ip_tel = @p0 OR fax = @p0", caller);
            Exec("INSERT INTO tyakushin_rireki (taiou_bi, tel_no, jikyoku_no, id) VALUES (@p0, @p1, @p2, @p3)", now, caller, own_line, k.Rows.Count > 0 ? k.Rows[0]["id"] : DBNull.Value);
            Send_all("日時: " + now + "\r\n着信: " + caller + "\r\n自局: " + own_line + "\r\n");
        }

        void Send_all(string text)
        {
            byte[] b = sjis.GetBytes(text);
            lock (clients)
            {
                foreach (TcpClient c in clients.ToArray())
                {
                    try { c.GetStream().Write(b, 0, b.Length); }
                    catch { clients.Remove(c); }
                }
            }
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient c = listener.AcceptTcpClient();
                    lock (clients) clients.Add(c);
                    Console.WriteLine("クライアントが接続しました。");
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        void Serve(TcpClient c)
        {
            byte[] buf = new byte[65536];
            try
            {
                NetworkStream ns = c.GetStream();
                int n;
                while ((n = ns.Read(buf, 0, buf.Length)) > 0)
                {
                    string text = sjis.GetString(buf, 0, n);
                    string reply = null;
                    if (text.StartsWith("[SQL_QUERY]"))
                    {
                        reply = "[SQL_JSON_DATA_START]" + To_json(Query(text.Substring("[SQL_QUERY]".Length))) + "[SQL_JSON_DATA_END]";
                    }
                    else if (text.StartsWith("[CHK_CTI_FOLDER]"))
                    {
                        reply = "[JSON_DATA_START]" + To_json(Folder_files()) + "[JSON_DATA_END]";
                    }
                    if (reply != null)
                    {
                        byte[] b = sjis.GetBytes(reply);
                        lock (clients) ns.Write(b, 0, b.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            lock (clients) clients.Remove(c);
            c.Close();
            Console.WriteLine("クライアントが切断しました。");
        }

        // サーバーのフォルダのファイル（folder, name, data=base64）
        DataTable Folder_files()
        {
            DataTable dt = new DataTable("データ");
            dt.Columns.Add("folder");
            dt.Columns.Add("name");
            dt.Columns.Add("data");
            foreach (string f in Folders)
            {
                foreach (string file in Directory.GetFiles(Path.Combine(documents, "Hikari Denwa CTI", f)))
                {
                    dt.Rows.Add(f, Path.GetFileName(file), Convert.ToBase64String(File.ReadAllBytes(file)));
                }
            }
            return dt;
        }

        // 日本語はそのまま（Shift_JIS）送る
        static string To_json(DataTable dt)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return JsonConvert.SerializeObject(ds);
        }

        public void Dispose()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient c in clients) c.Close();
                clients.Clear();
            }
            try { host.Close(); } catch { host.Abort(); }
        }

        // 使い方：CtiServer.exe [--port 3000] [--data フォルダ] [--docs フォルダ]
        static void Main(string[] args)
        {
            int port = 3000;
            string data = "cti_data", docs = "cti_docs";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                if (args[i] == "--data") data = args[i + 1];
                if (args[i] == "--docs") docs = args[i + 1];
            }
            CtiServer server = new CtiServer(port, data, docs);
            Console.WriteLine("CTIサーバー（代替）: TCP " + server.Port + ", WCF 127.0.0.1:54215, ドキュメント " + server.Documents);
            Console.WriteLine("着信は「<着信番号> <自局番号>」を1行ずつ入力");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] p = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length >= 2) server.Call(p[0], p[1]);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    class FileManagerService : IFileManagerServiceLibrary
    {
        readonly CtiServer server;
        string next_file = "";

        public FileManagerService(CtiServer server)
        {
            this.server = server;
        }

        public int exec_nonquery(string sql)
        {
            return server.Exec(sql);
        }

        public Responce_DB get_DataTable_from_select_DB(string sql)
        {
            return new Responce_DB { Data_Table = server.Query(sql) };
        }

        public ItemInfo GetItem()
        {
            return new ItemInfo { MyDocument = server.Documents };
        }

        public void SetString(string value)
        {
            next_file = server.Local_path(value);
        }

        public void SetStream(Stream data)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(next_file));
            using (FileStream fs = File.Create(next_file))
            {
                data.CopyTo(fs);
            }
        }

        public string[] get_fileList(string path, string pattern)
        {
            string dir = server.Local_path(path);
            return Directory.Exists(dir) ? Directory.GetFiles(dir, pattern) : new string[0];
        }

        public void Del_File(string path)
        {
            if (File.Exists(server.Local_path(path))) File.Delete(server.Local_path(path));
        }
    }
}

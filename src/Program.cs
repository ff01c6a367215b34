/*
 * Starts the application: it configures log4net, prepares the settings, the inner database and the
 * data folders, then runs the main form under an ApplicationContext. An idle check ends the
 * message loop once the main form has been disposed.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Client
{
    static class Program
    {
        // 内部データベースのパス（CTI_Client と同じ場所）
        internal static string InnerDB_Path
        {
            // The database lives under the roaming application data folder, while user files live
            // under Personal. Both paths are rebuilt on each access.
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\AGRIMO.JP\ひかり電話ＣＴＩクライアント\hd_cti.sdf"; }
        }

        // データフォルダ（CTI_Client と同じ場所）
        internal static string Data_Folder
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Hikari Denwa CTI Client"; }
        }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイント（インストーラーが行っていた準備もここで行う）
        /// </summary>
        [STAThread]
        static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            // Prepare must run before any form is created, because the synchronization context
            // switch only affects controls created afterwards, and forms read App_Data that is set
            // there.
            Prepare();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CTI_Client main = new CTI_Client();
            ApplicationContext context = new ApplicationContext(main);
            // トレイのメニューは設定画面などのモーダル画面の間も使えるので、再起動（this.Close() と Application.Restart()）がその画面の
            // ループの中から来ることがある。Mono ではそのときメイン画面のループが終わらない（終了の知らせはモーダル画面のループにしか
            // 届かず、破棄されたメイン画面あてのものは捨てられる）ので、メイン画面が破棄されていればここで終える
            EventHandler end = delegate { if (main.IsDisposed) { context.MainForm = null; Application.ExitThread(); } };
            // The handler runs every time the loop goes idle. Clearing MainForm first detaches the
            // context from the disposed form before ExitThread ends the loop.
            Application.Idle += end;
            Application.Run(context);
        }

        internal static void Prepare()
        {
            // Mono の WCF クライアントは UI スレッドの同期コンテキストがあると数回の呼び出しで応答待ちのまま止まる
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // 旧バージョンのユーザー設定を引き継ぐ
            if (!Properties.Settings.Default.IsUpgrated)
            {
                // IsUpgrated defaults to False, so the copy from the previous version's settings
                // runs once, on the first start whose settings file lacks the flag.
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.IsUpgrated = true;
                Properties.Settings.Default.Save();
            }
            // An empty connection string falls back to the inner database, as "Data Source="
            // followed by InnerDB_Path.
            if (String.IsNullOrEmpty(Properties.Settings.Default.App_Data))
            {
                Properties.Settings.Default.App_Data = "Data Source=" + InnerDB_Path;
                Properties.Settings.Default.Save();
            }

            // 空の内部データベースを配置する
            Directory.CreateDirectory(Path.GetDirectoryName(InnerDB_Path));
            if (!File.Exists(InnerDB_Path))
            {
                // An existing database is never overwritten. The empty copy must sit beside the
                // executable, or File.Copy throws.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hd_cti.sdf"), InnerDB_Path);
            }

            // データフォルダを作成する
            string my_dir = Data_Folder;
            foreach (string sub in new string[] { "picture", "tegaki", "gazoutemp", @"mail\INBOX", @"mail\INBOX.Sent", @"mail\INBOX.Sent Items", @"mail\INBOX_Sent", @"mail\INBOX_Sent Items", @"mail\Sent", @"mail\Sent Items", "db_backup", "pdf" })
            {
                // CreateDirectory leaves existing folders and their contents as they are, so this
                // loop runs at every start.
                Directory.CreateDirectory(my_dir + @"\" + sub);
            }
        }
    }
}

/*
 * Runs a hidden tray form that links this PC to a CTI server over TCP, shows incoming call notices
 * in a separate popup process and keeps a local SQL Server Compact database of settings, lines and
 * mail history. Load checks the trial counter, restores, upgrades or clears the database, connects
 * the socket and starts a one-second System.Timers.Timer that polls a POP3 or IMAP mailbox on a
 * worker thread. Socket reader threads decode Shift-JIS bytes and hand each chunk synchronously to
 * WriteReadText on the UI thread, which starts the popup for call notices and assembles framed
 * JSON into receive_jsondata for the open WCF_Connect dialog. butStart.Enabled doubles as the
 * connection flag (false means connected), counter_mail and thread_mail_abort coordinate the mail
 * timer with closing and suspend, and Properties.Settings.Default mirrors the setting table
 * through read_setting_from_DB and input_setting_for_db.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using MailKit.Search;
using MailKit;
using System.Net.Mail;
using log4net;
using Microsoft.Win32;
using System.ServiceModel;
using System.Data.SqlServerCe;
using MailKit.Net.Pop3;
using MailKit.Net.Imap;
using System.Diagnostics;
using System.Configuration;
using System.Reflection;
using AutoUpdaterDotNET;

namespace Hikari_Denwa_CTI_Client
{
    /// <summary>
    /// InitializeComponent makes the form invisible (zero opacity, minimized, no taskbar button),
    /// so users reach it through notifyIcon1's context menu, while its text boxes and Start/Stop
    /// buttons still hold state that the methods below read.
    /// </summary>
    public class CTI_Client : Form
    {
        #region グローバル変数の定義

        // log4netのインスタンスの生成
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Remaining trial launches, set in CTI_Client_Load from the NK setting after one launch is
        /// spent; it stays 0 for a licensed copy. The test "TM is not the licensed marker and
        /// nokori &lt; 0" is repeated before the connect and sync paths, and a negative value
        /// blocks them.
        /// </summary>
        int nokori = 0;

        // 別窓などをシングルトンで呼び出す宣言
        Kokyaku f = null;                   // 顧客情報登録画面のインスタンスを宣言
        /// <summary>
        /// Each dialog field is non-null only while its dialog is open: the menu handler creates
        /// it, calls ShowDialog, then closes, disposes and nulls it, so the null test keeps a
        /// second instance from being created while one is showing.
        /// </summary>
        Settei fs = null;                   // 設定画面のインスタンスを宣言
        License fl = null;                  // ライセンス登録画面のインスタンスを宣言
        TyakushinRireki ft = null;          // 着信履歴一覧画面のインスタンスを宣言
        MailRireki fm = null;               // メール履歴一覧画面のインスタンスを宣言
        /// <summary>
        /// WriteReadText calls this dialog's chk_cti_folder_callback and sql_query_callback only
        /// while the field is non-null, which in this form is only while a WCF_Connect dialog
        /// opened from Load, disp_settei or the sync menu is on screen.
        /// </summary>
        public WCF_Connect fwcf = null;     // クライアントPC同期処理画面のインスタンスを宣言
        Wizrad_CSV fie = null;              // CSV インポート/エクスポート ウイザード画面のインスタンスを宣言
        Wizrad_DB fdb = null;               // DB メンテナンス ウイザード画面のインスタンスを宣言

        /// <summary>
        /// Encrypt and Decrypt turn these strings into bytes with UTF-8, and the IV must come out
        /// at exactly 16 bytes to match the 128-bit block size set there; an IV of another byte
        /// length makes the setter throw, and Encrypt then returns an empty string.
        /// </summary>
        private const string AesIV = "AES_IV_16_BYTES_";    // 初期化ベクター
        private const string AesKey = "AES_KEY_16BYTES_";   // 暗号キー

        // フォーム
        System.Windows.Forms.Timer timerServerStart;    // サーバー起動タイマ
        /// <summary>
        /// Collects the JSON payload between the frame markers that WriteReadText recognises: a
        /// START marker resets it, later chunks are appended, and it is left in place after the
        /// callback fires, so the dialog reads the complete text at callback time.
        /// </summary>
        public string receive_jsondata = "";            // 受信データ（ひかりCTIからのデータ）
        /// <summary>
        /// These four are filled by get_computer_info; when it fails, CTI_Client_Load sets each to
        /// "error", and mac_addr becomes the first field of the encrypted update-check query.
        /// </summary>
        public string pc_name = "";                     // PC名取得用変数
        public string ip_addr = "";                     // IPアドレス取得用変数
        public string gw_addr = "";                     // GWアドレス取得用変数
        public string mac_addr = "";                    // MACアドレス取得用変数

        private System.Windows.Forms.Panel panel8;
        public System.Windows.Forms.Button butClsLog;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button butSend;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelRead;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label labelLog;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button butClsWrite;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.TextBox textBoxWrite;
        public System.Windows.Forms.TextBox textBoxLog;
        public System.Windows.Forms.TextBox textBoxRead;
        private System.Windows.Forms.Panel panel7;
        public System.Windows.Forms.Button butClsRead;
        public System.Windows.Forms.Button butStop;
        public System.Windows.Forms.Button butStart;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox picIndicator;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.TextBox textBoxPortNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBoxIp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioClient;
        private System.Windows.Forms.RadioButton radioServer;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 着信履歴ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem メール履歴表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 最前面に表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ライセンス登録ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem 顧客情報登録ToolStripMenuItem;
        private ToolStripMenuItem サーバーとの同期処理ToolStripMenuItem;
        private ToolStripMenuItem バージョンToolStripMenuItem;
        private ToolStripMenuItem オンラインヘルプToolStripMenuItem;
        private ToolStripMenuItem サーバーへ再接続ToolStripMenuItem;
        private ToolStripMenuItem データインポートエクスポートウイザードToolStripMenuItem;
        private ToolStripMenuItem 内部データメンテナンスウイザードToolStripMenuItem;
        private ToolStripMenuItem ライセンス購入ToolStripMenuItem;
        private System.Timers.Timer timer_mail;
        private IContainer components = null;

        /// <summary>
        /// One Shift-JIS encoding serves both directions: SendStringData encodes outgoing text with
        /// it, and each reader thread takes its own stateful decoder from it.
        /// </summary>
        private Encoding ecSjis = Encoding.GetEncoding("shift-jis");
        /// <summary>
        /// server, listener and threadServer are used when radioServer is checked; client and
        /// threadClient in client mode, the designer's default. StopSock picks which set to close
        /// from the same radio button.
        /// </summary>
        private TcpClient server = null;
        private TcpListener listener = null;
        private Thread threadServer = null;
        private TcpClient client = null;
        private Thread threadClient = null;

        /// <summary>
        /// Ticks counted since the last mail poll. A negative value means "poll on the next tick":
        /// Timer_mail_Elapsed raises it to 0 and goes on, so the initialiser, the resume handler
        /// and the sync and reconnect paths set -1 to force an early poll.
        /// </summary>
        long counter_mail = -1;
        /// <summary>
        /// Static gate for the timer handler: Monitor.TryEnter returns at once while the previous
        /// tick still holds it, so a slow download makes later ticks drop out instead of queuing
        /// behind it, and those dropped ticks do not advance counter_mail.
        /// </summary>
        private static object thisLock_mail = new object();
        /// <summary>
        /// Set true by FormClosing and by suspend to ask a running poll to stop; the timer handler
        /// checks it on entry and after each stored message and throws MyExitException to leave.
        /// Resume clears it again.
        /// </summary>
        bool thread_mail_abort = false;

        /// <summary>
        /// Signature shared by WriteLog and WriteReadText, so the reader threads can pass them to
        /// Invoke and BeginInvoke with a single string argument.
        /// </summary>
        private delegate void dlgWriteText(string text);
        private class MyException : Exception
        {
            public MyException()
            {
            }
        }
        private class MyException2 : Exception
        {
            public MyException2()
            {
            }
        }
        /// <summary>
        /// Thrown inside Timer_mail_Elapsed and save_mail_imap only to end a tick early; its catch
        /// is empty, and the inner finally still releases thisLock_mail on the way out.
        /// </summary>
        private class MyExitException : Exception
        {
            public MyExitException()
            {
            }
        }
        #endregion

        // コンストラクタ
        public CTI_Client()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Startup order matters: the trial count and the database restore, upgrade and clear
        /// finish before any setting is used for the connection; the socket connects before the
        /// balloon text is chosen, since butStart.Enabled reflects the result; and sync or line
        /// refresh runs last, once the socket is up.
        /// </summary>
        private void CTI_Client_Load(object sender, EventArgs e)
        {
            // Any exception in the steps below shows its message and skips everything after it,
            // including the mail timer and update check; the upgrade-failure returns likewise
            // leave the form running with no connection and no mail polling.
            try
            {
                #region 製品チェック
                // 体験版だった場合は、体験版モードにする
                if (Properties.Settings.Default.TM != "OFF+S-CL")
                {
                    // Any TM value other than the licensed marker means trial mode, in which both
                    // licence menus are shown and one launch is counted down from NK.
                    ライセンス登録ToolStripMenuItem.Visible = true;
                    ライセンス購入ToolStripMenuItem.Visible = true;

                    // Example: NK "3" gives nokori 2, saved as "2", and the message reports 2
                    // launches left; NK "0" gives -1, saved as "-1", with the limit notice. From
                    // then on each launch computes -2 and stores "-1" again, so the stored value
                    // stays at -1. A non-numeric NK makes int.Parse throw into the outer catch and
                    // startup stops.
                    nokori = int.Parse(Properties.Settings.Default.NK);
                    nokori--;
                    if (nokori < 0)
                    {
                        Properties.Settings.Default.NK = "-1";
                        Properties.Settings.Default.Save();
                        Logs_MessageBox.Show("体験版モードでの起動制限回数に達しました。\r\n以後は、一部機能に制限がかかります。\r\n\r\nライセンス登録されますと、機能制限が解除されます。", "製品チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        Properties.Settings.Default.NK = nokori.ToString();
                        Properties.Settings.Default.Save();
                        Logs_MessageBox.Show("ライセンス登録されるまでは、体験版モードとなります。\r\n　　　　　　（残り" + nokori.ToString() + "回　起動できます。）", "製品チェック", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    ライセンス登録ToolStripMenuItem.Visible = false;
                    ライセンス購入ToolStripMenuItem.Visible = false;
                }
                #endregion

                #region 内部データベースのリストア
                // A ".old" copy beside the per-user config file is taken as a restore request: the
                // restore flag is switched on, and the live database file, if present, is copied
                // to hd_cti.sdf.old, which becomes the restore source.
                Configuration c = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                if (System.IO.File.Exists(c.FilePath + ".old"))
                {
                    Properties.Settings.Default.InnorDB_Restore = "ON";
                    // The database lives at a fixed path under the roaming application data
                    // folder; the same path is built again further down and in InnerDB_Clear and
                    // InnerDB_Restore, so all of them must change together.
                    string innerdb_fpath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\AGRIMO.JP\ひかり電話ＣＴＩクライアント\hd_cti.sdf";
                    if (System.IO.File.Exists(innerdb_fpath))
                    {
                        System.IO.File.Copy(innerdb_fpath, innerdb_fpath + ".old", true);
                        Properties.Settings.Default.InnorDB_Restore_FPash = innerdb_fpath + ".old";
                    }
                }
                // リストア
                if (Properties.Settings.Default.InnorDB_Restore == "ON")
                {
                    // リストア処理
                    if (InnerDB_Restore(Properties.Settings.Default.InnorDB_Restore_FPash))
                    {
                        // 内部データベースのアップグレード処理
                        if (!db_upgrade())
                        {
                            // Returning here, or at the settings read just below, skips the flag
                            // reset at the end of this block, so the restore is attempted again at
                            // the next launch; db_upgrade runs first because the restored file may
                            // carry an older schema that read_setting_from_DB could not read.
                            Logs_MessageBox.Show("内部データベースのアップグレード処理に失敗しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // 設定テーブル読込
                        if (!read_setting_from_DB())
                        {
                            Cursor.Current = Cursors.Default;
                            return;
                        }
                        // リストア完了
                        if (!String.IsNullOrEmpty(Properties.Settings.Default.IDBR_cti_svr_addr)) Properties.Settings.Default.cti_svr_addr = Properties.Settings.Default.IDBR_cti_svr_addr;
                        // Non-empty IDBR_ values take precedence over the server address and port
                        // that read_setting_from_DB has just copied from the restored setting row.
                        if (!String.IsNullOrEmpty(Properties.Settings.Default.IDBR_listen_port)) Properties.Settings.Default.listen_port = Properties.Settings.Default.IDBR_listen_port;
                        Properties.Settings.Default.Save();
                        Logs_MessageBox.Show("内部データベースがリストアされました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        Logs_MessageBox.Show("内部データベースのリストアに失敗しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Reached whether the copy succeeded or failed, so a failed restore is
                    // reported once rather than retried on each launch.
                    Properties.Settings.Default.InnorDB_Restore = "OFF";
                    Properties.Settings.Default.InnorDB_Restore_FPash = "";
                    Properties.Settings.Default.Save();

                    // 2017/07/26 DB保存時の.oldファイルを削除する
                    if (System.IO.File.Exists(c.FilePath + ".old"))
                    {
                        // Removing both .old files clears the restore request; otherwise the check
                        // at the top of this region would switch restore on again at the next
                        // start.
                        System.IO.File.Delete(c.FilePath + ".old");
                        string innerdb_fpath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\AGRIMO.JP\ひかり電話ＣＴＩクライアント\hd_cti.sdf";
                        if (System.IO.File.Exists(innerdb_fpath + ".old"))
                        {
                            System.IO.File.Delete(innerdb_fpath + ".old");
                        }
                    }
                }
                // リストアなしの場合、データベースのアップグレードだけは行う
                else
                {
                    // 内部データベースのアップグレード処理
                    if (!db_upgrade())
                    {
                        Logs_MessageBox.Show("内部データベースのアップグレード処理に失敗しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                #endregion

                #region 内部データベースのクリア
                // A clear request replaces the live database with the bundled template and then
                // rebuilds the data folder tree under Documents; the flag is switched off
                // afterwards either way, so one request clears at most once.
                if (Properties.Settings.Default.InnorDB_Syokika == "ON")
                {
                    // 初期化処理
                    if (InnerDB_Clear())
                    {
                        Logs_MessageBox.Show("内部データベースが初期化されました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // データフォルダの削除
                        string my_dir = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        try
                        {
                            // Directory.Delete throws when the folder does not exist, and since
                            // the recreation shares this try block, none of the subfolders below
                            // is created in that case; the folder error message is shown instead.
                            System.IO.Directory.Delete(my_dir + @"\Hikari Denwa CTI Client", true);

                            // データフォルダの再作成
                            System.IO.Directory.CreateDirectory(my_dir + @"\Hikari Denwa CTI Client");
                            System.IO.Directory.CreateDirectory(my_dir + @"\Hikari Denwa CTI Client" + @"\picture");
                            System.IO.Directory.CreateDirectory(my_dir + @"\Hikari Denwa CTI Client" + @"\tegaki");
                            System.IO.Directory.CreateDirectory(my_dir + @"\Hikari Denwa CTI Client" + @"\gazoutemp");
                            System.IO.Directory.CreateDirectory(my_dir + @"\Hikari Denwa CTI Client" + @"\mail");
                            // These mail subfolders match the seven folders whose files
                            // Timer_mail_Elapsed deletes when the configured address has no
                            // history, and save_mail_imap writes .eml files into mail under each
                            // IMAP folder's name, so the names must stay in step.
                            System.IO.Directory.CreateDirectory(my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\INBOX");
                            System.IO.Directory.CreateDirectory(my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\INBOX.Sent");
                            System.IO.Directory.CreateDirectory(my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\INBOX.Sent Items");
                            System.IO.Directory.CreateDirectory(my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\INBOX_Sent");
                            System.IO.Directory.CreateDirectory(my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\INBOX_Sent Items");
                            System.IO.Directory.CreateDirectory(my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\Sent");
                            System.IO.Directory.CreateDirectory(my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\Sent Items");
                            System.IO.Directory.CreateDirectory(my_dir + @"\Hikari Denwa CTI Client" + @"\db_backup");
                            System.IO.Directory.CreateDirectory(my_dir + @"\Hikari Denwa CTI Client" + @"\pdf");
                        }
                        catch
                        {
                            Logs_MessageBox.Show("データフォルダの再作成に失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        Logs_MessageBox.Show("内部データベースの初期化に失敗しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    Properties.Settings.Default.InnorDB_Syokika = "OFF";
                    Properties.Settings.Default.Save();
                }
                #endregion

                // クライアント共通設定に保存されているライセンスキーの再セット　NEW
                if (Check_InnerDB_is_Cleared())
                {
                    // When the setting row is found empty, every user setting returns to its
                    // default except these four, so the connection string, product code, trial
                    // counter and upgrade flag survive; without the copies the reset would also
                    // restore the default trial count.
                    string mybuf1 = Properties.Settings.Default.App_Data;
                    string mybuf2 = Properties.Settings.Default.TM;
                    string mybuf3 = Properties.Settings.Default.NK;
                    bool mybuf4 = Properties.Settings.Default.IsUpgrated;

                    Properties.Settings.Default.Reset();
                    Properties.Settings.Default.App_Data = mybuf1;
                    Properties.Settings.Default.TM = mybuf2;
                    Properties.Settings.Default.NK = mybuf3;
                    Properties.Settings.Default.IsUpgrated = mybuf4;
                    Properties.Settings.Default.Save();
                }

                // アプリケーション終了時の処理を追加　
                Application.ApplicationExit += new EventHandler(OnApplicationExit);

                // 起動・復帰から通信開始までの処理
                Microsoft.Win32.SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;

                // ClientStart and ServerStart read the address and port from these text boxes, not
                // from the settings, so the boxes must be filled before butStart_Click below.
                Cursor.Current = Cursors.WaitCursor;
                textBoxIp.Text = Properties.Settings.Default.cti_svr_addr;              // CTIサーバーアドレス
                textBoxPortNo.Text = Properties.Settings.Default.listen_port;           // Listenポート番号

                #region 最前面表示
                if (Properties.Settings.Default.top_most == "ON")
                {
                    最前面に表示ToolStripMenuItem.Checked = true;
                }
                else
                {
                    最前面に表示ToolStripMenuItem.Checked = false;
                }
                #endregion
                // A trial past its launch limit skips the automatic connection, which leaves
                // butStart enabled; the later checks read that as "not connected".
                if (Properties.Settings.Default.TM != "OFF+S-CL" && nokori < 0)
                {
                }
                else
                {
                    // Connecting needs both the address and the port; with either empty the form
                    // starts disconnected and the balloon below asks for setup.
                    if (!String.IsNullOrEmpty(Properties.Settings.Default.cti_svr_addr) && !String.IsNullOrEmpty(Properties.Settings.Default.listen_port))
                    {
                        // CTIサーバーに接続する
                        butStart_Click(sender, e);
                    }
                }

                #region 通知領域からのメッセージ
                // Builds the query appended to the update check: mac_addr, OS version, "32" or
                // "64", product version, TM and an empty sixth field joined by commas, so the
                // plain text always ends in a comma, then encrypted and prefixed with "?". If
                // anything here throws, the suffix stays empty and the check is made with no query
                // at all.
                string mail_type = "";
                try
                {
                    // A false return only means an exception was thrown while reading adapters; a
                    // PC with no usable adapter still returns true with whatever values the scan
                    // left.
                    if (!get_computer_info())
                    {
                        pc_name = "error";
                        ip_addr = "error";
                        gw_addr = "error";
                        mac_addr = "error";
                    }

                    // OS
                    OperatingSystem os0 = Environment.OSVersion;
                    string os_ver = os0.Version.ToString();
                    // Reports the bitness of the operating system, not of this process.
                    string bit = "32";
                    if (Environment.Is64BitOperatingSystem)
                    {
                        bit = "64";
                    }
                    string prg_ver = Application.ProductVersion.ToString();

                    // 製品コード
                    string mykbn = Properties.Settings.Default.TM;

                    // エンドユーザーＩＤ
                    string mykbn2 = "";

                    // AE暗号
                    string hikisuu = mac_addr + "," + os_ver + "," + bit + "," + prg_ver + "," + mykbn + "," + mykbn2;
                    // Encrypt returns an empty string on failure, in which case the suffix becomes
                    // a bare "?".
                    string aetext = Encrypt(hikisuu);
                    string buf = Decrypt(aetext);
                    string[] strBuf2 = buf.Split(',');

                    // AE暗号
                    mail_type = "?" + aetext;
                }
                catch
                {
                    mail_type = "";
                }

                // butStart disabled means StartSock succeeded, so the short success balloon is
                // shown; otherwise one of three reasons is chosen below (trial ended, setup
                // missing, connection failed) and shown for 10 seconds.
                if (butStart.Enabled == false)
                {
                    if (Properties.Settings.Default.TM != "OFF+S-CL")
                    {
                        notifyIcon1.BalloonTipTitle = "ひかり電話ＣＴＩクライアント（体験版）";
                    }
                    else
                    {
                        notifyIcon1.BalloonTipTitle = "ひかり電話ＣＴＩクライアント";
                    }
                    notifyIcon1.BalloonTipText = "システムが起動しました。";
                    notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                    notifyIcon1.ShowBalloonTip(1000);
                }
                else
                {
                    if (Properties.Settings.Default.TM != "OFF+S-CL")
                    {
                        notifyIcon1.BalloonTipTitle = "ひかり電話ＣＴＩクライアント（体験版）";
                        // NK holds "-1" only once the launch limit has been reached, so a negative
                        // value here names the trial end as the reason.
                        if (int.Parse(Properties.Settings.Default.NK) < 0)
                        {
                            notifyIcon1.BalloonTipText = "CTIサーバーへの接続に失敗しました。\n（理由：体験版モード終了）";
                            notifyIcon1.BalloonTipIcon = ToolTipIcon.Error;
                        }
                        else
                        {
                            // CTIサーバー設定ができていない場合は、設定を促す
                            if (String.IsNullOrEmpty(Properties.Settings.Default.cti_svr_addr))
                            {
                                notifyIcon1.BalloonTipText = "システムが起動しました。\n初期設定を行ってください。";
                                notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                            }
                            else
                            {
                                notifyIcon1.BalloonTipText = "CTIサーバーへの接続に失敗しました。\n（理由：サーバー停止 or 接続設定の誤り）";
                                notifyIcon1.BalloonTipIcon = ToolTipIcon.Error;
                            }
                        }
                    }
                    else
                    {
                        notifyIcon1.BalloonTipTitle = "ひかり電話ＣＴＩクライアント";
                        // CTIサーバー設定ができていない場合は、設定を促す
                        if (String.IsNullOrEmpty(Properties.Settings.Default.cti_svr_addr))
                        {
                            notifyIcon1.BalloonTipText = "システムが起動しました。\n初期設定を行ってください。";
                            notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                        }
                        else
                        {
                            notifyIcon1.BalloonTipText = "CTIサーバーへの接続に失敗しました。\n（理由：サーバー停止 or 接続設定の誤り）";
                            notifyIcon1.BalloonTipIcon = ToolTipIcon.Error;
                        }
                    }
                    notifyIcon1.ShowBalloonTip(10000);
                }
                #endregion

                // メール用タイマースタート
                thread_mail_abort = false;
                // スレッドタイマを生成（1秒間隔）
                timer_mail = new System.Timers.Timer();
                // System.Timers.Timer raises Elapsed on thread-pool threads, which is why the
                // handler and the database helpers it calls reach the UI through Invoke; the 1000
                // ms interval is the unit counter_mail counts in.
                timer_mail.Interval = 1000;
                timer_mail.Elapsed += new System.Timers.ElapsedEventHandler(Timer_mail_Elapsed);
                timer_mail.Start();

                Cursor.Current = Cursors.Default;

                // Starts the update check against the fixed update manifest address with the
                // encrypted query appended.
                AutoUpdater.Start("http://evnenia.jp/update_sw/Hikari_Denwa_CTI_Client/autoupdate.xml" + mail_type);

                // Same trial gate as above; when allowed, startup either opens the full
                // synchronisation dialog (auto-sync setting "1") or only refreshes the m_gaisen
                // line table from the server, and both require a live connection.
                if (Properties.Settings.Default.TM != "OFF+S-CL" && nokori < 0)
                {
                }
                else
                {
                    if (Properties.Settings.Default.chk_auto_douki == "1")
                    {
                        if (butStart.Enabled == false)
                        {
                            // ＣＴＩサーバー＞クライアントＰＣへの同期処理ウインドウ
                            if (fwcf == null)
                            {
                                // fwcf must be assigned before ShowDialog because WriteReadText
                                // routes JSON replies to it while the dialog is open; nulling it
                                // afterwards stops those callbacks.
                                fwcf = new WCF_Connect();
                                fwcf.ShowDialog(this);
                                fwcf.Close();
                                fwcf.Dispose();
                                fwcf = null;

                                // Forces a mail poll on the next timer tick once synchronisation
                                // has finished.
                                counter_mail = -1;
                            }
                        }
                        else
                        {
                            Logs_MessageBox.Show("CTIサーバーへ接続できなかったため、データ同期処理は失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // 内部データベースの外線テーブルをクリアし、ＣＴＩサーバーからの自局番号情報をセットする
                        if (butStart.Enabled == false)
                        {
                            // Replaces the local m_gaisen rows with the server's copy; a false
                            // return covers an unreachable query proxy as well as a database
                            // error.
                            if (!CopyData_gaisen_from_ServerDB_to_CurrentDB())
                            {
                                Logs_MessageBox.Show("CTIサーバーの自局番号情報の受信に失敗しました。\r\n\r\n設定を確認してください。", "データ受信エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
            }
        }

        // コンピュータ情報を取得する
        private bool get_computer_info()
        {
            bool ret = false;
            bool ret1 = false;

            // Cleared first so a failure part way through leaves empty strings rather than values
            // from an earlier call.
            pc_name = "";
            ip_addr = "";
            gw_addr = "";
            mac_addr = "";

            try
            {
                pc_name = Dns.GetHostName();
                System.Net.NetworkInformation.NetworkInterface[] adapters = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

                foreach (System.Net.NetworkInformation.NetworkInterface adapter in adapters)
                {
                    if (adapter.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up &&
                        adapter.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback &&
                        adapter.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Tunnel &&
                        adapter.Name.IndexOf("Npcap Loopback Adapter") < 0)
                    {
                        System.Net.NetworkInformation.IPInterfaceProperties adapterProperties = adapter.GetIPProperties();

                        // IPアドレスを取得する
                        System.Net.NetworkInformation.UnicastIPAddressInformationCollection uniCast = adapterProperties.UnicastAddresses;
                        foreach (System.Net.NetworkInformation.UnicastIPAddressInformation uni in uniCast)
                        {
                            ip_addr = uni.Address.ToString();
                            if (uni.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && !ip_addr.StartsWith("169.254."))
                            {
                                ret1 = true;
                                break;
                            }
                        }

                        // ゲートウェイアドレスを取得する
                        System.Net.NetworkInformation.GatewayIPAddressInformationCollection gatewayCast = adapterProperties.GatewayAddresses;
                        foreach (System.Net.NetworkInformation.GatewayIPAddressInformation gateway in gatewayCast)
                        {
                            // Only the adapter's first gateway is kept.
                            gw_addr = gateway.Address.ToString();
                            break;
                        }

                        // MACアドレスを取得する
                        System.Net.NetworkInformation.PhysicalAddress PhysicalAddress = adapter.GetPhysicalAddress();
                        // PhysicalAddress.ToString gives the hex digits with no separators.
                        mac_addr = PhysicalAddress.ToString();

                        // Stops at the first adapter that produced a usable IPv4 address, so its
                        // MAC and gateway stay paired with that address.
                        if (ret1) break;
                    }
                }

                // Reached even when no adapter qualified; only an exception yields false.
                ret = true;
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ret;
        }

        // 暗号化
        private string Encrypt(string text)
        {
            // AES-128 in CBC mode with PKCS7 padding over the UTF-16LE bytes of the text, returned
            // as Base64; any failure returns an empty string. Example: 10 characters give 20
            // bytes, padded to 32, which Base64 renders as 44 characters.
            try
            {
                //AesCryptoServiceProviderのRijndaelインスタンスを作成
                AesCryptoServiceProvider aes = new AesCryptoServiceProvider();

                //暗号化の設定
                aes.BlockSize = 128;                            //初期化ベクトルサイズ
                aes.KeySize = 128;                              //キーサイズ
                aes.IV = Encoding.UTF8.GetBytes(AesIV);         //初期化ベクトル
                aes.Key = Encoding.UTF8.GetBytes(AesKey);       //暗号鍵
                aes.Mode = CipherMode.CBC;                      //暗号化モード
                aes.Padding = PaddingMode.PKCS7;                //暗号化形式

                //UTF16文字列をbyte型配列に変換
                byte[] data = Encoding.Unicode.GetBytes(text);

                //暗号化文字列の生成
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    // TransformFinalBlock processes the whole input, padding included, in one
                    // call.
                    byte[] target = encryptor.TransformFinalBlock(data, 0, data.Length);
                    return Convert.ToBase64String(target);
                }
            }
            catch
            {
                return "";
            }
        }

        // 復号化
        private string Decrypt(string text)
        {
            // Exact inverse of Encrypt with the same key and IV; invalid Base64, a wrong length or
            // bad padding all return an empty string instead of throwing.
            try
            {
                //AesCryptoServiceProviderのRijndaelインスタンスを作成
                AesCryptoServiceProvider aes = new AesCryptoServiceProvider();

                //暗号化の設定
                aes.BlockSize = 128;                            //初期化ベクトルサイズ
                aes.KeySize = 128;                              //キーサイズ
                aes.IV = Encoding.UTF8.GetBytes(AesIV);         //初期化ベクトル
                aes.Key = Encoding.UTF8.GetBytes(AesKey);       //暗号鍵
                aes.Mode = CipherMode.CBC;                      //暗号化モード
                aes.Padding = PaddingMode.PKCS7;                //暗号化形式

                //Base64文字列をbyte型配列に変換
                byte[] data = Convert.FromBase64String(text);

                //復号化文字列の生成
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    // Decoded as UTF-16LE to match Encrypt; decoding with another encoding would
                    // give garbled text rather than an error.
                    byte[] target = decryptor.TransformFinalBlock(data, 0, data.Length);
                    return Encoding.Unicode.GetString(target);
                }
            }
            catch
            {
                return "";
            }
        }

        // 内部データベースの外線テーブルをクリアし、ＣＴＩサーバーからの自局番号情報をセットする
        private bool CopyData_gaisen_from_ServerDB_to_CurrentDB()
        {
            // The connection and transaction are opened before the try, so a failure to open the
            // local database propagates to the caller instead of returning false.
            bool ret = false;
            // Properties.Settings.Default.App_Data holds the SQL Server Compact connection string
            // that every database helper in this form uses.
            SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data);
            cn.Open();
            SqlCeTransaction tran = cn.BeginTransaction();
            SqlCeCommand cmd = cn.CreateCommand();
            cmd.Transaction = tran;

            try
            {
                string sql = "SELECT * FROM m_gaisen";

                CtiServerDB csdb = new CtiServerDB();
                // A null proxy means the server query service was not reached; the method then
                // returns false without touching m_gaisen, and the uncommitted transaction ends
                // when the connection closes in finally.
                if (csdb.proxy != null)
                {
                    DataTable dt_sv = csdb.query(sql);
                    csdb.close();

                    // 問い合わせした件数が０件以上なら、ＣＴＩサーバーから新しくデータ登録
                    if (dt_sv.Rows.Count > 0)
                    {
                        // DELETE
                        cmd.CommandText = "DELETE FROM m_gaisen";
                        // The delete and all inserts share one transaction, so a failing row rolls
                        // the table back to its previous contents instead of leaving it half
                        // filled.
                        cmd.ExecuteNonQuery();

                        // ループ分 INSERT
                        for (int i = 0; i < dt_sv.Rows.Count; i++)
                        {
                            // Clearing the parameters per row lets sql_param name them @p0, @p1
                            // and @p2 again. Example: server row id 5 with an empty youto becomes
                            // "INSERT m_gaisen (...) VALUES (5, @p0, @p1, @p2)" with @p2 bound to
                            // DBNull; the id is inlined unquoted by sql_atai mode 2, and an empty
                            // id becomes the literal null.
                            cmd.Parameters.Clear();
                            cmd.CommandText = "INSERT m_gaisen (\r\n" +
                                                "id,\r\n" +
                                                "gaisen_tel,\r\n" +
                                                "daihyou_tel,\r\n" +
                                                "youto\r\n" +
                                                ") VALUES (" +
                                                sql_atai(dt_sv.Rows[i]["id"].ToString(), 2) + ",\r\n" +
                                                sql_param(cmd, dt_sv.Rows[i]["gaisen_tel"].ToString()) + ",\r\n" +
                                                sql_param(cmd, dt_sv.Rows[i]["daihyou_tel"].ToString()) + ",\r\n" +
                                                sql_param(cmd, dt_sv.Rows[i]["youto"].ToString()) + "\r\n)\r\n";
                            cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                        ret = true;
                    }
                    else if (dt_sv.Rows.Count == 0)
                    {
                        // DELETE
                        cmd.CommandText = "DELETE FROM m_gaisen";
                        // An empty server table empties the local one too, keeping both identical.
                        cmd.ExecuteNonQuery();
                        tran.Commit();
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached by any exception after the transaction began, including a failing server
                // query.
                tran.Rollback();
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                }
            }

            return ret;
        }

        // ＪＳＯＮデータ→ＤａｔａＴａｂｌｅ変換
        public DataTable JSON_to_DataTable(string text)
        {
            // Expects the JSON of a whole DataSet and returns its table named "データ".
            DataTable dt = null;

            try
            {
                DataSet ds = Newtonsoft.Json.JsonConvert.DeserializeObject<DataSet>(text);
                // If the JSON parses but has no table of that name, the indexer returns null, and
                // so does this method.
                dt = ds.Tables["データ"];
            }
            catch
            {
                // Unparseable text yields an empty table with the expected name, so callers get a
                // table rather than null in that case.
                dt = new DataTable("データ");
            }

            return dt;
        }

        // データベースにクライアント共通設定にライセンスキーがＮＵＬＬ　⇒　ＴＲＵＥを返す
        private bool Check_InnerDB_is_Cleared()
        {
            // Returns true only when setting row '01' exists and every listed column is empty; a
            // missing row, any filled column or an error returns false, and Load resets the
            // application settings only on true.
            bool ret = false;
            SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data);
            cn.Open();

            try
            {
                string sql = "SELECT * FROM setting WHERE id = '01'";

                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, cn))
                {
                    da.Fill(ds);
                    da.Dispose();
                }

                // The connection is closed before the checks, which work on the filled DataSet.
                cn.Close();

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The first non-empty column returns false at once, so the order of these
                    // checks does not change the result.
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["ip_addr"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["listen_port"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["txt_smart_connect_port"].ToString())) return ret;

                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["chk_auto_douki"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["cmb_douki_kokyaku"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["cmb_douki_tyakushin"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["cmb_douki_settei"].ToString())) return ret;

                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["disp_timer"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["tou_mess"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["mitou_mess1"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["mitou_mess2"].ToString())) return ret;

                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["USER_NM"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["Mail"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["AccountKbn"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["Tsuuchi1"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["Tsuuchi_Maddr_1"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["MojiCode1"].ToString())) return ret;

                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["chk_web_1"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["site_1"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["url_str_1"].ToString())) return ret;

                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["chk_prog1"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["cmb_prog_jikyoku1"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["txt_prog_path1"].ToString())) return ret;

                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["chk_brow1"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["cmb_brow_jikyoku1"].ToString())) return ret;
                    if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["txt_brow_url1"].ToString())) return ret;

                    ret = true;
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ret;
        }

        // 内部データベースのクリア
        private bool InnerDB_Clear()
        {
            // Overwrites the live database with hd_cti.sdf from the current working directory; if
            // no live database exists, nothing is copied and false is returned.
            bool ret = false;

            try
            {
                string buf = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\AGRIMO.JP\ひかり電話ＣＴＩクライアント\hd_cti.sdf";
                if (System.IO.File.Exists(buf))
                {
                    System.IO.File.Copy(@".\hd_cti.sdf", buf, true);
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ret;
        }

        // 内部データベースのリストア
        private bool InnerDB_Restore(string restore_pash)
        {
            // Copies the given file over the live database; an empty path, or either file missing,
            // returns false without copying.
            bool ret = false;

            try
            {
                if (restore_pash != "")
                {
                    string buf = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\AGRIMO.JP\ひかり電話ＣＴＩクライアント\hd_cti.sdf";
                    if (System.IO.File.Exists(restore_pash) && System.IO.File.Exists(buf))
                    {
                        System.IO.File.Copy(restore_pash, buf, true);
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ret;
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Raises the abort flag, blocks the UI thread for three seconds so a poll in progress
            // can notice it between messages, stops the mail timer, and only then closes the
            // socket.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // 動作中の全てのスレッドを強制終了させる
                thread_mail_abort = true;
                logger.Debug("動作中の全てのスレッドを強制終了させる");
                // 全スレッドが終了するまで3秒待つ
                Thread.Sleep(3000);
                logger.Debug("全スレッドが終了するまで3秒待つ");
                // スレッドタイマを停止する（メール用）
                timer_mail.Stop();
                logger.Debug("スレッドタイマー（メール用）の停止");
                // Stopボタン押下
                butStop_Click(sender, e);
                logger.Debug("Stopボタン押下");

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
            }
        }

        // アプリケーション終了時の処理
        private void OnApplicationExit(object sender, EventArgs e)
        {
            try
            {
                //タスクバーのアイコンを消す
                notifyIcon1.Visible = false;
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 通知領域の右クリック
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosing and FormClosed, whose handlers stop the mail timer,
                // disconnect and remove the event subscriptions.
                if (Logs_MessageBox.Show("ひかり電話ＣＴＩクライアントを終了してもよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    //アプリケーションを終了する
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // メニュー　サーバーに再接続
        public void cti_server_reconnect(object sender, EventArgs e)
        {
            // For an expired trial the reconnect is skipped; the line refresh and balloon below
            // still run and reflect the unchanged connection state.
            if (Properties.Settings.Default.TM != "OFF+S-CL" && nokori < 0)
            {
            }
            else
            {
                //　一旦切断
                butStop_Click(sender, e);

                // StopSock above has re-enabled butStart, so butStart.Enabled below reflects only
                // this new attempt; with address or port empty the form stays disconnected.
                if (!String.IsNullOrEmpty(Properties.Settings.Default.cti_svr_addr) && !String.IsNullOrEmpty(Properties.Settings.Default.listen_port))
                {
                    //　接続
                    butStart_Click(sender, e);
                }

                // タイマーを止めるため
                counter_mail = -1;
            }

            // 内部データベースの外線テーブルをクリアし、ＣＴＩサーバーからの自局番号情報をセットする
            if (butStart.Enabled == false)
            {
                // Runs only when connected; a failure is reported but does not affect the
                // connection.
                if (!CopyData_gaisen_from_ServerDB_to_CurrentDB())
                {
                    Logs_MessageBox.Show("CTIサーバーの自局番号情報の受信に失敗しました。\r\n\r\n設定を確認してください。", "データ受信エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // 稼動状態
            if (butStart.Enabled == false)
            {
                // 通知領域からのメッセージ
                if (Properties.Settings.Default.TM != "OFF+S-CL")
                {
                    // The title marks trial mode; the success balloon is short, while the failure
                    // balloons below stay 10 seconds.
                    notifyIcon1.BalloonTipTitle = "ひかり電話ＣＴＩクライアント（体験版）";
                }
                else
                {
                    notifyIcon1.BalloonTipTitle = "ひかり電話ＣＴＩクライアント";
                }
                notifyIcon1.BalloonTipText = "CTIサーバーへ再接続しました。";
                notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                notifyIcon1.ShowBalloonTip(1000);
            }
            else
            {
                if (Properties.Settings.Default.TM != "OFF+S-CL")
                {
                    notifyIcon1.BalloonTipTitle = "ひかり電話ＣＴＩクライアント（体験版）";
                    // Same reason choice as in Load, except that a missing port also counts as
                    // missing setup here.
                    if (int.Parse(Properties.Settings.Default.NK) < 0)
                    {
                        notifyIcon1.BalloonTipText = "CTIサーバーへの接続に失敗しました。\n（理由：体験版モード終了）";
                        notifyIcon1.BalloonTipIcon = ToolTipIcon.Error;
                    }
                    else if (String.IsNullOrEmpty(Properties.Settings.Default.cti_svr_addr) || String.IsNullOrEmpty(Properties.Settings.Default.listen_port))
                    {
                        notifyIcon1.BalloonTipText = "初期設定が未だのようです。\n先に初期設定を行ってください。";
                        notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                    }
                    else
                    {
                        notifyIcon1.BalloonTipText = "CTIサーバーへの接続に失敗しました。\n（理由：サーバー停止 or 接続設定の誤り）";
                        notifyIcon1.BalloonTipIcon = ToolTipIcon.Error;
                    }
                }
                else
                {
                    notifyIcon1.BalloonTipTitle = "ひかり電話ＣＴＩクライアント";
                    // CTIサーバー設定ができていない場合は、設定を促す
                    if (String.IsNullOrEmpty(Properties.Settings.Default.cti_svr_addr) || String.IsNullOrEmpty(Properties.Settings.Default.listen_port))
                    {
                        notifyIcon1.BalloonTipText = "初期設定が未だのようです。\n先に初期設定を行ってください。";
                        notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                    }
                    else
                    {
                        notifyIcon1.BalloonTipText = "CTIサーバーへの接続に失敗しました。\n（理由：サーバー停止 or 接続設定の誤り）";
                        notifyIcon1.BalloonTipIcon = ToolTipIcon.Error;
                    }
                }
                notifyIcon1.ShowBalloonTip(10000);
            }
        }

        // 通知領域右クリック　設定画面へジャンプ
        private void disp_settei(object sender, EventArgs e)
        {
            // Records the connection state as line "ON" or "OFF" and saves it before Settei opens,
            // so the dialog can read it from the settings.
            try
            {
                if (butStart.Enabled == false)
                {
                    Properties.Settings.Default.line = "ON";
                }
                else
                {
                    Properties.Settings.Default.line = "OFF";
                }
                Properties.Settings.Default.Save();

                DialogResult ret = DialogResult.Cancel;
                // Only an OK result from the settings dialog goes on to reconnecting, since the
                // address or port may have changed.
                if (fs == null)
                {
                    fs = new Settei();

                    //　設定画面　呼び出し
                    ret = fs.ShowDialog(this);
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }

                if (ret != DialogResult.OK) return;

                Cursor.Current = Cursors.WaitCursor;

                //　サーバーへ再接続
                cti_server_reconnect(sender, e);

                // After reconnecting, the same sync-or-line-refresh choice as in Load.
                if (Properties.Settings.Default.TM != "OFF+S-CL" && nokori < 0)
                {
                }
                else
                {
                    if (Properties.Settings.Default.chk_auto_douki == "1")
                    {
                        if (butStart.Enabled == false)
                        {
                            // ＣＴＩサーバー＞クライアントＰＣへの同期処理ウインドウ
                            if (fwcf == null)
                            {
                                fwcf = new WCF_Connect();
                                fwcf.ShowDialog(this);
                                fwcf.Close();
                                fwcf.Dispose();
                                fwcf = null;

                                // タイマーを止めるため
                                counter_mail = -1;
                            }
                        }
                        else
                        {
                            Logs_MessageBox.Show("CTIサーバーへ接続できなかったため、データ同期処理は失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // 内部データベースの外線テーブルをクリアし、ＣＴＩサーバーからの自局番号情報をセットする
                        if (butStart.Enabled == false)
                        {
                            if (!CopyData_gaisen_from_ServerDB_to_CurrentDB())
                            {
                                Logs_MessageBox.Show("CTIサーバーの自局番号情報の受信に失敗しました。\r\n\r\n設定を確認してください。", "データ受信エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // メニュー　設定画面
        private void 設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            disp_settei(sender, e);
        }

        // メニュー　最前面表示
        private void 最前面に表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles the check mark and the top_most setting together, then writes the
                // setting row through input_setting_for_db; a database failure is reported inside
                // that method and the menu state is kept.
                if (最前面に表示ToolStripMenuItem.Checked)
                {
                    最前面に表示ToolStripMenuItem.Checked = false;
                    Properties.Settings.Default.top_most = "OFF";
                    Properties.Settings.Default.Save();
                    if (!input_setting_for_db())
                    {
                    }
                }
                else
                {
                    最前面に表示ToolStripMenuItem.Checked = true;
                    Properties.Settings.Default.top_most = "ON";
                    Properties.Settings.Default.Save();
                    if (!input_setting_for_db())
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // SQL文値編集関数
        private string sql_atai(object atai, int mode)
        {
            // Formats a value for direct insertion into SQL text: null, empty or whitespace-only
            // becomes the literal null; mode 2 returns the text unquoted, for numbers; modes 1, 3
            // and any other mode wrap it in single quotes; mode 4 parses a date and quotes its
            // short date in the current culture. Example: ("12", 2) gives 12, ("  ", 2) gives
            // null, ("abc", 1) gives 'abc'.
            string field = "";

            if (atai == null || String.IsNullOrEmpty(atai.ToString()) || atai.ToString().TrimEnd().Length == 0)
            {
                return "null";
            }
            else
            {
                switch (mode)
                {
                    case 1:
                        field = "'" + atai.ToString() + "'";
                        break;
                    case 2:
                        field = atai.ToString();
                        break;
                    case 3:
                        field = "'" + atai.ToString() + "'";
                        break;
                    case 4:
                        // DateTime.Parse throws on text that is not a date, and the exception
                        // reaches the caller.
                        DateTime dt = DateTime.Parse(atai.ToString());
                        field = "'" + dt.ToShortDateString() + "'";
                        break;
                    default:
                        field = "'" + atai.ToString() + "'";
                        break;
                }
                return field;
            }
        }

        // SQLパラメータ追加関数（空の値はNULLとする）
        private string sql_param(SqlCeCommand cmd, object atai)
        {
            // Names parameters by the command's current count, so successive calls on one command
            // yield @p0, @p1, @p2 and so on, and the returned name is spliced into the SQL text.
            // Null, empty or whitespace-only values bind DBNull; others bind as strings.
            string name = "@p" + cmd.Parameters.Count.ToString();

            if (atai == null || String.IsNullOrEmpty(atai.ToString()) || atai.ToString().TrimEnd().Length == 0)
            {
                cmd.Parameters.AddWithValue(name, DBNull.Value);
            }
            else
            {
                cmd.Parameters.AddWithValue(name, atai.ToString());
            }
            return name;
        }

        // メイン画面の標準破棄ダイアログを出さないための処理
        private void CTI_Client_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the static PowerModeChanged subscription and the ApplicationExit handler so
            // neither calls into the closed form, then hides the tray icon.
            try
            {
                // イベントを解放する
                Application.ApplicationExit -= new EventHandler(OnApplicationExit);
                logger.Debug("イベントを解放する");

                // 電源状態変更時のハンドラのイベントを解放する
                Microsoft.Win32.SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;
                logger.Debug("電源状態変更時のハンドラのイベントを解放する");

                // タスクバーのアイコンを消す
                notifyIcon1.Visible = false;
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //　通知領域　ライセンス登録ボタンが押された時の処理
        private void ライセンス登録ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // After the licence dialog, TM is read again because the dialog may have stored a
                // licence.
                if (fl == null)
                {
                    fl = new License();

                    // 設定画面　呼び出し
                    fl.ShowDialog(this);
                    fl.Close();
                    fl.Dispose();
                    fl = null;
                }

                // ライセンスキーの内容が変わっているかもしれないので
                if (Properties.Settings.Default.TM != "OFF+S-CL")
                {
                    ライセンス登録ToolStripMenuItem.Visible = true;
                }
                else
                {
                    // Licensed now: the form closes and the application restarts, so Load runs
                    // again with the trial checks off.
                    ライセンス登録ToolStripMenuItem.Visible = false;

                    // 制限が一瞬反映されないのでアプリケーションを再起動することにする
                    Logs_MessageBox.Show("製品内容を正しく反映するためにシステムを再起動します。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                    Application.Restart();
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //　通知領域　着信履歴ボタンが押された時の処理
        private void 着信履歴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same open-once pattern as the other dialog fields: create, show modally, close,
                // dispose, null.
                if (ft == null)
                {
                    ft = new TyakushinRireki();

                    // 設定画面　呼び出し
                    ft.ShowDialog(this);
                    ft.Close();
                    ft.Dispose();
                    ft = null;
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //　通知領域　メール履歴ボタンが押された時の処理
        private void メール履歴表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (fm == null)
                {
                    fm = new MailRireki();

                    // 設定画面　呼び出し
                    fm.ShowDialog(this);
                    fm.Close();
                    fm.Dispose();
                    fm = null;
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //　通知領域　顧客情報ボタンが押された時の処理
        private void 顧客情報登録ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (f == null)
                {
                    f = new Kokyaku();

                    // 設定画面　呼び出し
                    f.ShowDialog(this);
                    f.Close();
                    f.Dispose();
                    f = null;
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 受信したひかりＣＴＩからの情報をポップアップ画面に表示する
        private void disp_popup(string receive_text)
        {
            // Text counts as a call notice only if it contains 日時, 着信 and 自局; everything else,
            // including JSON frames, is ignored here.
            if (!(receive_text.IndexOf("日時") >= 0 && receive_text.IndexOf("着信") >= 0) || receive_text.IndexOf("自局") < 0)
            {
                // 着信情報以外は処理をパスする
            }
            else
            {
                try
                {
                    Process p = new Process();
                    // With a debugger attached, the popup is started from the sibling project's
                    // Debug output by relative path; otherwise the executable must be found in the
                    // working directory.
                    if (System.Diagnostics.Debugger.IsAttached)
                    {
                        // デバッグ
                        p.StartInfo.FileName = @"..\..\..\Hikari_Denwa_CTI_Popup_Client\bin\Debug\Hikari_Denwa_CTI_Popup_Client.exe";
                    }
                    else
                    {
                        // リリースモード
                        p.StartInfo.FileName = @"Hikari_Denwa_CTI_Popup_Client.exe";
                    }

                    // The notice becomes a space-separated argument list: line breaks turn into
                    // spaces, the three labels are removed, and any double spaces are deleted.
                    // Example: "日時: D\r\n着信: N\r\n自局: M" becomes "D N M". A value that itself
                    // contains a space arrives as extra arguments.
                    p.StartInfo.Arguments = receive_text.Replace("\r\n", " ").Replace("日時: ", "").Replace("着信: ", "").Replace("自局: ", "").Replace("  ", "");
                    // Each call notice starts a new popup process; this form neither waits for it
                    // nor keeps track of it.
                    p.Start();
                }
                catch (Exception ex)
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // メニュー　サーバーとの同期処理
        private void サーバーとの同期処理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Blocked for an expired trial. Otherwise, after confirmation, it reconnects if needed
            // (butStart enabled means disconnected) and opens the synchronisation dialog only when
            // the connection is up.
            if (Properties.Settings.Default.TM != "OFF+S-CL" && nokori < 0)
            {
                Logs_MessageBox.Show("体験版モードでの起動制限回数に達しましたので、\r\nこの機能はご利用頂けません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (Logs_MessageBox.Show("CTIサーバーとの同期処理を行いますか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }

                if (butStart.Enabled == true)
                {
                    if (Logs_MessageBox.Show("現在、CTIサーバーへ接続されていません。\r\nCTIサーバーへ接続を行いますか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    {
                        return;
                    }

                    Cursor.Current = Cursors.WaitCursor;

                    cti_server_reconnect(sender, e);
                    Cursor.Current = Cursors.Default;
                }

                if (butStart.Enabled == false)
                {
                    // ＣＴＩサーバー＞クライアントＰＣへの同期処理ウインドウ
                    if (fwcf == null)
                    {
                        fwcf = new WCF_Connect();
                        fwcf.ShowDialog(this);
                        fwcf.Close();
                        fwcf.Dispose();
                        fwcf = null;

                        counter_mail = -1;
                    }
                }
                else
                {
                    Logs_MessageBox.Show("CTIサーバーへ接続できなかったため、データ同期処理は失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // 電源状態変更
        void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Suspend raises the abort flag, waits one second for a running poll, stops the timer
            // and disconnects. Resume clears the flag, sets counter_mail to -1 so the first tick
            // polls, creates and starts a fresh timer, waits three seconds and reconnects through
            // butStart_Click, which still applies the trial gate. Other power modes do nothing.
            logger.Debug("電源状態変更時のハンドライベント処理開始");

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                switch (e.Mode)
                {
                    // サスペンドされる直前
                    case PowerModes.Suspend:
                        // 動作中のスレッドを強制終了させる
                        thread_mail_abort = true;
                        logger.Debug("動作中のスレッドを強制終了させる");
                        // 全スレッドが終了するまで1秒待つ
                        Thread.Sleep(1000);
                        logger.Debug("全スレッドが終了するまで1秒待つ");
                        // スレッドタイマを停止する
                        timer_mail.Stop();
                        logger.Debug("スレッドタイマーの停止");
                        // Stopボタン押下
                        butStop_Click(sender, e);
                        logger.Debug("Stopボタン押下");
                        WriteLog("サスペンドされました。");
                        break;
                    // サスペンドから復帰した後
                    case PowerModes.Resume:
                        // 動作中のスレッドの強制終了フラグをオフ
                        thread_mail_abort = false;
                        logger.Debug("スレッドの強制終了フラグをリセットする");
                        // 初回のスレッド動作で動くようにカウンタを最速に
                        counter_mail = -1;
                        // A new timer replaces the one stopped at suspend.
                        logger.Debug("スレッドタイマー再設定");
                        //スレッドタイマを生成（1秒間隔で動作させる）
                        timer_mail = new System.Timers.Timer();
                        timer_mail.Interval = 1000;
                        //Tickイベントハンドラ設定
                        timer_mail.Elapsed += new System.Timers.ElapsedEventHandler(Timer_mail_Elapsed);
                        // タイマーを動かす
                        timer_mail.Start();
                        logger.Debug("スレッドタイマーの設定＆スタート（メール用）");
                        // サーバーとの接続が完全復帰するまで3秒待つ（とりあえず3秒固定）
                        Thread.Sleep(3000);
                        logger.Debug("通信が完全復帰するまで3秒待つ");
                        // CTIサーバーと通信開始
                        butStart_Click(sender, e);
                        logger.Debug("Startボタンをクリック");
                        WriteLog("レジュームされました。");
                        break;
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;

            logger.Debug("電源状態変更時のハンドライベント処理終了");
        }

        // バージョン情報
        private void バージョンToolStripMenuItem_Click(object sender, EventArgs e)
        {
            version_info fa = new version_info();
            fa.ShowDialog(this);
        }

        // オンラインヘルプ
        private void オンラインヘルプToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the online help page in the default browser through the shell.
            System.Diagnostics.Process.Start(@"http://evnenia.jp/wp/?page_id=10007");
        }

        // 通知領域からの設定
        private void notifyIcon1_BalloonTipClicked(object sender, EventArgs e)
        {
            // Clicking any balloon opens the settings, whether it reported success or failure.
            disp_settei(sender, e);
        }

        // メニュー　サーバへ再接続
        private void サーバーへ再接続ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // 制限対象か？
                if (Properties.Settings.Default.TM != "OFF+S-CL" && nokori < 0)
                {
                    Logs_MessageBox.Show("体験版モードでの起動制限回数に達しましたので、\r\nこの機能はご利用頂けません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Reconnecting is offered only while disconnected; cti_server_reconnect then
                    // also refreshes the line table and shows the result balloon.
                    if (butStart.Enabled == false)
                    {
                        Logs_MessageBox.Show("既にCTIサーバーへ接続済みです。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        if (Logs_MessageBox.Show("CTIサーバーへ再接続を行いますか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            cti_server_reconnect(sender, e);
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // メニュー　データ インポート/エクスポート ウイザード
        private void データインポートエクスポートウイザードToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (fie == null)
                {
                    fie = new Wizrad_CSV();

                    // 設定画面　呼び出し
                    fie.ShowDialog(this);
                    fie.Close();
                    fie.Dispose();
                    fie = null;
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 内部データベースメンテナンスウイザード
        private void 内部データメンテナンスウイザードToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (fdb == null)
                {
                    fdb = new Wizrad_DB();

                    // A Yes result from the maintenance wizard closes this form and restarts the
                    // application, so Load runs against the changed database.
                    DialogResult dr = fdb.ShowDialog(this);
                    fdb.Close();
                    fdb.Dispose();
                    fdb = null;

                    if (dr == DialogResult.Yes)
                    {
                        this.Close();
                        Application.Restart();
                    }
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // ライセンス購入
        private void ライセンス購入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the licence purchase page in the default browser.
            System.Diagnostics.Process.Start("http://www.vector.co.jp/soft/winnt/business/se514013.html");
        }

        // メール受信処理（キャリア別）
        private void Timer_mail_Elapsed(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Set only by the MailKit account and folder errors below; the outer finally then
            // switches polling off and warns, so a wrong account setting does not raise the same
            // error every interval.
            bool send_err_report = false;

            // One tick: leave if the previous tick is still running or an abort is pending, wait
            // out the polling interval, prune history that does not belong to the current account,
            // then, if polling is on, download messages over POP3 or IMAP and record those
            // exchanged with known customers.
            try
            {
                // 前回のメール受信処理が終わっていなければ、待たずに抜ける
                if (!Monitor.TryEnter(thisLock_mail)) return;
                // Everything after TryEnter sits inside this try so the finally releases the lock
                // on every exit, MyExitException included.
                try
                {
                    // 強制終了フラグがＯＮの時は処理をしない
                    if (thread_mail_abort)
                    {
                        throw new MyExitException();
                    }

                    // 初回時の処理　終了イベント発生時に「-1」となる
                    if (counter_mail < 0)
                    {
                        // Example: counter_mail -1 becomes 0 and this tick polls immediately.
                        counter_mail++;
                    }
                    else
                    {
                        // 受信ポーリング（指定時）
                        int poring_int;
                        // With Recv_Poring "5" the counter must exceed 300, so a poll happens once
                        // every 301 ticks, about five minutes; "0" polls on every tick. A missing
                        // or non-numeric value uses 900, one poll per 901 ticks.
                        if (int.TryParse(Properties.Settings.Default.Recv_Poring, out poring_int))
                        {
                            counter_mail++;
                            if (counter_mail > (60 * poring_int))
                            {
                                counter_mail = 0;
                            }
                            else
                            {
                                throw new MyExitException();
                            }
                        }
                        else
                        {
                            // 受信ポーリング（未指定時）
                            counter_mail++;
                            if (counter_mail > 900)
                            {
                                counter_mail = 0;
                            }
                            else
                            {
                                throw new MyExitException();
                            }
                        }
                    }

                    // 自分のアカウントに合致しないアカウント区分のメール履歴テーブルのデータを削除する
                    if (!delete_mail_rireki_db_AccountKbn(Properties.Settings.Default.AccountKbn))
                    {
                        throw new MyExitException();
                    }

                    // 古いCTIクライアントのバージョンのメール履歴テーブルのデータを削除する
                    int account_count = exist_account_check_mail_rireki_for_DB(Properties.Settings.Default.Mail);
                    if (account_count < 0)
                    {
                        throw new MyExitException();
                    }
                    if (account_count == 0)
                    {
                        if (!delete_mail_rireki_db(""))
                        {
                            throw new MyExitException();
                        }
                        // データフォルダ削除
                        string my_dir = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        // Directory.GetFiles throws if one of these folders is missing; the
                        // generic catch below reports it and this tick's download is skipped.
                        string my_dir1 = my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\INBOX" + @"\";
                        foreach (var d in System.IO.Directory.GetFiles(my_dir1))
                        {
                            System.IO.File.Delete(d);
                        }
                        string my_dir2 = my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\INBOX.Sent" + @"\";
                        foreach (var d in System.IO.Directory.GetFiles(my_dir2))
                        {
                            System.IO.File.Delete(d);
                        }
                        string my_dir3 = my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\INBOX.Sent Items" + @"\";
                        foreach (var d in System.IO.Directory.GetFiles(my_dir3))
                        {
                            System.IO.File.Delete(d);
                        }
                        string my_dir4 = my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\INBOX_Sent" + @"\";
                        foreach (var d in System.IO.Directory.GetFiles(my_dir4))
                        {
                            System.IO.File.Delete(d);
                        }
                        string my_dir5 = my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\INBOX_Sent Items" + @"\";
                        foreach (var d in System.IO.Directory.GetFiles(my_dir5))
                        {
                            System.IO.File.Delete(d);
                        }
                        string my_dir6 = my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\Sent" + @"\";
                        foreach (var d in System.IO.Directory.GetFiles(my_dir6))
                        {
                            System.IO.File.Delete(d);
                        }
                        string my_dir7 = my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\Sent Items" + @"\";
                        foreach (var d in System.IO.Directory.GetFiles(my_dir7))
                        {
                            System.IO.File.Delete(d);
                        }
                    }

                    // With polling switched off, the tick ends here, after the clean-up above.
                    if (Properties.Settings.Default.Recv_Poring_Flag != "ON")
                    {
                        // 受信ポーリング終了
                        throw new MyExitException();
                    }

                    // セキュアーオプション
                    SecureSocketOptions secure_op = SecureSocketOptions.None;
                    // "1" selects SecureSocketOptions.Auto, letting MailKit choose SSL or STARTTLS
                    // for the port; any other value connects without encryption.
                    if (Properties.Settings.Default.RecvSvr_SSL == "1")
                    {
                        secure_op = SecureSocketOptions.Auto;
                    }

                    // AccountKbn "1" selects POP3; any other value, empty included, selects IMAP.
                    // The same value decided which history rows delete_mail_rireki_db_AccountKbn
                    // kept.
                    if (Properties.Settings.Default.AccountKbn == "1")
                    {
                        #region POP3
                        using (var client = new Pop3Client())
                        {
                            lock (client.SyncRoot)
                            {
                                // int.Parse of an empty or non-numeric port throws
                                // FormatException, which falls to the generic catch and is
                                // reported without switching polling off.
                                client.Connect(Properties.Settings.Default.RecvSvr_Addr, int.Parse(Properties.Settings.Default.RecvSvr_Port), secure_op);

                                // XOAUTH2認証は使用しない
                                client.AuthenticationMechanisms.Remove("XOAUTH2");

                                // A rejected login raises
                                // MailKit.Security.AuthenticationException, which switches polling
                                // off in the finally below.
                                client.Authenticate(Properties.Settings.Default.AccountNM, Properties.Settings.Default.MPasswd);

                                string my_dir = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                                string folder_pash = my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\INBOX" + @"\";

                                // Every message on the server is fetched on each poll; the
                                // database check decides whether a given one is new or an update.
                                for (int i = 0; i < client.Count; i++)
                                {
                                    var message = client.GetMessage(i);

                                    string sq_mailad = "";
                                    // Only the first From and first To address are recorded; a
                                    // missing one stays an empty string, which binds as NULL in
                                    // get_id_from_mail_addr and so never matches a customer.
                                    if (message.From.Count > 0)
                                    {
                                        sq_mailad = ((MailboxAddress)message.From[0]).Address;
                                    }
                                    string rc_mailad = "";
                                    if (message.To.Count > 0)
                                    {
                                        rc_mailad = ((MailboxAddress)message.To[0]).Address;
                                    }

                                    // For POP3 the Message-Id goes into the uid column, and
                                    // delete_mail_rireki_db_AccountKbn relies on that column's
                                    // length to tell POP3 rows from IMAP rows.
                                    int ret = Hozon_to_DB_mail_rireki(sq_mailad, rc_mailad, message.MessageId, message.Date.LocalDateTime, "1", message.Subject, "INBOX");
                                    if (ret == -1)
                                    {
                                        throw new MyExitException();
                                    }
                                    else if (ret == 1) // 有新規登録だったらファイルをコピーする
                                    {
                                        // Hozon_to_DB_mail_rireki returns 1 for inserts and
                                        // updates alike, so a known message's file is written
                                        // again on every poll.
                                        string eml_path = folder_pash + (message.MessageId) + ".eml";
                                        // The Message-Id comes from the message header, so the
                                        // file name must resolve inside INBOX before anything is
                                        // written; a name that would leave the folder, for example
                                        // one containing "..\", is skipped.
                                        if (is_inside_folder(folder_pash, eml_path))
                                        {
                                            message.WriteTo(eml_path);
                                        }
                                    }

                                    // 強制終了フラグがＯＮの時は処理をしない
                                    if (thread_mail_abort)
                                    {
                                        throw new MyExitException();
                                    }
                                }

                                client.Disconnect(true);
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region IMAP4
                        using (var client = new ImapClient())
                        {
                            lock (client.SyncRoot)
                            {
                                client.Connect(Properties.Settings.Default.RecvSvr_Addr, int.Parse(Properties.Settings.Default.RecvSvr_Port), secure_op);

                                // XOAUTH2認証は使用しない
                                client.AuthenticationMechanisms.Remove("XOAUTH2");

                                // IMAP uses its own account-name setting, while the password is
                                // shared with POP3.
                                client.Authenticate(Properties.Settings.Default.IMAP4_AccountNM, Properties.Settings.Default.MPasswd);

                                // 受信フォルダーのメール取得処理
                                save_mail_imap(client.Inbox, "1");

                                // 送信フォルダーのメール取得処理
                                var personal = client.GetFolder(client.PersonalNamespaces[0]);
                                // Only the direct children of the first personal namespace are
                                // examined; the six names below are the recognised sent-folder
                                // spellings, and each is stored with kbn "2" for sent mail.
                                foreach (var subfolder in personal.GetSubfolders(false))
                                {
                                    switch (subfolder.Name)
                                    {
                                        case "INBOX.Sent":
                                            save_mail_imap(subfolder, "2");
                                            break;
                                        case "INBOX.Sent Items":
                                            save_mail_imap(subfolder, "2");
                                            break;
                                        case "INBOX/Sent":
                                            save_mail_imap(subfolder, "2");
                                            break;
                                        case "INBOX/Sent Items":
                                            save_mail_imap(subfolder, "2");
                                            break;
                                        case "Sent":
                                            save_mail_imap(subfolder, "2");
                                            break;
                                        case "Sent Items":
                                            save_mail_imap(subfolder, "2");
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                client.Disconnect(true);
                            }
                        }
                        #endregion
                    }
                }
                finally
                {
                    // Releases the lock taken by TryEnter on every path out of the inner try.
                    Monitor.Exit(thisLock_mail);
                }
            }
            catch (MyExitException)
            {
            }
            // 内部データベース
            catch (System.Data.SqlServerCe.SqlCeException ex)
            {
                // These handlers run on the timer thread, so logging and message boxes are
                // marshalled to the UI thread with Invoke; a database error is reported but leaves
                // polling on.
                this.Invoke((MethodInvoker)(() =>
                {
                    WriteLog("エラー：" + ex.Message);
                }));

                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            // メールキット
            catch (MailKit.CommandException ex)
            {
                // Command, folder, message, authentication and connection errors from MailKit set
                // send_err_report, which switches polling off in the finally; a MailKit
                // ProtocolException is swallowed with no report and leaves polling on.
                send_err_report = true;
                this.Invoke((MethodInvoker)(() =>
                {
                    WriteLog("エラー：" + ex.Message);
                }));

                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            catch (MailKit.FolderNotFoundException ex)
            {
                send_err_report = true;
                this.Invoke((MethodInvoker)(() =>
                {
                    WriteLog("エラー：" + ex.Message);
                }));

                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            catch (MailKit.FolderNotOpenException ex)
            {
                send_err_report = true;
                this.Invoke((MethodInvoker)(() =>
                {
                    WriteLog("エラー：" + ex.Message);
                }));

                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            catch (MailKit.MessageNotFoundException ex) // 指定したUIDのメッセージがありませんでした。
            {
                send_err_report = true;
                this.Invoke((MethodInvoker)(() =>
                {
                    WriteLog("エラー：" + ex.Message);
                }));

                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            catch (MailKit.ProtocolException)
            {
            }
            catch (MailKit.ServiceNotAuthenticatedException ex)
            {
                send_err_report = true;
                this.Invoke((MethodInvoker)(() =>
                {
                    WriteLog("エラー：" + ex.Message);
                }));

                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            catch (MailKit.ServiceNotConnectedException ex)
            {
                send_err_report = true;
                this.Invoke((MethodInvoker)(() =>
                {
                    WriteLog("エラー：" + ex.Message);
                }));

                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            catch (MailKit.Security.AuthenticationException ex)
            {
                send_err_report = true;
                this.Invoke((MethodInvoker)(() =>
                {
                    WriteLog("エラー：" + ex.Message);
                }));

                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            catch (Exception ex)
            {
                // Errors whose text contains these Windows socket messages (transfer connection,
                // unknown host, unanswered peer) are ignored silently; the texts are Japanese, so
                // on an OS in another language the same errors reach the report branch.
                if (ex.Message.IndexOf("転送接続") >= 0 || ex.Message.IndexOf("そのようなホストは不明です") >= 0 || ex.Message.IndexOf("接続済みの呼び出し先が") >= 0)
                {
                }
                else
                {
                    // Invoke can itself fail, for example once the form is gone, so it is wrapped
                    // to keep the timer thread from throwing.
                    try
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            WriteLog("エラー：" + ex.Message);
                        }));

                        this.Invoke((MethodInvoker)(() =>
                        {
                            Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                // アカウント欄の入力に誤りがあった場合『受信ポーリング開始』を強制的にOFFにして停止させる。
                if (send_err_report)
                {
                    // 受信ポーリング欄のOFF保存処理
                    Properties.Settings.Default.Recv_Poring_Flag = "OFF";
                    // Persists the OFF flag in the saved settings only; the setting table is not
                    // changed here, so read_setting_from_DB would bring back the table's
                    // RecvPoringFlag the next time it runs.
                    Properties.Settings.Default.Save();

                    this.Invoke((MethodInvoker)(() =>
                    {
                        Logs_MessageBox.Show("メール受信処理中にエラーが発生しました。\r\n念のためメールアカウント設定に誤りがないか確認してください。\r\n\r\n※[受信ポーリング開始]は、強制的にOFFに設定されました。", "設定ミス", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }));
                }
            }
        }

        // 指定パスがフォルダ内に収まっているか確認する
        private static bool is_inside_folder(string base_dir, string path)
        {
            // Normalises both paths, then requires the full path to start with the folder plus a
            // trailing separator, so "C:\m\INBOX2\a.eml" does not pass for base "C:\m\INBOX"; case
            // is ignored as in Windows paths. Example: base "C:\m\INBOX\" with
            // "C:\m\INBOX\..\x.eml" resolves to "C:\m\x.eml" and fails.
            string root = Path.GetFullPath(base_dir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        // 受信したログに含まれるアカウントから顧客info_idを返す
        private string get_id_from_mail_addr(string mail_addr)
        {
            // Returns the id of the first m_kokyaku row whose email equals the address, or an
            // empty string when none matches or the query fails.
            string ret = "";
            SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data);
            cn.Open();

            try
            {
                SqlCeCommand cmd = cn.CreateCommand();
                // Bound as a parameter; an empty address binds NULL, and "email = NULL" matches no
                // row.
                string sql = "SELECT * FROM m_kokyaku WHERE\r\n" +
                             "email = " + sql_param(cmd, mail_addr) + "\r\n";
                cmd.CommandText = sql;
                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmd))
                {
                    da.Fill(ds);
                    da.Dispose();
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    ret = ds.Tables[0].Rows[0]["id"].ToString();
                }
            }
            catch (Exception ex)
            {
                // Called from the timer thread, so the message box goes through Invoke.
                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            finally
            {
                cn.Close();
            }

            return ret;
        }

        // メールログをＤＢに保存する
        private int Hozon_to_DB_mail_rireki(string sxm, string rxm, string uid, DateTime mail_date, string kbn, string kenmei, string mail_box)
        {
            // Returns 1 when a row was inserted or updated, 0 when the mail is not linked to a
            // known customer, and -1 on any database error, which makes both callers stop
            // processing.
            try
            {
                // メールの送受信日時をフォーマットする
                string jisseki_bi = mail_date.ToString("yyyy/MM/dd HH:mm:ss");

                // 顧客idをメールアドレスから求める
                string id = "";
                // The time is stored as "yyyy/MM/dd HH:mm:ss", the same shape db_upgrade converts
                // older mail_bi values to; in a custom format "/" is the current culture's date
                // separator. Received mail (kbn "1") is matched by its sender, any other kind by
                // its recipient.
                if (kbn == "1")
                {
                    id = get_id_from_mail_addr(sxm);
                }
                else
                {
                    id = get_id_from_mail_addr(rxm);
                }

                // 送受信アドレスが顧客のアドレスではないのでとばす処理
                if (String.IsNullOrEmpty(id))
                {
                    // Mail with no matching customer is not recorded, and the 0 result also means
                    // no .eml file is written for it.
                    return 0;
                }

                // idが同じデータがないか探す
                int count = exist_check_mail_rireki_for_DB(id, jisseki_bi);
                // Rows are keyed by customer id and mail time to the second. Example: two messages
                // from customer 12 stamped 09:05:03 on the same day share one key, so the second
                // updates the first row instead of adding another.
                if (count < 0)
                {
                    Cursor.Current = Cursors.Default;
                    return -1;
                }
                else if (count == 0)
                {
                    // 登録
                    if (!insert_mail_rireki_db(id, sxm, rxm, uid, jisseki_bi, kbn, kenmei, mail_box))
                    {
                        Cursor.Current = Cursors.Default;
                        return -1;
                    }
                }
                else
                {
                    // 更新
                    if (!update_mail_rireki_db(id, sxm, rxm, uid, jisseki_bi, kbn, kenmei, mail_box))
                    {
                        Cursor.Current = Cursors.Default;
                        return -1;
                    }
                }
                return 1;
            }
            catch (Exception ex)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
                return -1;
            }
        }

        // メール履歴テーブルに対象IDと対応日時が存在するか確認
        private int exist_check_mail_rireki_for_DB(string id, string mail_bi)
        {
            // Returns the number of rows with this customer id and mail time, 0 meaning new, or -1
            // on error.
            int ret = -1;
            SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data);
            cn.Open();

            try
            {
                SqlCeCommand cmd = cn.CreateCommand();
                string sql = "SELECT id FROM mail_rireki WHERE id = " + sql_param(cmd, id) + " AND mail_bi = " + sql_param(cmd, mail_bi);
                cmd.CommandText = sql;

                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmd))
                {
                    da.Fill(ds);
                    da.Dispose();
                }

                ret = ds.Tables[0].Rows.Count;
            }
            catch (Exception ex)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
                ret = -1;
            }
            finally
            {
                cn.Close();
            }

            return ret;
        }

        // メール履歴テーブルへレコード挿入
        private bool insert_mail_rireki_db(string id, string sxm, string rxm, string uid, string mail_bi, string kbn, string kenmei, string mail_box)
        {
            // Each write helper opens its own connection and transaction, commits on success, and
            // rolls back and reports on failure; the reports use Invoke because these helpers are
            // called from the timer thread.
            bool ret = false;
            SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data);
            cn.Open();
            SqlCeTransaction tran = cn.BeginTransaction();
            SqlCeCommand cmd = cn.CreateCommand();
            cmd.Transaction = tran;

            try
            {
                // All eight values are bound as @p0 to @p7 in column order; an empty subject or
                // address is stored as NULL.
                cmd.CommandText = "INSERT mail_rireki (\r\n" +
                                    "id,\r\n" +
                                    "mail_bi,\r\n" +
                                    "kbn,\r\n" +
                                    "kenmei,\r\n" +
                                    "uid,\r\n" +
                                    "SX_MailAddr,\r\n" +
                                    "RX_MailAddr,\r\n" +
                                    "mail_box\r\n" +
                                    ") VALUES (\r\n" +
                                    sql_param(cmd, id) + ",\r\n" +
                                    sql_param(cmd, mail_bi) + ",\r\n" +
                                    sql_param(cmd, kbn) + ",\r\n" +
                                    sql_param(cmd, kenmei) + ",\r\n" +
                                    sql_param(cmd, uid) + ",\r\n" +
                                    sql_param(cmd, sxm) + ",\r\n" +
                                    sql_param(cmd, rxm) + ",\r\n" +
                                    sql_param(cmd, mail_box) + "\r\n" +
                                    ")\r\n";
                cmd.ExecuteNonQuery();
                tran.Commit();

                ret = true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
                ret = false;
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                }
            }

            return ret;
        }

        // メール履歴テーブルの該当レコード更新
        private bool update_mail_rireki_db(string id, string sxm, string rxm, string uid, string mail_bi, string kbn, string kenmei, string mail_box)
        {
            bool ret = false;
            SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data);
            cn.Open();
            SqlCeTransaction tran = cn.BeginTransaction();
            SqlCeCommand cmd = cn.CreateCommand();
            cmd.Transaction = tran;
            string sql;

            try
            {
                // Updates every column except the key; the WHERE values are added last, as @p6 and
                // @p7.
                sql = "UPDATE mail_rireki SET\r\n" +
                        "kbn = " + sql_param(cmd, kbn) + ",\r\n" +
                        "kenmei = " + sql_param(cmd, kenmei) + ",\r\n" +
                        "uid = " + sql_param(cmd, uid) + ",\r\n" +
                        "SX_MailAddr = " + sql_param(cmd, sxm) + ",\r\n" +
                        "RX_MailAddr = " + sql_param(cmd, rxm) + ",\r\n" +
                        "mail_box = " + sql_param(cmd, mail_box) + "\r\n" +
                        "WHERE id = " + sql_param(cmd, id) + " AND mail_bi = " + sql_param(cmd, mail_bi);
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                tran.Commit();

                ret = true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
                ret = false;
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                }
            }

            return ret;
        }

        // メール履歴テーブルの該当レコード削除（アカウント区分）
        private bool delete_mail_rireki_db_AccountKbn(string kbn)
        {
            // Keeps only rows of the current account type: POP3 rows carry a Message-Id in uid and
            // IMAP rows a numeric UID, and 20 characters is the dividing length. Example: with
            // POP3 selected, a row whose uid is "1234" is deleted. Rows with a NULL uid fail both
            // LEN tests and stay.
            bool ret = false;
            SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data);
            cn.Open();
            SqlCeTransaction tran = cn.BeginTransaction();
            SqlCeCommand cmd = cn.CreateCommand();
            cmd.Transaction = tran;
            string sql;

            try
            {
                sql = "DELETE FROM mail_rireki\r\n";

                if (kbn == "1") // POP3
                {
                    sql += "WHERE LEN(uid) < 20";
                }
                else
                {
                    sql += "WHERE LEN(uid) >= 20";
                }

                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                tran.Commit();  // コミットするために

                ret = true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
                ret = false;
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                }
            }

            return ret;
        }

        // メール履歴テーブルの該当レコード削除
        private bool delete_mail_rireki_db(string id)
        {
            // An empty id deletes every row; otherwise the id is placed unquoted into the WHERE
            // clause through sql_atai mode 2.
            bool ret = false;
            SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data);
            cn.Open();
            SqlCeTransaction tran = cn.BeginTransaction();
            SqlCeCommand cmd = cn.CreateCommand();
            cmd.Transaction = tran;
            string sql;

            try
            {
                sql = "DELETE FROM mail_rireki\r\n";
                if (!String.IsNullOrEmpty(id))
                {
                    sql += "WHERE id = " + sql_atai(id, 2);
                }

                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                tran.Commit();  // コミットするために

                ret = true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
                ret = false;
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                }
            }

            return ret;
        }

        // 旧型メール履歴テーブルに対象Mailアドレスが存在するか確認
        private int exist_account_check_mail_rireki_for_DB(string maddr)
        {
            // Counts history rows in which the address received a mail (kbn 1) or sent one (kbn
            // 2), that is, rows of the configured account; returns -1 on error.
            int ret = -1;
            SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data);
            cn.Open();

            try
            {
                SqlCeCommand cmd = cn.CreateCommand();
                // The same address is bound twice, as @p0 and @p1.
                string sql = "SELECT id FROM mail_rireki WHERE\r\n" +
                             "(kbn = 1 AND RX_MailAddr = " + sql_param(cmd, maddr) + ") OR\r\n" +
                             "(kbn = 2 AND SX_MailAddr = " + sql_param(cmd, maddr) + ")\r\n";
                cmd.CommandText = sql;
                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmd))
                {
                    da.Fill(ds);
                    da.Dispose();
                }

                ret = ds.Tables[0].Rows.Count;
            }
            catch (Exception ex)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
                ret = -1;
            }
            finally
            {
                cn.Close();
            }

            return ret;
        }

        // メール取り込みと保存
        private void save_mail_imap(IMailFolder folder, string mtype)
        {
            // Stores every message of one IMAP folder that involves a known customer, with mtype
            // "1" for the inbox and "2" for sent folders; the .eml goes to mail\<folder
            // name>\<uid>.eml and is written once.
            string my_dir = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string folder_pash = my_dir + @"\Hikari Denwa CTI Client" + @"\mail" + @"\";

            // Opens the folder read-only, so these fetches change nothing on the server.
            folder.Open(FolderAccess.ReadOnly);
            // SearchQuery.All returns every UID in the folder, so each poll fetches every message
            // again; only the file check below avoids writing them twice.
            var uids = folder.Search(SearchQuery.All);
            foreach (var uid in uids)
            {
                var message = folder.GetMessage(uid);

                // Messages with no To address are skipped entirely.
                if (message.To.Count < 1)
                {
                    continue;
                }

                string sq_mailad = "";
                if (message.From.Count > 0)
                {
                    sq_mailad = ((MailboxAddress)message.From[0]).Address;
                }
                string rc_mailad = "";
                if (message.To.Count > 0)
                {
                    rc_mailad = ((MailboxAddress)message.To[0]).Address;
                }

                int ret = Hozon_to_DB_mail_rireki(sq_mailad, rc_mailad, uid.ToString(), message.Date.LocalDateTime, mtype, message.Subject, folder.Name);
                // A database error ends this folder silently; the caller moves on to the next
                // folder.
                if (ret == -1) // 異常
                {
                    return;
                }
                else if (ret == 1) // 有新規登録だったらファイルをコピーする
                {
                    // Unlike the POP3 path, an existing file is left alone, so updating a history
                    // row does not rewrite it. A missing folder under mail makes WriteTo throw to
                    // the timer's catch.
                    if (!File.Exists(folder_pash + folder.Name + @"\" + (uid.ToString() + ".eml")))
                    {
                        message.WriteTo(folder_pash + folder.Name + @"\" + (uid.ToString() + ".eml"));
                    }
                }
                // 強制終了フラグがＯＮの時は処理をしない
                if (thread_mail_abort)
                {
                    throw new MyExitException();
                }
            }
        }

        // データベースのアップグレード処理
        private bool db_upgrade()
        {
            // データベースのアップグレード処理
            SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data);
            // Upgrades the local schema in place from the version in M_DB_VER. Each block below
            // runs when the stored version is in its list, so an old database passes through every
            // later block in order inside one transaction; the version then ends at 3.4-CL and,
            // for anything older, an upgrade dialog runs after commit. No version row, or an
            // unlisted version, changes nothing and returns true.
            cn.Open();
            bool ret = false;

            try
            {
                string sql = "SELECT VERSION FROM M_DB_VER WHERE ID = '01'";

                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, cn))
                {
                    da.Fill(ds);
                    da.Dispose();
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    string now_ver = ds.Tables[0].Rows[0]["VERSION"].ToString();

                    // Schema and data changes share this transaction, so one failing statement
                    // rolls the whole upgrade back and the stored version stays as it was.
                    SqlCeTransaction tran = cn.BeginTransaction();
                    SqlCeCommand cmd = cn.CreateCommand();
                    cmd.Transaction = tran;

                    try
                    {
                        #region Ver.1.6.0(2012/12/07以前のバージョン)から Ver.2.1.0（2012/12/08～2013/03/15）
                        // Ver.1.6.0（2012/12/07以前またこれ以降のバージョン）→Ver.2.1.0（2012/12/08～2013/03/14）のアップグレード処理
                        if (now_ver == "1.6.0")
                        {
                            // データベース更新
                            cmd.CommandText = "ALTER TABLE setting ADD COLUMN IMAP4_AccountNM nvarchar (40) NULL;";
                            // Only a 1.6.0 database gets these three columns.
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD RecvPoring decimal (15) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD RecvPoringFlag nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region Ver.1.6.0(2012/12/07以前のバージョン),Ver1.7.0(2012/12/08～2013/03/14)から1.8.0(2013/03/15～）
                        // Ver.1.6.0 or Ver.1.7.0→Ver.1.8.0（2013/03/15～）のアップグレード処理
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0")
                        {
                            // データベース更新
                            cmd.CommandText = "ALTER TABLE setting ADD chk_web_1 nvarchar(1) NULL;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_web_2 nvarchar(1) NULL;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_web_3 nvarchar(1) NULL;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_web_4 nvarchar(1) NULL;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_web_5 nvarchar(1) NULL;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD site_1 nvarchar(100) NULL;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD site_2 nvarchar(100) NULL;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD site_3 nvarchar(100) NULL;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD site_4 nvarchar(100) NULL;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD site_5 nvarchar(100) NULL;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD url_str_1 nvarchar(255) NULL;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD url_str_2 nvarchar(255) NULL;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD url_str_3 nvarchar(255) NULL;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD url_str_4 nvarchar(255) NULL;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD url_str_5 nvarchar(255) NULL;";
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region バージョンが1.6.0,1.7.0,1.8.0から2.1.0(2013/08/16～)
                        // Ver.1.6.0 or Ver.1.7.0 or Ver.1.8.0→Ver.2.0.0（2013/08/16～）のアップグレード処理
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0")
                        {
                            // データベース更新
                            // setting・・・新規追加分
                            cmd.CommandText = "ALTER TABLE setting ADD pc_name nvarchar (255) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD ip_addr nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD gw_addr nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD mac_addr nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD listen_port nvarchar (10) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_auto_douki nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD cmb_douki_kokyaku nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD cmb_douki_tyakushin nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD cmb_douki_settei nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD txt_smart_connect_port nvarchar (10) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_prog1 nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_prog2 nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_prog3 nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_prog4 nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_prog5 nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD cmb_prog_jikyoku1 nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD cmb_prog_jikyoku2 nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD cmb_prog_jikyoku3 nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD cmb_prog_jikyoku4 nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD cmb_prog_jikyoku5 nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD txt_prog_path1 nvarchar (255) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD txt_prog_path2 nvarchar (255) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD txt_prog_path3 nvarchar (255) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD txt_prog_path4 nvarchar (255) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD txt_prog_path5 nvarchar (255) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_brow1 nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_brow2 nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_brow3 nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_brow4 nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_brow5 nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD cmb_brow_jikyoku1 nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD cmb_brow_jikyoku2 nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD cmb_brow_jikyoku3 nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD cmb_brow_jikyoku4 nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD cmb_brow_jikyoku5 nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD txt_brow_url1 nvarchar (255) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD txt_brow_url2 nvarchar (255) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD txt_brow_url3 nvarchar (255) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD txt_brow_url4 nvarchar (255) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD txt_brow_url5 nvarchar (255) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD popup_disp nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD disp_posi_normal nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD disp_poji_mini nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD popupMini_box_argb nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD popupMini_back_argb nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_popup nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_tyakushin nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_telno_kensaku nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_mail_account nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_tyakushin_mail nvarchar (1) NULL ;";
                            cmd.ExecuteNonQuery();
                            // m_kokyaku（顧客情報）テーブル
                            cmd.CommandText = "ALTER TABLE m_kokyaku ADD rowver rowversion NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE m_kokyaku ADD rownum varbinary(8) NULL ;";
                            cmd.ExecuteNonQuery();
                            // taiou_rireki（自局対応）テーブル
                            cmd.CommandText = "ALTER TABLE taiou_rireki ADD rowver rowversion NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE taiou_rireki ADD rownum varbinary(8) NULL ;";
                            cmd.ExecuteNonQuery();
                            // mail_rireki↓
                            cmd.CommandText = @"update mail_rireki set mail_bi = REPLACE(CONVERT(nvarchar(100),CAST(mail_bi AS datetime),120),'-','/') ;";
                            cmd.ExecuteNonQuery();
                            // taiou_rireki↓
                            cmd.CommandText = @"update taiou_rireki set taiou_bi = REPLACE(CONVERT(nvarchar(100),CAST(taiou_bi AS datetime),120),'-','/') ;";
                            cmd.ExecuteNonQuery();
                            // tyakushin_rireki↓
                            cmd.CommandText = @"update tyakushin_rireki set taiou_bi = REPLACE(CONVERT(nvarchar(100),CAST(taiou_bi AS datetime),120),'-','/') ;";
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region バージョンが2.1.0から2.2.0にアップグレードする場合の処理
                        // Ver.2.1.0 → Ver.2.2.0 のアップグレード処理
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0" || now_ver == "2.2.0")
                        {
                            // データベース更新
                            cmd.CommandText = "ALTER TABLE mail_rireki ADD mail_box nvarchar (100) NULL ;";
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region バージョンが2.2.0から2.2.1にアップグレードする場合の処理
                        // Ver.2.2.0 → Ver.2.2.1 のアップグレード処理
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0" || now_ver == "2.2.0" || now_ver == "2.2.1")
                        {
                            // データベース更新
                            // setting（共通設定）テーブル
                            cmd.CommandText = "ALTER TABLE setting ADD chk_mail_tsuuchi_houhou nvarchar (1) NULL ;";
                            // Example: a database at 2.2.1 skips the blocks above this one and
                            // then runs every block that lists 2.2.1: these notification columns,
                            // cmb_dijest_ninsyou, the PDF and toast columns, both template tables
                            // and the tyakushin_rireki id, followed by the version updates to 2.3,
                            // 2.4, 3.0-CL and 3.4-CL.
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD trb_toumeido smallint NULL ;";
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region バージョンが2.2.1から2.3.0にアップグレードする場合の処理
                        // Ver.2.2.1 → Ver.2.3.0 のアップグレード処理
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0" || now_ver == "2.2.0" || now_ver == "2.2.1" || now_ver == "2.3")
                        {
                            // データベース更新
                            // setting（共通設定）テーブル
                            cmd.CommandText = "ALTER TABLE setting ADD cmb_dijest_ninsyou nvarchar (30) NULL ;";
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region バージョンが2.3から2.4にアップグレードする場合の処理
                        // Ver.2.3.0 → Ver.2.4.0 のアップグレード処理
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0" || now_ver == "2.2.0" || now_ver == "2.2.1" || now_ver == "2.3" || now_ver == "2.4")
                        {
                            // データベース更新
                            // m_kokyaku（顧客情報）テーブル
                            cmd.CommandText = "ALTER TABLE m_kokyaku ADD pdf1 nvarchar(255) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE m_kokyaku ADD pdf2 nvarchar(255) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE m_kokyaku ADD pdf3 nvarchar(255) NULL ;";
                            cmd.ExecuteNonQuery();
                            // setting（共通設定）テーブル
                            cmd.CommandText = "ALTER TABLE setting ALTER COLUMN RecvPoring smallint NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD chk_no_disp_on_fax nvarchar(1) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD Toast_Title nvarchar(255) NULL ;";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "ALTER TABLE setting ADD Toast_tuuchi nvarchar(1) NULL ;";
                            cmd.ExecuteNonQuery();

                            // taiou_rireki（自局対応）テーブルのレコード更新
                            cmd.CommandText = "UPDATE taiou_rireki SET kenmei = '外線着信有り' WHERE kenmei = '外部着信有り' ;";
                            cmd.ExecuteNonQuery();
                            // setting（共通設定）レコードの更新
                            cmd.CommandText = "UPDATE setting SET chk_no_disp_on_fax = '1' WHERE id = '01' ;";
                            cmd.ExecuteNonQuery();
                            // setting（共通設定）レコードの更新
                            cmd.CommandText = "UPDATE setting SET Toast_Title = 'ひかり電話ＣＴＩ　着信通知' WHERE id = '01' ;";
                            cmd.ExecuteNonQuery();
                            // setting（共通設定）レコードの更新
                            cmd.CommandText = "UPDATE setting SET Toast_tuuchi = '1' WHERE id = '01' ;";
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region バージョンが1.6.0（2012/12/07以前のバージョン）のキャリア版 v1.9.1-FX からバージョンアップする場合の処置
                        // Ver.1.6.0（2012/12/07以前のバージョン) → Ver.2.0.0（2013/08/16～） v1.9.1-FX キャリア版 のアップグレード処理
                        if (now_ver == "1.6.0")
                        {
                            // データベース更新
                            cmd.CommandText = "CREATE TABLE mail_rireki( id           nvarchar    (10)    NOT NULL, mail_bi      nvarchar    (100)   NOT NULL, kbn          nvarchar    (1), kenmei       nvarchar    (100), uid          nvarchar    (100), SX_MailAddr  nvarchar    (60), RX_MailAddr  nvarchar    (60), CONSTRAINT pk_mail_rireki PRIMARY KEY(id,mail_bi) );";
                            // Only a 1.6.0 database creates mail_rireki here; its primary key on
                            // (id, mail_bi) is the key that Hozon_to_DB_mail_rireki's
                            // insert-or-update choice matches on.
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region バージョンが1.7以降から、１.9-FXのバージョンにアップグレードする場合
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0" || now_ver == "2.2.0" || now_ver == "2.2.1")
                        {
                            //新規テーブルの作成
                            //メール送信文書テーブル
                            cmd.CommandText = "CREATE TABLE M_SOUSHIN_BUNSHO( BUNSHO_ID    nvarchar(2)    NOT NULL, Kenmei    nvarchar(4000), Honbun    nvarchar(4000), Ins_Date    DateTime, Upd_Date    DateTime, Send_Mode    nvarchar(1), CONSTRAINT pk_M_SOUSHIN_BUNSHO PRIMARY KEY(BUNSHO_ID) );";
                            // Creates the mail template table and its single row '01', whose
                            // subject and body carry fields written in double braces.
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "INSERT INTO[M_SOUSHIN_BUNSHO] ([BUNSHO_ID],[Kenmei],[Honbun],[Ins_Date],[Upd_Date],[Send_Mode]) VALUES(\r\n" +
                                                "N'01', N'ひかり電話ＣＴＩ　着信通知メール',\r\n" +
                                                "N'★ひかり電話ＣＴＩ　着信通知★\r\n\r\n" +
                                                "着信日時：{{着信日時}}\r\n\r\n" +
                                                "電話番号：{{電話番号}}\r\n" +
                                                "顧客ID  ：{{顧客ID}}\r\n" +
                                                "会社名  ：{{会社名}}\r\n" +
                                                "担当者名：{{担当者名}}\r\n\r\n" +
                                                "自局番号：{{自局番号}}\r\n" +
                                                "種別　　：{{種別}}\r\n\r\n" +
                                                "電話番号検索サイト：\r\n" +
                                                "{{電話番号検索サイトのリンク}}',\r\n" +
                                                "{ts '2016-11-23 00:00:00.000'},\r\n" +
                                                "{ts '2016-11-23 00:00:00.000'},\r\n" +
                                                "N'0');\r\n";
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region メール送信文書テーブル(TOAST用)の作成
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0" || now_ver == "2.2.0" || now_ver == "2.2.1" || now_ver == "2.3" || now_ver == "2.4")
                        {
                            // メール送信文書テーブル(TOAST用)
                            cmd.CommandText = "CREATE TABLE[M_SOUSHIN_BUNSHO_TOAST] (\r\n" +
                                                "  [BUNSHO_ID] nvarchar(2) NOT NULL\r\n" +
                                                ", [Kenmei] nvarchar(4000) NULL\r\n" +
                                                ", [Honbun] nvarchar(4000) NULL\r\n" +
                                                ", [Ins_Date] datetime NULL\r\n" +
                                                ", [Upd_Date] datetime NULL\r\n" +
                                                ", [Send_Mode] nvarchar(1) NULL\r\n" +
                                                ", [byou] numeric(18,0) NULL\r\n" +
                                                ", CONSTRAINT[pk_M_SOUSHIN_BUNSHO_TOAST] PRIMARY KEY ([BUNSHO_ID])\r\n" +
                                                ");\r\n";
                            // The toast template table gets one row '01' with 30 in byou.
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "INSERT INTO [M_SOUSHIN_BUNSHO_TOAST] ([BUNSHO_ID],[Kenmei],[Honbun],[Ins_Date],[Upd_Date],[Send_Mode],[byou]) VALUES (\r\n" +
                                                "N'01',N'★ひかりFAX電話CTI　着信通知★',N' 電話番号：{{電話番号}}\r\n" +
                                                " 会社名  ：{{会社名}}\r\n" +
                                                " 担当者名：{{担当者名}}',{ts '2016-11-23 00:00:00.000'},{ts '2017-06-21 00:00:00.000'},N'0',30);\r\n";
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region 着信履歴テーブル（ｔｙａｋｕｓｈｉｎ＿ｒｉｒｅｋｉ）にidカラムを追加（個人情報保護法対策:2020年）
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0" || now_ver == "2.2.0" || now_ver == "2.2.1" || now_ver == "2.3" || now_ver == "2.4" || now_ver == "3.0-CL")
                        {
                            // Adds the id column to tyakushin_rireki for every listed version up
                            // to 3.0-CL.
                            cmd.CommandText = "ALTER TABLE [tyakushin_rireki] ADD [id] numeric(10,0);";
                            cmd.ExecuteNonQuery();
                        }

                        #endregion

                        #region データベースバージョンの更新
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0")
                        {
                            // These updates run one after another, each overwriting the previous
                            // value, so every listed starting version ends at 3.4-CL; only the
                            // last matching update decides what is stored.
                            cmd.CommandText = "UPDATE M_DB_VER SET VERSION = '2.1.0' WHERE ID = '01'";
                            cmd.ExecuteNonQuery();
                        }
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0")
                        {
                            cmd.CommandText = "UPDATE M_DB_VER SET VERSION = '2.2.0' WHERE ID = '01'";
                            cmd.ExecuteNonQuery();
                        }
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0" || now_ver == "2.2.0")
                        {
                            cmd.CommandText = "UPDATE M_DB_VER SET VERSION = '2.2.1' WHERE ID = '01'";
                            cmd.ExecuteNonQuery();
                        }
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0" || now_ver == "2.2.0" || now_ver == "2.2.1")
                        {
                            cmd.CommandText = "UPDATE M_DB_VER SET VERSION = '2.3' WHERE ID = '01'";
                            cmd.ExecuteNonQuery();
                        }
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0" || now_ver == "2.2.0" || now_ver == "2.2.1" || now_ver == "2.3")
                        {
                            cmd.CommandText = "UPDATE M_DB_VER SET VERSION = '2.4' WHERE ID = '01'";
                            cmd.ExecuteNonQuery();
                        }
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0" || now_ver == "2.2.0" || now_ver == "2.2.1" || now_ver == "2.3" || now_ver == "2.4")
                        {
                            cmd.CommandText = "UPDATE M_DB_VER SET VERSION = '3.0-CL' WHERE ID = '01'";
                            cmd.ExecuteNonQuery();
                        }
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0" || now_ver == "2.2.0" || now_ver == "2.2.1" || now_ver == "2.3" || now_ver == "2.4" || now_ver == "3.0-CL")
                        {
                            cmd.CommandText = "UPDATE M_DB_VER SET VERSION = '3.4-CL' WHERE ID = '01'";
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        tran.Commit();

                        // メール文書　/　着信通知メール文書テーブル　⇒　Ｔｏａｓｔ通知テーブル　のアップグレード処理
                        if (now_ver == "1.6.0" || now_ver == "1.7.0" || now_ver == "1.8.0" || now_ver == "2.1.0" || now_ver == "2.2.0" || now_ver == "2.2.1" || now_ver == "2.3" || now_ver == "2.4" || now_ver == "3.0-CL")
                        {
                            // Runs after commit so the dialog works against the new schema; a
                            // database already at 3.4-CL never shows it.
                            CTI_Client_Upgrade_DB_UpdateForm updForm = new CTI_Client_Upgrade_DB_UpdateForm();
                            updForm.ShowDialog(this);
                            updForm.Close();
                            updForm.Dispose();
                            updForm = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing statement rolls back and returns false; Load then reports the
                        // failure and stops starting up.
                        tran.Rollback();
                        Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return ret;
                    }
                }
                // Also reached when M_DB_VER has no row '01', so such a database counts as
                // upgraded.
                ret = true;
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                    cn.Dispose();
                }
            }

            return ret;
        }

        // 使用中のリソースをすべてクリーンアップする
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナで生成されたコード
        /// <summary>
        /// Zero opacity, minimized state and no taskbar button keep the form out of sight; client
        /// mode is the checked radio button, butStop starts disabled so butStart.Enabled reads as
        /// "not connected", and FormClosing is wired to Main_FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CTI_Client));
            this.timerServerStart = new System.Windows.Forms.Timer(this.components);
            this.panel8 = new System.Windows.Forms.Panel();
            this.butClsLog = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.butSend = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelRead = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelLog = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.butClsWrite = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxWrite = new System.Windows.Forms.TextBox();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.textBoxRead = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.butClsRead = new System.Windows.Forms.Button();
            this.butStop = new System.Windows.Forms.Button();
            this.butStart = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.picIndicator = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxPortNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxIp = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioClient = new System.Windows.Forms.RadioButton();
            this.radioServer = new System.Windows.Forms.RadioButton();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.顧客情報登録ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.着信履歴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.メール履歴表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.データインポートエクスポートウイザードToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.内部データメンテナンスウイザードToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最前面に表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.サーバーとの同期処理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サーバーへ再接続ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ライセンス登録ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ライセンス購入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.オンラインヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョンToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicator)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.butClsLog);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(5, 6);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(194, 1);
            this.panel8.TabIndex = 18;
            // 
            // butClsLog
            // 
            this.butClsLog.Location = new System.Drawing.Point(3, 3);
            this.butClsLog.Name = "butClsLog";
            this.butClsLog.Size = new System.Drawing.Size(18, 23);
            this.butClsLog.TabIndex = 10;
            this.butClsLog.Text = "C";
            this.butClsLog.UseVisualStyleBackColor = true;
            this.butClsLog.Click += new System.EventHandler(this.butClsLog_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.butSend);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(5, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(29, 1);
            this.panel3.TabIndex = 13;
            // 
            // butSend
            // 
            this.butSend.Location = new System.Drawing.Point(2, 3);
            this.butSend.Name = "butSend";
            this.butSend.Size = new System.Drawing.Size(24, 43);
            this.butSend.TabIndex = 5;
            this.butSend.Text = "送信";
            this.butSend.UseVisualStyleBackColor = true;
            this.butSend.Click += new System.EventHandler(this.butSend_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Gray;
            this.panel4.Controls.Add(this.labelRead);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(5, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(29, 1);
            this.panel4.TabIndex = 14;
            // 
            // labelRead
            // 
            this.labelRead.BackColor = System.Drawing.Color.Gray;
            this.labelRead.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelRead.Location = new System.Drawing.Point(5, 0);
            this.labelRead.Name = "labelRead";
            this.labelRead.Size = new System.Drawing.Size(18, 60);
            this.labelRead.TabIndex = 11;
            this.labelRead.Text = " 受信文字";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Gray;
            this.panel5.Controls.Add(this.labelLog);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(5, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(29, 1);
            this.panel5.TabIndex = 15;
            // 
            // labelLog
            // 
            this.labelLog.BackColor = System.Drawing.Color.Gray;
            this.labelLog.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelLog.Location = new System.Drawing.Point(5, 0);
            this.labelLog.Name = "labelLog";
            this.labelLog.Size = new System.Drawing.Size(18, 51);
            this.labelLog.TabIndex = 12;
            this.labelLog.Text = "   ログ";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.butClsWrite);
            this.panel6.Location = new System.Drawing.Point(5, 5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(24, 1);
            this.panel6.TabIndex = 16;
            // 
            // butClsWrite
            // 
            this.butClsWrite.Location = new System.Drawing.Point(2, 0);
            this.butClsWrite.Name = "butClsWrite";
            this.butClsWrite.Size = new System.Drawing.Size(18, 23);
            this.butClsWrite.TabIndex = 6;
            this.butClsWrite.Text = "C";
            this.butClsWrite.UseVisualStyleBackColor = true;
            this.butClsWrite.Click += new System.EventHandler(this.butCls_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.Controls.Add(this.panel8, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxWrite, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLog, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRead, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel7, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 47);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(204, 0);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // textBoxWrite
            // 
            this.textBoxWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxWrite.Location = new System.Drawing.Point(42, 5);
            this.textBoxWrite.Multiline = true;
            this.textBoxWrite.Name = "textBoxWrite";
            this.textBoxWrite.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxWrite.Size = new System.Drawing.Size(1, 1);
            this.textBoxWrite.TabIndex = 4;
            // 
            // textBoxLog
            // 
            this.textBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLog.Location = new System.Drawing.Point(42, 6);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size(1, 1);
            this.textBoxLog.TabIndex = 9;
            // 
            // textBoxRead
            // 
            this.textBoxRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxRead.Location = new System.Drawing.Point(42, 6);
            this.textBoxRead.Multiline = true;
            this.textBoxRead.Name = "textBoxRead";
            this.textBoxRead.ReadOnly = true;
            this.textBoxRead.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRead.Size = new System.Drawing.Size(1, 1);
            this.textBoxRead.TabIndex = 7;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.butClsRead);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(5, 6);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(194, 1);
            this.panel7.TabIndex = 17;
            // 
            // butClsRead
            // 
            this.butClsRead.Location = new System.Drawing.Point(3, 4);
            this.butClsRead.Name = "butClsRead";
            this.butClsRead.Size = new System.Drawing.Size(18, 23);
            this.butClsRead.TabIndex = 10;
            this.butClsRead.Text = "C";
            this.butClsRead.UseVisualStyleBackColor = true;
            this.butClsRead.Click += new System.EventHandler(this.butClsRead_Click);
            // 
            // butStop
            // 
            this.butStop.Enabled = false;
            this.butStop.Location = new System.Drawing.Point(121, 12);
            this.butStop.Name = "butStop";
            this.butStop.Size = new System.Drawing.Size(72, 23);
            this.butStop.TabIndex = 9;
            this.butStop.Text = "停止";
            this.butStop.UseVisualStyleBackColor = true;
            this.butStop.Click += new System.EventHandler(this.butStop_Click);
            // 
            // butStart
            // 
            this.butStart.Location = new System.Drawing.Point(43, 12);
            this.butStart.Name = "butStart";
            this.butStart.Size = new System.Drawing.Size(72, 23);
            this.butStart.TabIndex = 8;
            this.butStart.Text = "開始";
            this.butStart.UseVisualStyleBackColor = true;
            this.butStart.Click += new System.EventHandler(this.butStart_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.butStop);
            this.groupBox2.Controls.Add(this.butStart);
            this.groupBox2.Controls.Add(this.picIndicator);
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(204, 46);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // picIndicator
            // 
            this.picIndicator.BackColor = System.Drawing.Color.Crimson;
            this.picIndicator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picIndicator.Location = new System.Drawing.Point(12, 15);
            this.picIndicator.Name = "picIndicator";
            this.picIndicator.Size = new System.Drawing.Size(12, 18);
            this.picIndicator.TabIndex = 7;
            this.picIndicator.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(204, 47);
            this.panel1.TabIndex = 15;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxPortNo);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.textBoxIp);
            this.groupBox3.Location = new System.Drawing.Point(288, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(187, 35);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            // 
            // textBoxPortNo
            // 
            this.textBoxPortNo.Location = new System.Drawing.Point(133, 11);
            this.textBoxPortNo.Name = "textBoxPortNo";
            this.textBoxPortNo.Size = new System.Drawing.Size(48, 19);
            this.textBoxPortNo.TabIndex = 3;
            this.textBoxPortNo.Text = "3000";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(101, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Port";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "IP";
            // 
            // textBoxIp
            // 
            this.textBoxIp.Location = new System.Drawing.Point(22, 11);
            this.textBoxIp.Name = "textBoxIp";
            this.textBoxIp.Size = new System.Drawing.Size(66, 19);
            this.textBoxIp.TabIndex = 0;
            this.textBoxIp.Text = "127.0.0.1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioClient);
            this.groupBox1.Controls.Add(this.radioServer);
            this.groupBox1.Location = new System.Drawing.Point(502, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(140, 35);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // radioClient
            // 
            this.radioClient.AutoSize = true;
            this.radioClient.Checked = true;
            this.radioClient.Location = new System.Drawing.Point(65, 11);
            this.radioClient.Name = "radioClient";
            this.radioClient.Size = new System.Drawing.Size(74, 16);
            this.radioClient.TabIndex = 1;
            this.radioClient.TabStop = true;
            this.radioClient.Text = "クライアント";
            this.radioClient.UseVisualStyleBackColor = true;
            // 
            // radioServer
            // 
            this.radioServer.AutoSize = true;
            this.radioServer.Location = new System.Drawing.Point(6, 11);
            this.radioServer.Name = "radioServer";
            this.radioServer.Size = new System.Drawing.Size(53, 16);
            this.radioServer.TabIndex = 0;
            this.radioServer.Text = "サーバ";
            this.radioServer.UseVisualStyleBackColor = true;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "ひかり電話ＣＴＩクライアント";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.BalloonTipClicked += new System.EventHandler(this.notifyIcon1_BalloonTipClicked);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.顧客情報登録ToolStripMenuItem,
            this.toolStripSeparator4,
            this.着信履歴ToolStripMenuItem,
            this.メール履歴表示ToolStripMenuItem,
            this.toolStripSeparator3,
            this.データインポートエクスポートウイザードToolStripMenuItem,
            this.内部データメンテナンスウイザードToolStripMenuItem,
            this.設定ToolStripMenuItem,
            this.最前面に表示ToolStripMenuItem,
            this.toolStripSeparator5,
            this.サーバーとの同期処理ToolStripMenuItem,
            this.サーバーへ再接続ToolStripMenuItem,
            this.toolStripSeparator2,
            this.ライセンス登録ToolStripMenuItem,
            this.ライセンス購入ToolStripMenuItem,
            this.オンラインヘルプToolStripMenuItem,
            this.バージョンToolStripMenuItem,
            this.toolStripSeparator1,
            this.終了ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(253, 342);
            // 
            // 顧客情報登録ToolStripMenuItem
            // 
            this.顧客情報登録ToolStripMenuItem.Name = "顧客情報登録ToolStripMenuItem";
            this.顧客情報登録ToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.顧客情報登録ToolStripMenuItem.Text = "顧客情報登録";
            this.顧客情報登録ToolStripMenuItem.Click += new System.EventHandler(this.顧客情報登録ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(249, 6);
            // 
            // 着信履歴ToolStripMenuItem
            // 
            this.着信履歴ToolStripMenuItem.Name = "着信履歴ToolStripMenuItem";
            this.着信履歴ToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.着信履歴ToolStripMenuItem.Text = "着信履歴表示";
            this.着信履歴ToolStripMenuItem.Click += new System.EventHandler(this.着信履歴ToolStripMenuItem_Click);
            // 
            // メール履歴表示ToolStripMenuItem
            // 
            this.メール履歴表示ToolStripMenuItem.Name = "メール履歴表示ToolStripMenuItem";
            this.メール履歴表示ToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.メール履歴表示ToolStripMenuItem.Text = "メール履歴表示";
            this.メール履歴表示ToolStripMenuItem.Click += new System.EventHandler(this.メール履歴表示ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(249, 6);
            // 
            // データインポートエクスポートウイザードToolStripMenuItem
            // 
            this.データインポートエクスポートウイザードToolStripMenuItem.Image = global::Hikari_Denwa_CTI_Client.Properties.Resources.Sign_direction;
            this.データインポートエクスポートウイザードToolStripMenuItem.Name = "データインポートエクスポートウイザードToolStripMenuItem";
            this.データインポートエクスポートウイザードToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.データインポートエクスポートウイザードToolStripMenuItem.Text = "データ インポート/エクスポート ウイザード";
            this.データインポートエクスポートウイザードToolStripMenuItem.Click += new System.EventHandler(this.データインポートエクスポートウイザードToolStripMenuItem_Click);
            // 
            // 内部データメンテナンスウイザードToolStripMenuItem
            // 
            this.内部データメンテナンスウイザードToolStripMenuItem.Image = global::Hikari_Denwa_CTI_Client.Properties.Resources.Tools;
            this.内部データメンテナンスウイザードToolStripMenuItem.Name = "内部データメンテナンスウイザードToolStripMenuItem";
            this.内部データメンテナンスウイザードToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.内部データメンテナンスウイザードToolStripMenuItem.Text = "内部データメンテナンス ウイザード";
            this.内部データメンテナンスウイザードToolStripMenuItem.Click += new System.EventHandler(this.内部データメンテナンスウイザードToolStripMenuItem_Click);
            // 
            // 設定ToolStripMenuItem
            // 
            this.設定ToolStripMenuItem.Image = global::Hikari_Denwa_CTI_Client.Properties.Resources._3588;
            this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
            this.設定ToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.設定ToolStripMenuItem.Text = "設定";
            this.設定ToolStripMenuItem.Click += new System.EventHandler(this.設定ToolStripMenuItem_Click);
            // 
            // 最前面に表示ToolStripMenuItem
            // 
            this.最前面に表示ToolStripMenuItem.Name = "最前面に表示ToolStripMenuItem";
            this.最前面に表示ToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.最前面に表示ToolStripMenuItem.Text = "ポップアップを最前面に表示";
            this.最前面に表示ToolStripMenuItem.Click += new System.EventHandler(this.最前面に表示ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(249, 6);
            // 
            // サーバーとの同期処理ToolStripMenuItem
            // 
            this.サーバーとの同期処理ToolStripMenuItem.Image = global::Hikari_Denwa_CTI_Client.Properties.Resources.douki;
            this.サーバーとの同期処理ToolStripMenuItem.Name = "サーバーとの同期処理ToolStripMenuItem";
            this.サーバーとの同期処理ToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.サーバーとの同期処理ToolStripMenuItem.Text = "サーバーとの同期処理";
            this.サーバーとの同期処理ToolStripMenuItem.Click += new System.EventHandler(this.サーバーとの同期処理ToolStripMenuItem_Click);
            // 
            // サーバーへ再接続ToolStripMenuItem
            // 
            this.サーバーへ再接続ToolStripMenuItem.Name = "サーバーへ再接続ToolStripMenuItem";
            this.サーバーへ再接続ToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.サーバーへ再接続ToolStripMenuItem.Text = "サーバーへ再接続";
            this.サーバーへ再接続ToolStripMenuItem.Click += new System.EventHandler(this.サーバーへ再接続ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(249, 6);
            // 
            // ライセンス登録ToolStripMenuItem
            // 
            this.ライセンス登録ToolStripMenuItem.Image = global::Hikari_Denwa_CTI_Client.Properties.Resources._1222;
            this.ライセンス登録ToolStripMenuItem.Name = "ライセンス登録ToolStripMenuItem";
            this.ライセンス登録ToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.ライセンス登録ToolStripMenuItem.Text = "ライセンス登録";
            this.ライセンス登録ToolStripMenuItem.Click += new System.EventHandler(this.ライセンス登録ToolStripMenuItem_Click);
            // 
            // ライセンス購入ToolStripMenuItem
            // 
            this.ライセンス購入ToolStripMenuItem.Image = global::Hikari_Denwa_CTI_Client.Properties.Resources.Prize;
            this.ライセンス購入ToolStripMenuItem.Name = "ライセンス購入ToolStripMenuItem";
            this.ライセンス購入ToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.ライセンス購入ToolStripMenuItem.Text = "ライセンス購入";
            this.ライセンス購入ToolStripMenuItem.Click += new System.EventHandler(this.ライセンス購入ToolStripMenuItem_Click);
            // 
            // オンラインヘルプToolStripMenuItem
            // 
            this.オンラインヘルプToolStripMenuItem.Image = global::Hikari_Denwa_CTI_Client.Properties.Resources.moleskine;
            this.オンラインヘルプToolStripMenuItem.Name = "オンラインヘルプToolStripMenuItem";
            this.オンラインヘルプToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.オンラインヘルプToolStripMenuItem.Text = "オンラインヘルプ";
            this.オンラインヘルプToolStripMenuItem.Click += new System.EventHandler(this.オンラインヘルプToolStripMenuItem_Click);
            // 
            // バージョンToolStripMenuItem
            // 
            this.バージョンToolStripMenuItem.Image = global::Hikari_Denwa_CTI_Client.Properties.Resources.Orb_info;
            this.バージョンToolStripMenuItem.Name = "バージョンToolStripMenuItem";
            this.バージョンToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.バージョンToolStripMenuItem.Text = "バージョン";
            this.バージョンToolStripMenuItem.Click += new System.EventHandler(this.バージョンToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(249, 6);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // CTI_Client
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 41);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CTI_Client";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ひかり電話ＣＴＩクライアント";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CTI_Client_FormClosed);
            this.Load += new System.EventHandler(this.CTI_Client_Load);
            this.panel8.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIndicator)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Entry point used by Load, the reconnect paths and resume; for an expired trial it does
        /// nothing, so butStart stays enabled and the form counts as disconnected.
        /// </summary>
        public void butStart_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TM != "OFF+S-CL" && nokori < 0)
            {
            }
            else
            {
                StartSock();
            }
        }
        //-----------------------------------------------------------------------
        // [簡易サーバ・クライアント]－[開始]ボタンのClickイベント処理
        //-----------------------------------------------------------------------
        public void StartSock()
        {
            // Disabling butStart after a successful start is the connection flag the rest of the
            // form tests; on failure both buttons keep their state.
            bool bRet = false;

            if (radioServer.Checked)     // サーバラジオボタン
            {
                bRet = ServerStart();

                picIndicator.BackColor = Color.Green;
            }
            else                         // クライアントラジオボタン
            {
                bRet = ClientStart();
            }
            if (bRet)
            {
                butStart.Enabled = false;
                butStop.Enabled = true;
            }
        }
        //-----------------------------------------------------------------------
        // [サーバ]開始
        //-----------------------------------------------------------------------
        bool ServerStart()
        {
            // An existing listener is reused, since CloseServer stops it without discarding it; a
            // port that is not a number or is already in use throws and is reported.
            try
            {
                if (listener == null)
                    listener = new TcpListener(IPAddress.Any, int.Parse(textBoxPortNo.Text));

                listener.Start();

                WriteLog("サーバを開始しました。");
                // The accept-and-read loop runs on its own thread so the UI stays responsive.
                threadServer = new Thread(new ThreadStart(ServerListen));
                threadServer.Start();

                return true;
            }
            catch (Exception e)
            {
                disp_ExceptionError(e);
                if (listener != null) listener.Stop();
                picIndicator.BackColor = Color.Navy;
                return false;
            }
        }
        //-----------------------------------------------------------------------
        // [簡易サーバ]Listen処理（スレッドでコールされる）
        //-----------------------------------------------------------------------
        void ServerListen()
        {
            //----------------------------------------------------
            // クライアント受信まで待つ
            //----------------------------------------------------
            server = listener.AcceptTcpClient();
            // AcceptTcpClient above blocks until one client connects; only that client is served,
            // and another is accepted only after RestartServer. UI updates from this thread go
            // through BeginInvoke or Invoke.
            textBoxLog.BeginInvoke(
                new dlgWriteText(WriteLog),
                new object[] { "クライアントが接続しました。" });
            picIndicator.BeginInvoke((MethodInvoker)(() => picIndicator.BackColor = Color.LightGreen));

            //----------------------------------------------------
            // データ受信
            //----------------------------------------------------
            NetworkStream ns = server.GetStream();
            // A 1000-byte buffer, so a longer message arrives as several chunks, which
            // WriteReadText pieces together.
            byte[] byt = new byte[1000];
            Decoder sjisDecoder = ecSjis.GetDecoder();      // 読み取りの境目で分かれた２バイト文字は、次の読み取りとつなげる
            dlgWriteText hReadText = new dlgWriteText(WriteReadText);

            while (true)
            {
                try
                {
                    int recsize = ns.Read(byt, 0, byt.Length);

                    if (recsize != 0)
                    {
                        // GetMaxCharCount sizes the char array for the worst case of this read,
                        // including a lead byte the decoder kept back from the previous one.
                        char[] uniChars = new char[ecSjis.GetMaxCharCount(recsize)];
                        string text = new string(uniChars, 0, sjisDecoder.GetChars(byt, 0, recsize, uniChars, 0));

                        // Invoke waits for WriteReadText to finish on the UI thread before the
                        // next read, so chunks are handled in arrival order.
                        this.textBoxWrite.Invoke(hReadText, text); 	// 受信データ表示
                    }
                    else
                    {
                        textBoxLog.BeginInvoke(
                            new dlgWriteText(WriteLog),
                            new object[] { "クライアントが切断されました。" });
                        // Zero bytes means the client closed; RestartServer stops and restarts the
                        // listener so the next client can connect.
                        this.BeginInvoke(new MethodInvoker(RestartServer));
                        break;
                    }
                }
                catch (ThreadAbortException)
                {
                    // CloseServer aborts this thread, which surfaces here as ThreadAbortException.
                    break;          // 強制切断された場合は、処理なく終了
                }
                catch (Exception ex)
                {
                    // Any other read error is reported, and the server is started again on the UI
                    // thread.
                    this.disp_ExceptionError(ex);

                    butStart.BeginInvoke(
                        new MethodInvoker(StartSock));              // 再接続処理  
                    break;
                }
            }
        }
        //-----------------------------------------------------------------------
        // [クライアント]開始
        //-----------------------------------------------------------------------
        bool ClientStart()
        {
            try
            {
                // The TcpClient constructor connects synchronously, so the UI waits until the
                // connection succeeds or fails; a failure is reported and false returned.
                client = new TcpClient(textBoxIp.Text,
                    int.Parse(textBoxPortNo.Text));
                // The reader thread starts only after the connection exists, because it calls
                // client.GetStream at once.
                threadClient = new Thread(new ThreadStart(ClientListen));
                threadClient.Start();
                picIndicator.BackColor = Color.LightGreen;
                WriteLog("CTIサーバーに接続しました。");
                return true;
            }
            catch (Exception e)
            {
                disp_ExceptionError(e);
                picIndicator.BackColor = Color.Navy;
                return false;
            }
        }
        //-----------------------------------------------------------------------
        // [簡易クライアント]Listen処理（スレッドでコールされる）
        //-----------------------------------------------------------------------
        void ClientListen()
        {
            //----------------------------------------------------
            // データ受信
            //----------------------------------------------------
            NetworkStream ns = client.GetStream();
            byte[] byt = new byte[1000];
            Decoder sjisDecoder = ecSjis.GetDecoder();      // 読み取りの境目で分かれた２バイト文字は、次の読み取りとつなげる
            dlgWriteText hReadText = new dlgWriteText(WriteReadText);

            while (true)
            {
                try
                {
                    int recsize = ns.Read(byt, 0, byt.Length);

                    if (recsize != 0)
                    {
                        char[] uniChars = new char[ecSjis.GetMaxCharCount(recsize)];
                        string text = new string(uniChars, 0, sjisDecoder.GetChars(byt, 0, recsize, uniChars, 0));

                        this.textBoxWrite.Invoke(hReadText, text); 	// 受信データ表示
                    }
                    else
                    {
                        // Zero bytes means the CTI server closed the connection; StopSock runs on
                        // the UI thread and re-enables butStart, so the form counts as
                        // disconnected.
                        textBoxLog.BeginInvoke(
                                new dlgWriteText(WriteLog),
                                new object[] { "CTIサーバーから切断されました。" });

                        butStart.BeginInvoke(
                            new MethodInvoker(StopSock));           // 切断処理  

                        break;
                    }
                }
                catch (ThreadAbortException)
                {
                    break;          // 強制切断された場合は、処理なく終了
                }
                catch (Exception ex)
                {
                    // Errors caused by CloseClient closing the socket or aborting this thread are
                    // ignored; && binds tighter than ||, so the test reads "both message fragments
                    // present" or "inner ThreadAbortException".
                    if (ex.Message.IndexOf("WSACancelBlockingCall") >= 0 && ex.Message.IndexOf("呼び出しに割り込まれました") >= 0 || ex.InnerException is ThreadAbortException)
                    {
                    }
                    else
                    {
                        // エラー内容を出力
                        this.disp_ExceptionError(ex);
                        butStart.BeginInvoke(
                        new MethodInvoker(StopSock));              // 切断処理  
                    }
                    break;
                }
            }
        }
        //-----------------------------------------------------------------------
        // [切断]ボタンのClickイベント処理
        //-----------------------------------------------------------------------
        public void butStop_Click(object sender, EventArgs e)
        {
            StopSock();
        }
        //-----------------------------------------------------------------------
        // 開通解除処理
        //-----------------------------------------------------------------------
        void StopSock()
        {
            // The radio buttons decide which side is closed, so they must not change while a
            // connection is open.
            if (radioServer.Checked)
                CloseServer();
            else
                CloseClient();

            butStart.Enabled = true;
            butStop.Enabled = false;
        }
        //-----------------------------------------------------------------------
        // [サーバ]切断
        //-----------------------------------------------------------------------
        void CloseServer()
        {
            // The accepted client is closed first so the blocked Read fails, then the thread is
            // aborted and the listener stopped; listener stays non-null for ServerStart to reuse.
            if (server != null && server.Connected) server.Close();
            if (threadServer != null) threadServer.Abort();
            if (listener != null) listener.Stop();
            picIndicator.BackColor = Color.Navy;
            WriteLog("サーバーが閉じられました。");
        }
        //-----------------------------------------------------------------------
        // [クライアント]切断
        //-----------------------------------------------------------------------
        void CloseClient()
        {
            bool flag = false;

            // The "disconnected" log line appears only when a live connection was actually closed.
            if (client != null && client.Connected)
            {
                client.Close();
                flag = true;
            }
            try
            {
                // Abort errors are reported rather than thrown, so the indicator and buttons are
                // still reset.
                if (threadClient != null) threadClient.Abort();
            }
            catch (Exception er)
            {
                disp_ExceptionError(er);
            }
            picIndicator.BackColor = Color.Navy;

            if (flag)
            {
                WriteLog("CTIサーバーから切断しました。");
            }
        }
        //-----------------------------------------------------------------------
        // 受信データをテキストボックスに表示
        //-----------------------------------------------------------------------
        void WriteReadText(string text)
        {
            // 着信情報をポップアップ画面に表示させる！
            disp_popup(text);

            // Runs on the UI thread for every received chunk, after disp_popup has seen it. JSON
            // frames for the sync dialog and for SQL query replies are gathered in
            // receive_jsondata, call notices go to textBoxRead, and [SQL_RESULT] and
            // [MY_DOCUMENT_PATH] chunks are dropped.
            if (text.StartsWith("[SQL_RESULT]"))
            {
            }
            else if (text.StartsWith("[MY_DOCUMENT_PATH]"))
            {
                // 何もしない
            }
            else if (text.StartsWith("[JSON_DATA_START]"))
            {
                // A START chunk resets the buffer. If the END marker is in the same chunk, the
                // payload is cut at it and the dialog is called back at once; otherwise later
                // chunks complete it.
                receive_jsondata = text.Replace("[JSON_DATA_START]", "");
                if (receive_jsondata.IndexOf("[JSON_DATA_END]") >= 0)
                {
                    receive_jsondata = receive_jsondata.Substring(0, receive_jsondata.IndexOf("[JSON_DATA_END]"));

                    // 同期処理中だったら、同期処理を行わせる
                    if (fwcf != null)
                    {
                        fwcf.chk_cti_folder_callback();
                    }
                }
            }
            else if (text.IndexOf("[JSON_DATA_END]") >= 0)
            {
                // A chunk holding END completes a frame begun earlier. Example:
                // "[JSON_DATA_START]{\"a\":" then "1}[JSON_DATA_END]" leaves receive_jsondata as
                // {"a":1} before the callback; any text after the marker in that chunk is dropped.
                receive_jsondata += text.Substring(0, text.IndexOf("[JSON_DATA_END]"));
                // 同期処理中だったら、同期処理を行わせる
                if (fwcf != null)
                {
                    fwcf.chk_cti_folder_callback();
                }
            }
            else if (text.StartsWith("[SQL_JSON_DATA_START]"))
            {
                // Same framing for SQL replies, which call sql_query_callback instead.
                receive_jsondata = text.Replace("[SQL_JSON_DATA_START]", "");
                if (receive_jsondata.IndexOf("[SQL_JSON_DATA_END]") >= 0)
                {
                    receive_jsondata = receive_jsondata.Substring(0, receive_jsondata.IndexOf("[SQL_JSON_DATA_END]"));

                    // Ｗｅｂサービスの問い合わせ待ちだったら、データをセットさせる
                    if (fwcf != null)
                    {
                        fwcf.sql_query_callback();
                    }
                }
            }
            else if (text.IndexOf("[SQL_JSON_DATA_END]") >= 0)
            {
                receive_jsondata += text.Substring(0, text.IndexOf("[SQL_JSON_DATA_END]"));
                // Ｗｅｂサービスの問い合わせ待ちだったら、データをセットさせる
                if (fwcf != null)
                {
                    fwcf.sql_query_callback();
                }
            }
            else
            {
                // 着信情報の場合は、受信文字に表示する
                if (text.IndexOf("日時") >= 0 && text.IndexOf("着信") >= 0 && text.IndexOf("自局") >= 0)
                {
                    // Call notices are shown as they arrive and do not touch the JSON buffer.
                    textBoxRead.AppendText(text);
                }
                else
                {
                    // 分割受信されたデータとして扱う
                    if (String.IsNullOrEmpty(receive_jsondata))
                    {
                        // Unmarked text is shown only while no frame is being collected; chunks in
                        // the middle of a frame go to the buffer alone.
                        textBoxRead.AppendText(text);
                    }

                    // Checking the joined buffer catches an END marker split across two reads,
                    // which neither chunk holds by itself. Example: "...[JSON_DA" then "TA_END]"
                    // meet here, and the marker is removed before the callback.
                    receive_jsondata += text;
                    if (receive_jsondata.IndexOf("[JSON_DATA_END]") >= 0)
                    {
                        receive_jsondata = receive_jsondata.Replace("[JSON_DATA_END]", "");
                        // 同期処理中だったら、同期処理を行わせる
                        if (fwcf != null)
                        {
                            fwcf.chk_cti_folder_callback();
                        }
                    }
                    else if (receive_jsondata.IndexOf("[SQL_JSON_DATA_END]") >= 0)
                    {
                        receive_jsondata = receive_jsondata.Replace("[SQL_JSON_DATA_END]", "");
                        // Ｗｅｂサービスの問い合わせ待ちだったら、データをセットさせる
                        if (fwcf != null)
                        {
                            fwcf.sql_query_callback();
                        }
                    }
                }
            }
        }
        //-----------------------------------------------------------------------
        // ログをテキストボックスに表示
        //-----------------------------------------------------------------------
        public void WriteLog(string strlog)
        {
            // Appends a timestamped line; it must run on the UI thread, which is why the reader
            // threads pass it through Invoke or BeginInvoke.
            textBoxLog.AppendText(DateTime.Now.ToString() + "  " + strlog + "\r\n");
        }
        //-----------------------------------------------------------------------
        // 送信ボタンのClickイベント
        //-----------------------------------------------------------------------
        public void butSend_Click(object sender, EventArgs e)
        {
            SendStringData();
        }
        //-----------------------------------------------------------------------
        // 送信テキストを送信する
        //-----------------------------------------------------------------------
        public void SendStringData()
        {
            // Sends the write box as Shift-JIS over whichever socket the radio buttons select;
            // with no connection, client or server is null or closed and the catch reports a send
            // failure.
            byte[] byt = ecSjis.GetBytes(textBoxWrite.Text);

            NetworkStream ns = null;

            try
            {
                if (radioClient.Checked)     // クライアントラジオボタン操作時
                    ns = client.GetStream();
                else                         // サーバラジオボタン操作時
                    ns = server.GetStream();

                ns.Write(byt, 0, byt.Length);     // データ送信
            }
            catch
            {
                Logs_MessageBox.Show("CTIサーバーへデータを送信できませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteLog("CTIサーバーへデータを送信できませんでした。");
            }
        }
        //-----------------------------------------------------------------------
        // サーバを再起動状態する
        //-----------------------------------------------------------------------
        void RestartServer()
        {
            // Used after the server-mode client disconnects, to go back to waiting for a new
            // client.
            StopSock();                 // 強制切断
            StartSock();                // 簡易サーバスタート
        }
        //-----------------------------------------------------------------------
        // 送信クリアボタン押下時
        //-----------------------------------------------------------------------
        private void butCls_Click(object sender, EventArgs e)
        {
            textBoxWrite.Clear();
        }
        //-----------------------------------------------------------------------
        // 受信クリアボタン押下時
        //-----------------------------------------------------------------------
        private void butClsRead_Click(object sender, EventArgs e)
        {
            textBoxRead.Clear();
        }
        //-----------------------------------------------------------------------
        // クリアボタン押下時
        //-----------------------------------------------------------------------
        private void butClsLog_Click(object sender, EventArgs e)
        {
            textBoxLog.Clear();
        }
        //-----------------------------------------------------------------------
        // 簡易サーバなど終了する（フォームを閉じる前に処理を行う）
        //-----------------------------------------------------------------------
        private void CTI_Client_FormClosing(object sender, FormClosingEventArgs e)
        {
            butStop_Click(sender, e);   // 開通解除
            CloseServer();              // 簡易サーバClose
            CloseClient();              // 簡易クライアントClose
        }
        //-----------------------------------------------------------------------
        private void disp_ExceptionError(Exception ex)
        {
            // Maps Windows socket error texts to short messages (refused, host not found, transfer
            // connection broken, timeout), and shows any other error with its own text. Invoke
            // lets reader threads call it; on the UI thread Invoke runs the delegate directly.
            if (ex.Message.IndexOf("対象のコンピューターによって拒否されたため") >= 0)
            {
                this.Invoke((MethodInvoker)(() => {
                    WriteLog("CTIサーバーから接続を拒否されました。");
                }));

                this.Invoke((MethodInvoker)(() => {
                    Logs_MessageBox.Show("CTIサーバーから接続を拒否されました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            else if (ex.Message.IndexOf("到達できないホストに対してソケット操作を実行しようとしました。") >= 0 || ex.Message.IndexOf("そのようなホストは不明です") >= 0)
            {
                this.Invoke((MethodInvoker)(() => {
                    WriteLog("CTIサーバーが見つかりません。");
                }));

                this.Invoke((MethodInvoker)(() => {
                    Logs_MessageBox.Show("CTIサーバーが見つかりません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            else if (ex.Message.IndexOf("転送接続") >= 0)
            {
                this.Invoke((MethodInvoker)(() => {
                    WriteLog("CTIサーバーとの接続が一時的に切断された可能性があります。");
                }));

                this.Invoke((MethodInvoker)(() => {
                    Logs_MessageBox.Show("CTIサーバーとの接続が一時的に切断された可能性があります。\r\n現在も切断状態の場合は、「サーバーへ再接続」を実行しください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            else if (ex.Message.IndexOf("接続済みの呼び出し先が一定の時間を過ぎても正しく応答しなかったため") >= 0)
            {
                this.Invoke((MethodInvoker)(() => {
                    WriteLog("CTIサーバーから一定時間応答がなくタイムアウトしました。");
                }));

                this.Invoke((MethodInvoker)(() => {
                    Logs_MessageBox.Show("CTIサーバーから一定時間応答がなくタイムアウトしました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            else
            {
                // Only this generic branch guards Invoke; in the matched branches a failing Invoke
                // propagates to the caller.
                try
                {
                    this.Invoke((MethodInvoker)(() => {
                        WriteLog("エラー：" + ex.Message);
                    }));

                    this.Invoke((MethodInvoker)(() => {
                        Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));
                }
                catch
                {
                }
            }
        }

        // 設定テーブルの内容を設定値に読み込む
        internal bool read_setting_from_DB()
        {
            // Copies setting row '01' into the application settings and saves once at the end. A
            // missing row throws on Rows[0], which is caught and returns false; values assigned
            // before a failure stay changed in memory, unsaved until some later Save.
            bool ret = false;
            SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data);
            cn.Open();

            try
            {
                string sql = "SELECT * FROM setting WHERE id = '01'";

                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, cn))
                {
                    da.Fill(ds);
                    da.Dispose();
                }

                // The ip_addr column holds the CTI server address, not this PC's address;
                // input_setting_for_db writes cti_svr_addr back to it.
                Properties.Settings.Default.cti_svr_addr = ds.Tables[0].Rows[0]["ip_addr"].ToString();
                Properties.Settings.Default.listen_port = ds.Tables[0].Rows[0]["listen_port"].ToString();
                Properties.Settings.Default.txt_smart_connect_port = ds.Tables[0].Rows[0]["txt_smart_connect_port"].ToString();

                Properties.Settings.Default.pc_name = ds.Tables[0].Rows[0]["pc_name"].ToString();
                Properties.Settings.Default.gw_addr = ds.Tables[0].Rows[0]["gw_addr"].ToString();
                Properties.Settings.Default.mac_addr = ds.Tables[0].Rows[0]["mac_addr"].ToString();

                Properties.Settings.Default.chk_auto_douki = ds.Tables[0].Rows[0]["chk_auto_douki"].ToString();
                Properties.Settings.Default.cmb_douki_kokyaku = ds.Tables[0].Rows[0]["cmb_douki_kokyaku"].ToString();
                Properties.Settings.Default.cmb_douki_tyakushin = ds.Tables[0].Rows[0]["cmb_douki_tyakushin"].ToString();
                Properties.Settings.Default.cmb_douki_settei = ds.Tables[0].Rows[0]["cmb_douki_settei"].ToString();

                Properties.Settings.Default.chk_popup = ds.Tables[0].Rows[0]["chk_popup"].ToString();
                Properties.Settings.Default.chk_tyakushin = ds.Tables[0].Rows[0]["chk_tyakushin"].ToString();
                Properties.Settings.Default.chk_telno_kensaku = ds.Tables[0].Rows[0]["chk_telno_kensaku"].ToString();
                Properties.Settings.Default.chk_mail_account = ds.Tables[0].Rows[0]["chk_mail_account"].ToString();
                Properties.Settings.Default.chk_tyakushin_mail = ds.Tables[0].Rows[0]["chk_tyakushin_mail"].ToString();

                // top_most is normalised: anything but "ON", NULL included, becomes "OFF".
                String top_most = ds.Tables[0].Rows[0]["top_most"].ToString();
                if (top_most == "ON")
                {
                    Properties.Settings.Default.top_most = "ON";
                }
                else
                {
                    Properties.Settings.Default.top_most = "OFF";
                }

                Properties.Settings.Default.disp_timer = ds.Tables[0].Rows[0]["disp_timer"].ToString();
                Properties.Settings.Default.tou_mess = ds.Tables[0].Rows[0]["tou_mess"].ToString();
                Properties.Settings.Default.mitou_mess1 = ds.Tables[0].Rows[0]["mitou_mess1"].ToString();
                Properties.Settings.Default.mitou_mess2 = ds.Tables[0].Rows[0]["mitou_mess2"].ToString();
                Properties.Settings.Default.wav_file = ds.Tables[0].Rows[0]["wav_file"].ToString();
                Properties.Settings.Default.tou_saisei_kaisu = ds.Tables[0].Rows[0]["tou_saisei_kaisu"].ToString();
                Properties.Settings.Default.mitou_saisei_kaisu = ds.Tables[0].Rows[0]["mitou_saisei_kaisu"].ToString();
                Properties.Settings.Default.tyakushin_dousa = ds.Tables[0].Rows[0]["tyakushin_dousa"].ToString();

                Properties.Settings.Default.USER_NM = ds.Tables[0].Rows[0]["USER_NM"].ToString();
                Properties.Settings.Default.Mail = ds.Tables[0].Rows[0]["Mail"].ToString();
                Properties.Settings.Default.AccountKbn = ds.Tables[0].Rows[0]["AccountKbn"].ToString();
                Properties.Settings.Default.RecvSvr_Addr = ds.Tables[0].Rows[0]["RecvSvr_Addr"].ToString();
                Properties.Settings.Default.RecvSvr_Port = ds.Tables[0].Rows[0]["RecvSvr_Port"].ToString();
                Properties.Settings.Default.SendSvr_Addr = ds.Tables[0].Rows[0]["SendSvr_Addr"].ToString();
                Properties.Settings.Default.SendSvr_Port = ds.Tables[0].Rows[0]["SendSvr_Port"].ToString();
                Properties.Settings.Default.RecvSvr_SSL = ds.Tables[0].Rows[0]["RecvSvr_SSL"].ToString();
                Properties.Settings.Default.SendSvr_SSL = ds.Tables[0].Rows[0]["SendSvr_SSL"].ToString();
                Properties.Settings.Default.SMTP_Auth_Houshiki = ds.Tables[0].Rows[0]["SMTP_Auth_Houshiki"].ToString();
                Properties.Settings.Default.AccountNM = ds.Tables[0].Rows[0]["AccountNM"].ToString();
                Properties.Settings.Default.MPasswd = ds.Tables[0].Rows[0]["MPasswd"].ToString();
                Properties.Settings.Default.SMTP_Auth = ds.Tables[0].Rows[0]["SMTP_Auth"].ToString();
                Properties.Settings.Default.IMAP4_AccountNM = ds.Tables[0].Rows[0]["IMAP4_AccountNM"].ToString();
                Properties.Settings.Default.Recv_Poring = ds.Tables[0].Rows[0]["RecvPoring"].ToString();

                // The table stores the polling flag as "1" and the settings as "ON"; any other
                // value, NULL included, turns polling off.
                String recv_poring_flag = ds.Tables[0].Rows[0]["RecvPoringFlag"].ToString();
                if (recv_poring_flag == "1")
                {
                    Properties.Settings.Default.Recv_Poring_Flag = "ON";
                }
                else
                {
                    Properties.Settings.Default.Recv_Poring_Flag = "OFF";
                }

                Properties.Settings.Default.Tsuuchi1 = ds.Tables[0].Rows[0]["Tsuuchi1"].ToString();
                Properties.Settings.Default.Tsuuchi2 = ds.Tables[0].Rows[0]["Tsuuchi2"].ToString();
                Properties.Settings.Default.Tsuuchi3 = ds.Tables[0].Rows[0]["Tsuuchi3"].ToString();
                Properties.Settings.Default.Tsuuchi_Maddr_1 = ds.Tables[0].Rows[0]["Tsuuchi_Maddr_1"].ToString();
                Properties.Settings.Default.Tsuuchi_Maddr_2 = ds.Tables[0].Rows[0]["Tsuuchi_Maddr_2"].ToString();
                Properties.Settings.Default.Tsuuchi_Maddr_3 = ds.Tables[0].Rows[0]["Tsuuchi_Maddr_3"].ToString();
                Properties.Settings.Default.MojiCode1 = ds.Tables[0].Rows[0]["MojiCode1"].ToString();
                Properties.Settings.Default.MojiCode2 = ds.Tables[0].Rows[0]["MojiCode2"].ToString();
                Properties.Settings.Default.MojiCode3 = ds.Tables[0].Rows[0]["MojiCode3"].ToString();

                Properties.Settings.Default.Mail_Title = ds.Tables[0].Rows[0]["Mail_Title"].ToString();
                Properties.Settings.Default.Oshirase = ds.Tables[0].Rows[0]["Oshirase"].ToString();
                Properties.Settings.Default.chk_mail_tsuuchi_houhou = ds.Tables[0].Rows[0]["chk_mail_tsuuchi_houhou"].ToString();

                Properties.Settings.Default.chk_web_1 = ds.Tables[0].Rows[0]["chk_web_1"].ToString();
                Properties.Settings.Default.chk_web_2 = ds.Tables[0].Rows[0]["chk_web_2"].ToString();
                Properties.Settings.Default.chk_web_3 = ds.Tables[0].Rows[0]["chk_web_3"].ToString();
                Properties.Settings.Default.chk_web_4 = ds.Tables[0].Rows[0]["chk_web_4"].ToString();
                Properties.Settings.Default.chk_web_5 = ds.Tables[0].Rows[0]["chk_web_5"].ToString();
                Properties.Settings.Default.site_1 = ds.Tables[0].Rows[0]["site_1"].ToString();
                Properties.Settings.Default.site_2 = ds.Tables[0].Rows[0]["site_2"].ToString();
                Properties.Settings.Default.site_3 = ds.Tables[0].Rows[0]["site_3"].ToString();
                Properties.Settings.Default.site_4 = ds.Tables[0].Rows[0]["site_4"].ToString();
                Properties.Settings.Default.site_5 = ds.Tables[0].Rows[0]["site_5"].ToString();
                Properties.Settings.Default.url_str_1 = ds.Tables[0].Rows[0]["url_str_1"].ToString();
                Properties.Settings.Default.url_str_2 = ds.Tables[0].Rows[0]["url_str_2"].ToString();
                Properties.Settings.Default.url_str_3 = ds.Tables[0].Rows[0]["url_str_3"].ToString();
                Properties.Settings.Default.url_str_4 = ds.Tables[0].Rows[0]["url_str_4"].ToString();
                Properties.Settings.Default.url_str_5 = ds.Tables[0].Rows[0]["url_str_5"].ToString();

                Properties.Settings.Default.popup_disp = ds.Tables[0].Rows[0]["popup_disp"].ToString();
                Properties.Settings.Default.disp_posi_normal = ds.Tables[0].Rows[0]["disp_posi_normal"].ToString();
                Properties.Settings.Default.disp_poji_mini = ds.Tables[0].Rows[0]["disp_poji_mini"].ToString();

                Properties.Settings.Default.chk_no_disp_on_fax = ds.Tables[0].Rows[0]["chk_no_disp_on_fax"].ToString();

                Properties.Settings.Default.Toast_Title = ds.Tables[0].Rows[0]["Toast_Title"].ToString();
                Properties.Settings.Default.Toast_tuuchi = ds.Tables[0].Rows[0]["Toast_tuuchi"].ToString();

                // An empty or non-integer opacity falls back to 100.
                int trb_toumeido = 0;
                if (int.TryParse(ds.Tables[0].Rows[0]["trb_toumeido"].ToString(), out trb_toumeido))
                {
                    Properties.Settings.Default.trb_toumeido = trb_toumeido;
                }
                else
                {
                    Properties.Settings.Default.trb_toumeido = 100;
                }

                Properties.Settings.Default.popupMini_box_argb = ds.Tables[0].Rows[0]["popupMini_box_argb"].ToString();
                Properties.Settings.Default.popupMini_back_argb = ds.Tables[0].Rows[0]["popupMini_back_argb"].ToString();

                Properties.Settings.Default.chk_prog1 = ds.Tables[0].Rows[0]["chk_prog1"].ToString();
                Properties.Settings.Default.chk_prog2 = ds.Tables[0].Rows[0]["chk_prog2"].ToString();
                Properties.Settings.Default.chk_prog3 = ds.Tables[0].Rows[0]["chk_prog3"].ToString();
                Properties.Settings.Default.chk_prog4 = ds.Tables[0].Rows[0]["chk_prog4"].ToString();
                Properties.Settings.Default.chk_prog5 = ds.Tables[0].Rows[0]["chk_prog5"].ToString();

                Properties.Settings.Default.cmb_prog_jikyoku1 = ds.Tables[0].Rows[0]["cmb_prog_jikyoku1"].ToString();
                Properties.Settings.Default.cmb_prog_jikyoku2 = ds.Tables[0].Rows[0]["cmb_prog_jikyoku2"].ToString();
                Properties.Settings.Default.cmb_prog_jikyoku3 = ds.Tables[0].Rows[0]["cmb_prog_jikyoku3"].ToString();
                Properties.Settings.Default.cmb_prog_jikyoku4 = ds.Tables[0].Rows[0]["cmb_prog_jikyoku4"].ToString();
                Properties.Settings.Default.cmb_prog_jikyoku5 = ds.Tables[0].Rows[0]["cmb_prog_jikyoku5"].ToString();

                Properties.Settings.Default.txt_prog_path1 = ds.Tables[0].Rows[0]["txt_prog_path1"].ToString();
                Properties.Settings.Default.txt_prog_path2 = ds.Tables[0].Rows[0]["txt_prog_path2"].ToString();
                Properties.Settings.Default.txt_prog_path3 = ds.Tables[0].Rows[0]["txt_prog_path3"].ToString();
                Properties.Settings.Default.txt_prog_path4 = ds.Tables[0].Rows[0]["txt_prog_path4"].ToString();
                Properties.Settings.Default.txt_prog_path5 = ds.Tables[0].Rows[0]["txt_prog_path5"].ToString();

                Properties.Settings.Default.chk_brow1 = ds.Tables[0].Rows[0]["chk_brow1"].ToString();
                Properties.Settings.Default.chk_brow2 = ds.Tables[0].Rows[0]["chk_brow2"].ToString();
                Properties.Settings.Default.chk_brow3 = ds.Tables[0].Rows[0]["chk_brow3"].ToString();
                Properties.Settings.Default.chk_brow4 = ds.Tables[0].Rows[0]["chk_brow4"].ToString();
                Properties.Settings.Default.chk_brow5 = ds.Tables[0].Rows[0]["chk_brow5"].ToString();

                Properties.Settings.Default.cmb_brow_jikyoku1 = ds.Tables[0].Rows[0]["cmb_brow_jikyoku1"].ToString();
                Properties.Settings.Default.cmb_brow_jikyoku2 = ds.Tables[0].Rows[0]["cmb_brow_jikyoku2"].ToString();
                Properties.Settings.Default.cmb_brow_jikyoku3 = ds.Tables[0].Rows[0]["cmb_brow_jikyoku3"].ToString();
                Properties.Settings.Default.cmb_brow_jikyoku4 = ds.Tables[0].Rows[0]["cmb_brow_jikyoku4"].ToString();
                Properties.Settings.Default.cmb_brow_jikyoku5 = ds.Tables[0].Rows[0]["cmb_brow_jikyoku5"].ToString();

                Properties.Settings.Default.txt_brow_url1 = ds.Tables[0].Rows[0]["txt_brow_url1"].ToString();
                Properties.Settings.Default.txt_brow_url2 = ds.Tables[0].Rows[0]["txt_brow_url2"].ToString();
                Properties.Settings.Default.txt_brow_url3 = ds.Tables[0].Rows[0]["txt_brow_url3"].ToString();
                Properties.Settings.Default.txt_brow_url4 = ds.Tables[0].Rows[0]["txt_brow_url4"].ToString();
                Properties.Settings.Default.txt_brow_url5 = ds.Tables[0].Rows[0]["txt_brow_url5"].ToString();

                Properties.Settings.Default.Save();
                ret = true;
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = false;
            }
            finally
            {
                cn.Close();
            }

            return ret;
        }

        // 設定テーブルの更新
        private bool input_setting_for_db()
        {
            // Writes back only the address, port, top_most, display, sound and toast settings; the
            // other columns of row '01' stay as they are.
            bool ret = false;
            SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data);
            cn.Open();
            SqlCeTransaction tran = cn.BeginTransaction();
            SqlCeCommand cmd = cn.CreateCommand();
            cmd.Transaction = tran;

            try
            {
                // Most values are bound as @p0 onward in the order they appear; the two play
                // counts and trb_toumeido are inlined unquoted through sql_atai mode 2, and an
                // empty count becomes the literal null.
                cmd.CommandText = "UPDATE setting SET\r\n" +
                                   "ip_addr = " + sql_param(cmd, Properties.Settings.Default.cti_svr_addr) + ",\r\n" +
                                   "listen_port = " + sql_param(cmd, Properties.Settings.Default.listen_port) + ",\r\n" +
                                   "top_most = " + sql_param(cmd, Properties.Settings.Default.top_most) + ",\r\n" +
                                   "disp_timer = " + sql_param(cmd, Properties.Settings.Default.disp_timer) + ",\r\n" +
                                   "tyakushin_dousa = " + sql_param(cmd, Properties.Settings.Default.tyakushin_dousa) + ",\r\n" +
                                   "tou_mess = " + sql_param(cmd, Properties.Settings.Default.tou_mess) + ",\r\n" +
                                   "mitou_mess1 = " + sql_param(cmd, Properties.Settings.Default.mitou_mess1) + ",\r\n" +
                                   "mitou_mess2 = " + sql_param(cmd, Properties.Settings.Default.mitou_mess2) + ",\r\n" +
                                   "wav_file = " + sql_param(cmd, Properties.Settings.Default.wav_file) + ",\r\n" +
                                   "tou_saisei_kaisu = " + sql_atai(Properties.Settings.Default.tou_saisei_kaisu, 2) + ",\r\n" +
                                   "mitou_saisei_kaisu = " + sql_atai(Properties.Settings.Default.mitou_saisei_kaisu, 2) + ",\r\n" +
                                   "popup_disp = " + sql_param(cmd, Properties.Settings.Default.popup_disp) + ",\r\n" +
                                   "disp_posi_normal = " + sql_param(cmd, Properties.Settings.Default.disp_posi_normal) + ",\r\n" +
                                   "disp_poji_mini = " + sql_param(cmd, Properties.Settings.Default.disp_poji_mini) + ",\r\n" +
                                   "popupMini_box_argb = " + sql_param(cmd, Properties.Settings.Default.popupMini_box_argb) + ",\r\n" +
                                   "popupMini_back_argb = " + sql_param(cmd, Properties.Settings.Default.popupMini_back_argb) + ",\r\n" +
                                   "trb_toumeido = " + sql_atai(Properties.Settings.Default.trb_toumeido, 2) + ",\r\n" +
                                   "chk_no_disp_on_fax = " + sql_param(cmd, Properties.Settings.Default.chk_no_disp_on_fax) + ",\r\n" +
                                   "Toast_Title = " + sql_param(cmd, Properties.Settings.Default.Toast_Title) + ",\r\n" +
                                   "Toast_tuuchi = " + sql_param(cmd, Properties.Settings.Default.Toast_tuuchi) + "\r\n" +
                                   "WHERE id = '01'\r\n";

                cmd.ExecuteNonQuery();
                tran.Commit();

                ret = true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = false;
            }
            finally
            {
                cn.Close();
            }

            return ret;
        }
    }
}

/*
 * Covers the CSV import and export wizard against a CtiServer test instance, and the database
 * wizard's backup, restore and initialise actions, which take effect on the next start. It also
 * covers a restart from the tray menu with the client run as a separate Mono process. The
 * in-process tests queue Harness answers before each menu click or ShowDialog, then start the form
 * again to check what startup did. The last test launches trayer and the exe, finds windows by
 * title with xdotool, clicks by screen position and counts running copies through /proc.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Hikari_Denwa_CTI_Client.Properties;
using Xunit;

namespace Hikari_Denwa_CTI_Client.Tests
{
    public class WizardTests
    {
        // データ インポート/エクスポート ウイザードを開いて実行し、件数のメッセージに応答する
        static void Run_csv(CTI_Client main, bool import, bool kokyaku, string path)
        {
            // The first answer fills in the wizard, runs it and closes it; the second presses OK
            // on the count message that the run shows.
            Harness.Answer(f =>
            {
                Wizrad_CSV w = (Wizrad_CSV)f;
                (import ? w.rbtn_import : w.rbtn_export).Checked = true;
                (kokyaku ? w.rbtn_kokyaku : w.rbtn_gaisen).Checked = true;
                w.txt_file_path.Text = path;
                w.btn_jikkou.PerformClick();
                w.Close();
            }, Harness.Press("OK"));
            Harness.Field<ToolStripMenuItem>(main, "データインポートエクスポートウイザードToolStripMenuItem").PerformClick();
        }

        static string Temp_csv()
        {
            // A GUID name gives each call its own file in the temp folder, so export and import
            // paths never clash.
            return Path.Combine(Path.GetTempPath(), "wizard_" + Guid.NewGuid().ToString("N") + ".csv");
        }

        [Fact]
        public void Exported_customers_and_lines_are_imported_back_and_lines_reach_the_client()
        {
            Harness.Fresh();
            string kokyaku_csv = Temp_csv(), gaisen_csv = Temp_csv();
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                // The name holds a comma and the company name holds double quotes, so the round
                // trip passes only if export quotes and import unquotes those fields.
                server.Exec("INSERT INTO m_kokyaku (id, name, corp_name, tel1) VALUES (1, '山田, 太郎', '株式会社\"山田\"', '0311112222')");
                server.Exec("INSERT INTO m_kokyaku (id, name) VALUES (2, '佐藤花子')");
                server.Exec("INSERT INTO m_gaisen (id, gaisen_tel, daihyou_tel, youto) VALUES (3, '0322223333', '0322220000', '代表')");
                Harness.Connect_to("127.0.0.1", server.Port);
                Harness.Ui(() =>
                {
                    CTI_Client main = Harness.Start(Harness.Press("OK"));
                    Run_csv(main, false, true, kokyaku_csv);
                    Run_csv(main, false, false, gaisen_csv);
                    Assert.Contains(Harness.Messages, m => m.Contains("2件を書き出しました。"));
                    // The export, read as Shift_JIS, must begin with the id header column.
                    Assert.StartsWith("id,", File.ReadAllText(kokyaku_csv, Encoding.GetEncoding("Shift_JIS")));

                    // Server rows are removed or altered after export, so the imports must put
                    // both customers and the line back.
                    server.Exec("DELETE FROM m_kokyaku WHERE id = 2");
                    server.Exec("UPDATE m_kokyaku SET name = '変更' WHERE id = 1");
                    server.Exec("DELETE FROM m_gaisen");
                    Run_csv(main, true, true, kokyaku_csv);
                    Run_csv(main, true, false, gaisen_csv);
                    Assert.Contains(Harness.Messages, m => m.Contains("2件を取り込みました。"));

                    // After reconnecting, the client is expected to hold the restored line in its
                    // local m_gaisen.
                    main.cti_server_reconnect(null, EventArgs.Empty);
                    Assert.Equal("0322223333", Harness.Query("SELECT gaisen_tel FROM m_gaisen WHERE id = 3").Rows[0][0].ToString());
                    main.Close();
                });
                // Checked after the form closes: there are two customers, the comma and quotes are
                // intact, and id 1's name is back from 変更 to the exported value.
                var rows = server.Query("SELECT id, name, corp_name, tel1 FROM m_kokyaku ORDER BY id").Rows;
                Assert.Equal(2, rows.Count);
                Assert.Equal("山田, 太郎", rows[0]["name"].ToString());
                Assert.Equal("株式会社\"山田\"", rows[0]["corp_name"].ToString());
                Assert.Equal("佐藤花子", rows[1]["name"].ToString());
                Assert.Equal("代表", server.Query("SELECT youto FROM m_gaisen WHERE id = 3").Rows[0][0].ToString());
            }
        }

        [Fact]
        public void Csv_with_an_unknown_column_is_refused_and_writes_nothing()
        {
            Harness.Fresh();
            string csv = Temp_csv();
            // The header names fukumei, which the customer table does not have.
            File.WriteAllText(csv, "id,name,fukumei\r\n9,鈴木,x\r\n", Encoding.GetEncoding("Shift_JIS"));
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                Harness.Connect_to("127.0.0.1", server.Port);
                Harness.Ui(() =>
                {
                    CTI_Client main = Harness.Start(Harness.Press("OK"));
                    Run_csv(main, true, true, csv);
                    main.Close();
                });
                // The import stops at the header: its message names the column and no row reaches
                // the server.
                Assert.Contains(Harness.Messages, m => m.Contains("不明な列があります：fukumei"));
                Assert.Equal(0, server.Query("SELECT * FROM m_kokyaku").Rows.Count);
            }
        }

        [Fact]
        public void Backup_restored_on_the_next_start_keeps_the_connection()
        {
            Harness.Fresh();
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                Harness.Connect_to("127.0.0.1", server.Port);
                Harness.Ui(() =>
                {
                    CTI_Client main = Harness.Start(Harness.Press("OK"));
                    Harness.Exec("INSERT INTO m_kokyaku (id, name) VALUES (1, 'バックアップ前')");
                    // Presses the backup button, closes the wizard and OKs the result message;
                    // exactly one hd_cti_*.sdf must then exist in db_backup.
                    Harness.Answer(f => { Harness.Press("バックアップ")(f); f.Close(); }, Harness.Press("OK"));
                    new Wizrad_DB().ShowDialog(main);
                    string backup = Directory.GetFiles(Path.Combine(Harness.Documents, "db_backup"), "hd_cti_*.sdf").Single();

                    Harness.Exec("INSERT INTO m_kokyaku (id, name) VALUES (2, 'バックアップ後')");
                    // For restore, the second answer fills the file dialog: the empty ComboBox
                    // takes the backup path, and Open is found with any & mnemonic stripped.
                    Harness.Answer(Harness.Press("リストア"), f =>
                    {
                        Harness.Find<ComboBox>(f, c => c.Text == "").Text = backup;
                        Harness.Find<Button>(f, b => b.Text.Replace("&", "") == "Open").PerformClick();
                    });
                    // The wizard returns Yes, but the restore takes effect only on the next start,
                    // as the message and the missing row 2 show.
                    Assert.Equal(DialogResult.Yes, new Wizrad_DB().ShowDialog(main));
                    main.Close();

                    // 再起動
                    main = Harness.Start(Harness.Press("OK"), Harness.Press("OK"));
                    Assert.Contains(Harness.Messages, m => m.Contains("内部データベースがリストアされました。"));
                    // Only customer 1 from before the backup remains, the restore flag is back to
                    // OFF, the server address survived, and butStart is disabled.
                    Assert.Equal("1", string.Join(",", Harness.Query("SELECT id FROM m_kokyaku").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString())));
                    Assert.Equal("OFF", Settings.Default.InnorDB_Restore);
                    Assert.Equal("127.0.0.1", Settings.Default.cti_svr_addr);
                    Assert.False(main.butStart.Enabled);
                    main.Close();
                });
            }
        }

        [Fact]
        public void Initialise_empties_the_database_and_data_folders_on_the_next_start()
        {
            Harness.Fresh();
            Harness.Ui(() =>
            {
                CTI_Client main = Harness.Start(Harness.Press("OK"));
                Harness.Exec("INSERT INTO m_kokyaku (id, name) VALUES (1, '消える顧客')");
                string picture = Path.Combine(Harness.Documents, "picture", "1.png");
                File.WriteAllBytes(picture, new byte[] { 1 });
                Harness.Answer(Harness.Press("初期化"), Harness.Press("OK"));
                Assert.Equal(DialogResult.Yes, new Wizrad_DB().ShowDialog(main));
                // Initialise only sets InnorDB_Syokika to ON; the next start empties the data and
                // then turns the flag OFF.
                Assert.Equal("ON", Settings.Default.InnorDB_Syokika);
                main.Close();

                // 再起動
                main = Harness.Start(Harness.Press("OK"), Harness.Press("OK"));
                Assert.Contains(Harness.Messages, m => m.Contains("内部データベースが初期化されました。"));
                Assert.Equal(0, Harness.Query("SELECT * FROM m_kokyaku").Rows.Count);
                // The picture file is gone while mail/INBOX exists again after the restart.
                Assert.False(File.Exists(picture));
                Assert.True(Directory.Exists(Path.Combine(Harness.Documents, "mail", "INBOX")));
                Assert.Equal("OFF", Settings.Default.InnorDB_Syokika);
                main.Close();
            });
        }

        // xdotool を実行して出力を返す
        static string Xdotool(string args)
        {
            // Stdout is read to the end before WaitForExit so a full pipe cannot stall xdotool.
            using (Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        // 見えている X のウインドウ（画面の部品も一つずつ）のうち、名前（表示文字）が text の一番新しいものを待つ
        static string Window(string text)
        {
            // Up to 60 tries 500 ms apart, about 30 seconds, before a TimeoutException carrying
            // the text.
            for (int i = 0; i < 60; i++)
            {
                // Each visible window id is named with a second xdotool call; the largest numeric
                // id among exact matches is taken as the newest.
                string found = Xdotool("search --onlyvisible --name .").Split('\n').Where(id => id != "" && Xdotool("getwindowname " + id).TrimEnd('\n') == text).OrderBy(long.Parse).LastOrDefault();
                if (found != null) return found;
                Thread.Sleep(500);
            }
            throw new TimeoutException(text);
        }

        // トレイのアイコンを右クリックして、開いたメニューの x, y の項目を押す
        static void Tray_menu(int x, int y)
        {
            Thread.Sleep(1000);
            // Right-clicks screen point 13, 12 inside the trayer panel docked top left; the pauses
            // let the icon and the menu appear.
            Xdotool("mousemove 13 12 click 3");
            Thread.Sleep(1000);
            // x and y are absolute screen coordinates of the menu item.
            Xdotool("mousemove " + x + " " + y + " click 1");
        }

        // Mono で動いているこのプログラム（exe）のプロセス
        static int[] Programs()
        {
            // Scans numeric /proc entries and matches the exe name in each command line, so the
            // old and restarted processes are both counted.
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(d => d.All(char.IsDigit) && File.Exists("/proc/" + d + "/cmdline")
                && File.ReadAllText("/proc/" + d + "/cmdline").Contains("Hikari_Denwa_CTI_Client.exe")).Select(int.Parse).ToArray();
        }

        // トレイのメニューは他のモーダル画面の間も使えるので、その上で初期化して再起動しても古いプログラムは終わる。
        // Application.Restart は xunit の AppDomain では使えないので、exe を Mono で動かし、トレイ（trayer）と xdotool で操作する
        [Fact]
        public void Initialise_over_another_window_restarts_and_ends_the_old_program()
        {
            Harness.Fresh();
            // trayer gives the tray icon a panel; Window("panel") waits until it is shown.
            Process tray = Process.Start(new ProcessStartInfo("trayer", "--edge top --align left --widthtype request --height 24 --SetDockType true") { UseShellExecute = false });
            try
            {
                Window("panel");
                ProcessStartInfo start = new ProcessStartInfo("mono", "Hikari_Denwa_CTI_Client.exe") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
                // MONO_IOMAP=all makes Mono tolerate Windows-style path case and separators.
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                Process old = Process.Start(start);
                // Clicks OK on the startup notice, then waits for the setup message window.
                Xdotool("mousemove --window " + Window("OK") + " 10 10 click 1");
                Window("システムが起動しました。初期設定を行ってください。");
                // The first menu click opens the version window and leaves it open; the second
                // reaches the initialise dialog over it.
                Tray_menu(90, 315);
                Window("バージョン情報");
                Tray_menu(150, 126);
                Xdotool("mousemove --window " + Window("初期化") + " 10 10 click 1");
                Window("確認");
                Xdotool("mousemove --window " + Window("OK") + " 10 10 click 1");

                // The old process must exit within 30 seconds, leaving exactly one copy, the
                // restarted one.
                Assert.True(old.WaitForExit(30000));
                Assert.Single(Programs());
            }
            finally
            {
                // Kills every remaining copy and the tray, even after a failed assertion.
                foreach (int pid in Programs()) Process.GetProcessById(pid).Kill();
                tray.Kill();
            }
        }
    }
}

/*
 * Tests the client's link to a CtiServer instance: an incoming call reaching the main window and
 * starting the popup process, a reconnect copying m_gaisen rows into the inner database, and a
 * refused connection. Each test resets state with Harness.Fresh, points the client at a port with
 * Harness.Connect_to, and then drives the main form inside a Harness.Ui body. The tests take a
 * disabled butStart to mean connected and an enabled one to mean offline.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Hikari_Denwa_CTI_Client.Tests
{
    public class ConnectionTests
    {
        // 実行中のポップアップ（代替）の引数
        static string Popup_arguments()
        {
            // Reads each process's command line under /proc. Entries that are not processes have
            // no cmdline file, so they end in the IOException catch and are skipped.
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                try
                {
                    // cmdline holds NUL-separated arguments with a trailing NUL, so the split ends
                    // with an empty element.
                    string[] cmd = File.ReadAllText(Path.Combine(dir, "cmdline")).Split('\0');
                    int i = Array.FindIndex(cmd, a => a.EndsWith("Hikari_Denwa_CTI_Popup_Client.exe"));
                    // Everything after the executable is joined with spaces and trimmed. For
                    // "x.exe\0a\0b\0" the rest is "a", "b", "", which gives "a b " and then "a b".
                    if (i >= 0) return string.Join(" ", cmd.Skip(i + 1)).Trim();
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            return null;
        }

        [Fact]
        public void Incoming_call_reaches_the_received_text_and_starts_the_popup()
        {
            Harness.Fresh();
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                // Seeded on the server before the client starts, so the check below shows the copy
                // made at startup.
                server.Exec("INSERT INTO m_gaisen (id, gaisen_tel, daihyou_tel, youto) VALUES (1, '0311112222', '0311110000', '代表')");
                Harness.Connect_to("127.0.0.1", server.Port);
                Harness.Ui(() =>
                {
                    // One OK answers the modal box shown at startup.
                    CTI_Client main = Harness.Start(Harness.Press("OK"));
                    Assert.False(main.butStart.Enabled);
                    // 起動時に外線テーブルが内部データベースへ写される
                    Assert.Equal("0311112222", Harness.Query("SELECT gaisen_tel FROM m_gaisen").Rows[0][0].ToString());

                    server.Call("0399998888", "0311112222");
                    Assert.True(Harness.Wait(() => main.textBoxRead.Text.Contains("着信: 0399998888")));
                    string args = null;
                    // Polls until a popup process exists and keeps its arguments. The pattern
                    // requires date, time, calling number and called number, in that order.
                    Assert.True(Harness.Wait(() => (args = Popup_arguments()) != null));
                    Assert.Matches(@"^\d{4}/\d{2}/\d{2} \d{2}:\d{2}:\d{2} 0399998888 0311112222$", args);

                    // サーバーが接続を閉じるとログに残り、未接続になる
                    server.Dispose();
                    Assert.True(Harness.Wait(() => main.textBoxLog.Text.Contains("CTIサーバーから切断されました。")));
                    Assert.True(Harness.Wait(() => main.butStart.Enabled));
                    main.Close();
                });
            }
        }

        [Fact]
        public void Reconnect_copies_the_outside_lines_and_reports_an_existing_connection()
        {
            Harness.Fresh();
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                Harness.Connect_to("127.0.0.1", server.Port);
                Harness.Ui(() =>
                {
                    CTI_Client main = Harness.Start(Harness.Press("OK"));
                    // The server's m_gaisen is empty here, so the startup copy leaves the inner
                    // table empty too.
                    Assert.Equal(0, Harness.Query("SELECT * FROM m_gaisen").Rows.Count);
                    server.Exec("INSERT INTO m_gaisen (id, gaisen_tel, daihyou_tel, youto) VALUES (7, '0322223333', '0322220000', 'FAX')");
                    // Queued before the click so the timer closes the box that the menu item
                    // raises while the client is already connected.
                    Harness.Answer(Harness.Press("OK"));
                    Harness.Field<System.Windows.Forms.ToolStripMenuItem>(main, "サーバーへ再接続ToolStripMenuItem").PerformClick();
                    Assert.Contains(Harness.Messages, m => m.Contains("既にCTIサーバーへ接続済みです。"));

                    // Called directly with a null sender. Afterwards the client is still
                    // connected, and row 7, added on the server after startup, is in the inner
                    // database.
                    main.cti_server_reconnect(null, EventArgs.Empty);
                    Assert.False(main.butStart.Enabled);
                    Assert.Equal("0322223333", Harness.Query("SELECT gaisen_tel FROM m_gaisen WHERE id = 7").Rows[0][0].ToString());
                    main.Close();
                });
            }
        }

        [Fact]
        public void Refused_connection_is_reported_and_leaves_the_client_offline()
        {
            Harness.Fresh();
            // Binding port 0 obtains a free loopback port. Stopping the listener at once leaves
            // nothing listening there, so the connect attempt is refused.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Harness.Connect_to("127.0.0.1", port);
            Harness.Ui(() =>
            {
                // Two answers are queued because two modal boxes appear during startup in this
                // case.
                CTI_Client main = Harness.Start(Harness.Press("OK"), Harness.Press("OK"));
                Assert.True(main.butStart.Enabled);
                Assert.Contains("エラー：", main.textBoxLog.Text);
                Assert.Contains(Harness.Messages, m => m.StartsWith("エラー : "));
                main.Close();
            });
        }
    }
}

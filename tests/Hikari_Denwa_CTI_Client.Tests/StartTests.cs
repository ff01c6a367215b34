/*
 * Drives the client's startup and exit through Harness on a fresh profile. It checks the launch
 * counter kept in Settings.Default.NK, the local database and folders created on first start, the
 * tray icon and the exit confirmation. Each test calls Harness.Fresh first, runs the form inside
 * Harness.Ui, and passes Harness.Start the answers for the dialogs that startup shows.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Hikari_Denwa_CTI_Client.Properties;
using Xunit;

namespace Hikari_Denwa_CTI_Client.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_counts_down_the_trial_and_installs_database_and_folders()
        {
            Harness.Fresh();
            Harness.Ui(() =>
            {
                // The single OK answers the startup notice; on a fresh profile the counter drops
                // to 29, which both the message and the saved setting show.
                CTI_Client main = Harness.Start(Harness.Press("OK"));
                Assert.Contains(Harness.Messages, m => m.Contains("残り29回"));
                Assert.Equal("29", Settings.Default.NK);
                Assert.Equal("3.4-CL", Harness.Query("SELECT VERSION FROM M_DB_VER WHERE ID = '01'").Rows[0][0].ToString());
                Assert.True(Directory.Exists(Path.Combine(Harness.Documents, "mail", "INBOX")));
                Assert.True(Directory.Exists(Path.Combine(Harness.Documents, "db_backup")));
                Assert.True(Harness.Field<NotifyIcon>(main, "notifyIcon1").Visible);
                main.Close();
            });
        }

        [Fact]
        public void Exit_menu_asks_and_closes_the_program()
        {
            Harness.Fresh();
            Harness.Ui(() =>
            {
                CTI_Client main = Harness.Start(Harness.Press("OK"));
                // The answer is queued before the click so the confirmation that the menu item
                // opens gets Cancel and the form stays alive; the second round answers OK and the
                // form is disposed.
                Harness.Answer(Harness.Press("Cancel"));
                Harness.Field<ToolStripMenuItem>(main, "終了ToolStripMenuItem").PerformClick();
                Assert.False(main.IsDisposed);
                Harness.Answer(Harness.Press("OK"));
                Harness.Field<ToolStripMenuItem>(main, "終了ToolStripMenuItem").PerformClick();
                Assert.True(main.IsDisposed);
                Assert.Equal(2, Harness.Messages.Count(m => m.Contains("終了してもよろしいですか")));
            });
        }

        [Fact]
        public void Expired_trial_shows_the_limit_and_does_not_connect()
        {
            Harness.Fresh();
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            try
            {
                Harness.Connect_to("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
                // A saved count of 0 is already spent: start lowers it to -1, shows the limit
                // message and leaves butStart enabled without reaching the listener, which Pending
                // confirms.
                Settings.Default.NK = "0";
                Settings.Default.Save();
                Harness.Ui(() =>
                {
                    CTI_Client main = Harness.Start(Harness.Press("OK"));
                    Assert.Contains(Harness.Messages, m => m.Contains("起動制限回数に達しました"));
                    Assert.Equal("-1", Settings.Default.NK);
                    Assert.True(main.butStart.Enabled);
                    Assert.False(server.Pending());
                    main.Close();
                });
            }
            finally
            {
                server.Stop();
            }
        }
    }
}

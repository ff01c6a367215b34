/*
 * Checks the License and version_info windows opened from the main menu. Register returns a step
 * that types a key, presses 登録 and then キャンセル to close the License form. Each test queues that
 * step with one OK for the box that follows.
 */
using System.Windows.Forms;
using Hikari_Denwa_CTI_Client.Properties;
using Xunit;

namespace Hikari_Denwa_CTI_Client.Tests
{
    public class LicenseTests
    {
        static System.Action<Form> Register(string key)
        {
            return f =>
            {
                ((License)f).txt_license_key.Text = key;
                Harness.Press("登録")(f);
                Harness.Press("キャンセル")(f);
            };
        }

        [Fact]
        public void Key_is_refused_by_the_server_and_reported_when_it_is_down()
        {
            Harness.Fresh();
            Harness.Ui(() =>
            {
                CTI_Client main = Harness.Start(Harness.Press("OK"));
                ToolStripMenuItem item = Harness.Field<ToolStripMenuItem>(main, "ライセンス登録ToolStripMenuItem");
                // The LicenseServer runs only for the first attempt. Disposing it before the
                // second attempt makes that attempt fail to connect.
                using (new global::LicenseServer.LicenseServer())
                {
                    Harness.Answer(Register("ABCD-1234"), Harness.Press("OK"));
                    item.PerformClick();
                }
                Assert.Contains(Harness.Messages, m => m.Contains("ライセンスキーが認証されませんでした。"));
                // A refused key leaves TM as Fresh left it and keeps the menu item available.
                Assert.Equal("", Settings.Default.TM);
                Assert.True(item.Available);

                Harness.Answer(Register("ABCD-1234"), Harness.Press("OK"));
                item.PerformClick();
                // The second attempt, with the server gone, reports a connection failure instead.
                Assert.Contains(Harness.Messages, m => m.Contains("ライセンスサーバーに接続できませんでした。"));
                Assert.Equal("", Settings.Default.TM);
                main.Close();
            });
        }

        [Fact]
        public void Empty_key_warns()
        {
            Harness.Fresh();
            Harness.Ui(() =>
            {
                CTI_Client main = Harness.Start(Harness.Press("OK"));
                // Registering with an empty key text raises the warning that the OK answers.
                Harness.Answer(Register(""), Harness.Press("OK"));
                Harness.Field<ToolStripMenuItem>(main, "ライセンス登録ToolStripMenuItem").PerformClick();
                Assert.Contains(Harness.Messages, m => m.Contains("ライセンスキーを入力してください。"));
                main.Close();
            });
        }

        [Fact]
        public void Version_window_shows_program_and_database_versions()
        {
            Harness.Fresh();
            Harness.Ui(() =>
            {
                CTI_Client main = Harness.Start(Harness.Press("OK"));
                string program = null, database = null;
                Harness.Answer(f =>
                {
                    program = ((version_info)f).lbl_version.Text;
                    database = ((version_info)f).lbl_db_version.Text;
                    Harness.Press("OK")(f);
                });
                Harness.Field<ToolStripMenuItem>(main, "バージョンToolStripMenuItem").PerformClick();
                // Captured inside the step and compared after the click returns, once the window
                // has closed.
                Assert.Equal("バージョン　3.4.0", program);
                Assert.Contains("3.4-CL", database);
                main.Close();
            });
        }
    }
}

/*
 * Drives the Settei window and the message_customize window opened from it. Open_settings queues
 * the answers and clicks the 設定 menu item, which returns once the settings window closes, so the
 * assertions that follow see the saved state. The tests cover OK writing Settings.Default and
 * setting row '01' and then reconnecting, キャンセル keeping values, the 停止 button on the メンテナンス page,
 * tyakushin_rireki id conversion on a background worker, and saving a customised message into
 * M_SOUSHIN_BUNSHO.
 */
using System.Data;
using System.Windows.Forms;
using Hikari_Denwa_CTI_Client.Properties;
using Xunit;

namespace Hikari_Denwa_CTI_Client.Tests
{
    public class SettingsTests
    {
        static void Open_settings(CTI_Client main, params System.Action<Form>[] answers)
        {
            // Answers go in before the click, because the click blocks while the modal window is
            // open.
            Harness.Answer(answers);
            Harness.Field<ToolStripMenuItem>(main, "設定ToolStripMenuItem").PerformClick();
        }

        [Fact]
        public void Ok_saves_settings_and_setting_row_then_reconnects()
        {
            Harness.Fresh();
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                Harness.Ui(() =>
                {
                    CTI_Client main = Harness.Start(Harness.Press("OK"));
                    Open_settings(main, f =>
                    {
                        Settei s = (Settei)f;
                        s.txt_cti_svr_addr.Text = "127.0.0.1";
                        // The client starts unconnected here. Pressing OK with this port
                        // reconnects it, as the disabled butStart afterwards shows.
                        s.txt_listen_port.Text = server.Port.ToString();
                        s.chk_web_1.Checked = true;
                        // The single quote checks that the value is stored and read back intact,
                        // both in the settings and in the row.
                        s.txt_site_1.Text = "O'Neil検索";
                        s.txt_url_str_1.Text = "http://127.0.0.1/?q={0}";
                        // SelectedIndex 1 is saved as AccountKbn "2".
                        s.Cmb_AccountKbn.SelectedIndex = 1;
                        // A non-numeric polling interval. The row below keeps RecvPoring as
                        // DBNull.
                        s.txt_Recv_Poring.Text = "abc";
                        // A slider value of 7 is saved as 70.
                        s.trb_toumeido.Value = 7;
                        Harness.Press("OK")(f);
                    });
                    Assert.False(main.butStart.Enabled);
                    Assert.Equal("O'Neil検索", Settings.Default.site_1);
                    Assert.Equal("2", Settings.Default.AccountKbn);
                    Assert.Equal(70, Settings.Default.trb_toumeido);

                    DataRow row = Harness.Query("SELECT * FROM setting WHERE id = '01'").Rows[0];
                    Assert.Equal("127.0.0.1", row["ip_addr"].ToString());
                    Assert.Equal("O'Neil検索", row["site_1"].ToString());
                    // The checked box is stored as "1".
                    Assert.Equal("1", row["chk_web_1"].ToString());
                    Assert.Equal("2", row["AccountKbn"].ToString());
                    Assert.Equal(System.DBNull.Value, row["RecvPoring"]);

                    // もう一度開くと保存した値が表示される。キャンセルでは何も変わらない
                    string shown = null;
                    Open_settings(main, f =>
                    {
                        Settei s = (Settei)f;
                        shown = s.txt_site_1.Text;
                        s.txt_site_1.Text = "変更";
                        Harness.Press("キャンセル")(f);
                    });
                    Assert.Equal("O'Neil検索", shown);
                    // Reload rereads the persisted settings, so the check is against what was
                    // saved rather than the in-memory copy.
                    Settings.Default.Reload();
                    Assert.Equal("O'Neil検索", Settings.Default.site_1);
                    Assert.Equal("O'Neil検索", Harness.Query("SELECT site_1 FROM setting").Rows[0][0].ToString());
                    main.Close();
                });
            }
        }

        [Fact]
        public void Stop_button_disconnects()
        {
            Harness.Fresh();
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                Harness.Connect_to("127.0.0.1", server.Port);
                Harness.Ui(() =>
                {
                    CTI_Client main = Harness.Start(Harness.Press("OK"));
                    Assert.False(main.butStart.Enabled);
                    Open_settings(main, f =>
                    {
                        Settei s = (Settei)f;
                        // PerformClick does nothing on a button that cannot be selected, so the
                        // page holding 停止 is selected first.
                        s.lst_selector.SelectedItem = "メンテナンス";
                        Harness.Press("停止")(f);
                        Harness.Press("キャンセル")(f);
                    });
                    Assert.True(main.butStart.Enabled);
                    Assert.Contains("CTIサーバーから切断しました。", main.textBoxLog.Text);
                    main.Close();
                });
            }
        }

        [Fact]
        public void Call_history_conversion_sets_customer_ids()
        {
            Harness.Fresh();
            // A call record whose tel_no matches customer 12's tel2. The conversion should set the
            // record's id to 12.
            Harness.Exec("INSERT INTO tyakushin_rireki (taiou_bi, tel_no, jikyoku_no) VALUES ('2020/05/01 10:00:00', '0355556666', '0311112222')");
            Harness.Exec("INSERT INTO m_kokyaku (id, name, tel2) VALUES (12, '佐藤花子', '0355556666')");
            Harness.Ui(() =>
            {
                CTI_Client main = Harness.Start(Harness.Press("OK"));
                // Windows のデバッガーの下と同じく、別スレッドからの画面の操作を例外にする
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    Open_settings(main, f =>
                    {
                        Settei s = (Settei)f;
                        s.lst_selector.SelectedItem = "メンテナンス";
                        s.btn_tyakureki_convert.PerformClick();
                        // Pumps messages until the worker finishes, so its completion work runs on
                        // the UI thread before キャンセル.
                        Harness.Wait(() => !s.backgroundWorker1.IsBusy);
                        Harness.Press("キャンセル")(f);
                    });
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
                // An id of 12 means the number was matched against tel2.
                Assert.Equal("12", Harness.Query("SELECT id FROM tyakushin_rireki").Rows[0][0].ToString());
                Assert.DoesNotContain(Harness.Messages, m => m.StartsWith("エラー : "));
                main.Close();
            });
        }

        [Fact]
        public void Message_customisation_is_saved()
        {
            Harness.Fresh();
            Harness.Ui(() =>
            {
                CTI_Client main = Harness.Start(Harness.Press("OK"));
                Open_settings(main, f =>
                {
                    Settei s = (Settei)f;
                    s.lst_selector.SelectedItem = "着信時メール通知";
                    s.rbtn_customize.PerformClick();
                    s.btn_customize.PerformClick();
                    Harness.Press("キャンセル")(f);
                }, f =>
                {
                    message_customize m = (message_customize)f;
                    // The default body contains the {{電話番号}} placeholder.
                    Assert.Contains("{{電話番号}}", m.txt_honbun.Text);
                    m.txt_kenmei.Text = "着信がありました";
                    m.txt_honbun.Text = "電話番号：{{電話番号}}";
                    Harness.Press("保存")(f);
                });
                // Row '01' holds the saved title and body even though the settings window was
                // cancelled.
                DataRow row = Harness.Query("SELECT * FROM M_SOUSHIN_BUNSHO WHERE BUNSHO_ID = '01'").Rows[0];
                Assert.Equal("着信がありました", row["Kenmei"].ToString());
                Assert.Equal("電話番号：{{電話番号}}", row["Honbun"].ToString());
                main.Close();
            });
        }
    }
}

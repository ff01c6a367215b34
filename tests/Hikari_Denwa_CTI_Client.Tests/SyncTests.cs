/*
 * Tests the sync menu item, which pulls customers, contact history, call history, lines, picture
 * files and chosen settings from a CtiServer test instance into the local database. It also covers
 * the call history list, the timeout path and the startup upgrade from a 3.0 database. Each test
 * seeds the server or the local database, points the client at it with Harness.Connect_to and
 * saves the settings the case needs. It then starts the form inside Harness.Ui and checks local
 * tables, files, Settings.Default and Harness.Messages.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Hikari_Denwa_CTI_Client.Properties;
using Xunit;

namespace Hikari_Denwa_CTI_Client.Tests
{
    public class SyncTests
    {
        /// <summary>
        /// Answer that leaves a form untouched, for a startup form that needs no input.
        /// </summary>
        static readonly Action<Form> Nothing = f => { };

        /// <summary>
        /// Queues the answers before clicking the sync item, because the dialogs the click opens
        /// are answered from those; the tests pass two OKs.
        /// </summary>
        static void Sync(CTI_Client main, params Action<Form>[] answers)
        {
            Harness.Answer(answers);
            Harness.Field<ToolStripMenuItem>(main, "サーバーとの同期処理ToolStripMenuItem").PerformClick();
        }

        [Fact]
        public void Sync_copies_server_data_files_and_checked_settings_then_call_history_lists_them()
        {
            Harness.Fresh();
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                server.Exec("INSERT INTO m_kokyaku (id, name, corp_name, tel1, pict_file) VALUES (1, '佐藤花子', '佐藤商事', '0355556666', '1.png')");
                // 長い内容：1000バイトずつの読み取りの境目が、どちらかの続きの２バイト文字を分ける
                string naiyou = string.Concat(System.Linq.Enumerable.Repeat("資料を送付しました。", 60)) + "1" + string.Concat(System.Linq.Enumerable.Repeat("見積書を送付しました。", 60));
                // The long text goes in as parameter @p0, and the later check expects it back
                // unchanged character for character.
                server.Exec("INSERT INTO taiou_rireki (id, taiou_bi, kenmei, naiyou) VALUES (1, '2026/01/02 09:00:00', '資料送付', @p0)", naiyou);
                // popup_disp is changed on the server only to show it is not copied, since just
                // the phone number search site is checked on the client.
                server.Exec("UPDATE setting SET site_1 = '番号検索', popup_disp = '2' WHERE id = '01'");
                File.WriteAllBytes(Path.Combine(server.Documents, "Hikari Denwa CTI", "picture", "1.png"), new byte[] { 9, 8, 7 });
                server.Exec("INSERT INTO tyakushin_rireki VALUES ('2026/01/01 08:00:00', '0355556666', '0311112222', 1)");
                // A live call from 0300000000 to the same line is added beside the seeded history
                // row, so the client should end with two call history rows.
                server.Call("0300000000", "0311112222");
                Harness.Connect_to("127.0.0.1", server.Port);
                // Marks only the phone number search site setting for copying.
                Settings.Default.chk_telno_kensaku = "1";
                Settings.Default.Save();
                Harness.Ui(() =>
                {
                    CTI_Client main = Harness.Start(Harness.Press("OK"));
                    Sync(main, Harness.Press("OK"), Harness.Press("OK"));
                    Assert.Contains(Harness.Messages, m => m.Contains("同期処理が完了しました"));
                    Assert.Equal("佐藤花子", Harness.Query("SELECT name FROM m_kokyaku WHERE id = 1").Rows[0][0].ToString());
                    Assert.Equal("資料送付", Harness.Query("SELECT kenmei FROM taiou_rireki").Rows[0][0].ToString());
                    Assert.Equal(naiyou, Harness.Query("SELECT naiyou FROM taiou_rireki").Rows[0][0].ToString());
                    Assert.Equal(2, Harness.Query("SELECT * FROM tyakushin_rireki").Rows.Count);
                    Assert.Equal(new byte[] { 9, 8, 7 }, File.ReadAllBytes(Path.Combine(Harness.Documents, "picture", "1.png")));
                    // チェックした項目（電話番号検索サイト）だけ写る
                    Assert.Equal("番号検索", Settings.Default.site_1);
                    // popup_disp was not checked, so it keeps its local value instead of the
                    // server's 2.
                    Assert.NotEqual("2", Settings.Default.popup_disp);

                    DataTable list = null;
                    // The call history form is answered by taking its grid's table and then
                    // pressing 閉じる, so the rows can still be checked after the dialog closes.
                    Harness.Answer(f =>
                    {
                        list = (DataTable)((TyakushinRireki)f).dgv_rireki.DataSource;
                        Harness.Press("閉じる")(f);
                    });
                    Harness.Field<ToolStripMenuItem>(main, "着信履歴ToolStripMenuItem").PerformClick();
                    // Row 0 holds the live call's number; row 1 shows 佐藤花子, the customer whose id
                    // 1 is stored on the seeded history row.
                    Assert.Equal(2, list.Rows.Count);
                    Assert.Equal("0300000000", list.Rows[0]["電話番号"].ToString());
                    Assert.Equal("佐藤花子", list.Rows[1]["担当者名"].ToString());
                    main.Close();
                });
            }
        }

        [Fact]
        public void Sync_leaves_customers_when_set_not_to_sync_them()
        {
            Harness.Fresh();
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                server.Exec("INSERT INTO m_kokyaku (id, name) VALUES (1, '佐藤花子')");
                server.Exec("INSERT INTO m_gaisen (id, gaisen_tel) VALUES (1, '0311112222')");
                Harness.Connect_to("127.0.0.1", server.Port);
                // With customers set not to sync, m_kokyaku stays empty locally while the m_gaisen
                // row is still copied.
                Settings.Default.cmb_douki_kokyaku = "同期しない";
                Settings.Default.Save();
                Harness.Ui(() =>
                {
                    CTI_Client main = Harness.Start(Harness.Press("OK"));
                    Sync(main, Harness.Press("OK"), Harness.Press("OK"));
                    Assert.Equal(0, Harness.Query("SELECT * FROM m_kokyaku").Rows.Count);
                    Assert.Equal(1, Harness.Query("SELECT * FROM m_gaisen").Rows.Count);
                    main.Close();
                });
            }
        }

        [Fact]
        public void Sync_ends_with_an_error_when_the_server_does_not_answer()
        {
            Harness.Fresh();
            // The listener is started but never accepts or replies, so connections reach it yet
            // every request waits for the timeout.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            // timeout_byou is static and shared by all tests, so it is cut to 2 to keep the wait
            // short and set back to 30 in finally.
            WCF_Connect.timeout_byou = 2;
            try
            {
                Harness.Connect_to("127.0.0.1", ((IPEndPoint)silent.LocalEndpoint).Port);
                Harness.Ui(() =>
                {
                    // 起動時の外線情報の受信は失敗する（WCF が無い）
                    CTI_Client main = Harness.Start(Harness.Press("OK"), Harness.Press("OK"), Harness.Press("OK"));
                    Assert.False(main.butStart.Enabled);
                    // The sync then shows the no-response message and never reaches the completion
                    // message.
                    Sync(main, Harness.Press("OK"), Harness.Press("OK"));
                    Assert.Contains(Harness.Messages, m => m.Contains("CTIサーバーから応答がありませんでした。"));
                    Assert.DoesNotContain(Harness.Messages, m => m.Contains("同期処理が完了しました"));
                    main.Close();
                });
            }
            finally
            {
                WCF_Connect.timeout_byou = 30;
                silent.Stop();
            }
        }

        [Fact]
        public void Database_at_3_0_is_upgraded_and_call_history_gets_customer_ids()
        {
            Harness.Fresh();
            // Rolls the local database back to the 3.0 shape: the version row becomes 3.0-CL and
            // tyakushin_rireki is recreated without its id column.
            Harness.Exec("UPDATE M_DB_VER SET VERSION = '3.0-CL' WHERE ID = '01'");
            Harness.Exec("DROP TABLE tyakushin_rireki");
            Harness.Exec("CREATE TABLE tyakushin_rireki (taiou_bi nvarchar(100) NOT NULL, tel_no nvarchar(30), jikyoku_no nvarchar(30))");
            Harness.Exec("INSERT INTO tyakushin_rireki VALUES ('2020/05/01 10:00:00', '0355556666', '0311112222'), ('2020/05/01 11:00:00', '0377778888', '0311112222')");
            // Customer 12's mobile equals the first history row's tel_no; 0377778888 matches no
            // customer.
            Harness.Exec("INSERT INTO m_kokyaku (id, name, mobile) VALUES (12, '佐藤花子', '0355556666')");
            Harness.Ui(() =>
            {
                // The second answer leaves alone the extra form that this start shows.
                CTI_Client main = Harness.Start(Harness.Press("OK"), Nothing);
                Assert.Equal("3.4-CL", Harness.Query("SELECT VERSION FROM M_DB_VER").Rows[0][0].ToString());
                // After the upgrade to 3.4-CL, the first row gets id 12 from that match and the
                // second keeps NULL, which is read back as DBNull.
                Assert.Equal("12", Harness.Query("SELECT id FROM tyakushin_rireki WHERE tel_no = '0355556666'").Rows[0][0].ToString());
                Assert.Equal(DBNull.Value, Harness.Query("SELECT id FROM tyakushin_rireki WHERE tel_no = '0377778888'").Rows[0][0]);
                main.Close();
            });
        }
    }
}

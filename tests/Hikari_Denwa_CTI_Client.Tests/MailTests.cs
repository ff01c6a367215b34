/*
 * Tests mail receipt against a local mail server, over POP3 on port 10110 or IMAP4 on port 10143,
 * with user test. Mail_account resets state, puts customer 5 with an email address into the inner
 * database, and writes the account and polling settings to both Settings.Default and setting row
 * '01'. Polling then begins when the main form starts. Tests wait up to 30 seconds for rows in
 * mail_rireki and for .eml files under the data folder's mail directory.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hikari_Denwa_CTI_Client.Properties;
using Xunit;

namespace Hikari_Denwa_CTI_Client.Tests
{
    // dovecot/start のメールサーバー（127.0.0.1、test / secret）に対するメール受信
    public class MailTests
    {
        /// <summary>
        /// Message ID of the message already in the server's inbox. A stored row's uid must equal
        /// it.
        /// </summary>
        const string inbox_uid = "20261214100000.inbox-message@example.com";

        // 顧客（同期で内部データベースに入ったもの）とメールアカウントの設定
        static void Mail_account(string kbn, string port, string password)
        {
            Harness.Fresh();
            Harness.Exec("INSERT INTO m_kokyaku (id, name, corp_name, email) VALUES (5, '山田太郎', '山田商店', 'customer@example.com')");
            Settings.Default.AccountKbn = kbn;
            Settings.Default.RecvSvr_Addr = "127.0.0.1";
            Settings.Default.RecvSvr_Port = port;
            Settings.Default.AccountNM = "test";
            Settings.Default.IMAP4_AccountNM = "test";
            Settings.Default.MPasswd = password;
            Settings.Default.Mail = "test@example.com";
            // Polling interval "1" with the polling flag ON.
            Settings.Default.Recv_Poring = "1";
            Settings.Default.Recv_Poring_Flag = "ON";
            Settings.Default.Save();
            // Mail and AccountKbn are copied into the setting row, with kbn "1" for POP3 and "2"
            // for IMAP4 in these tests.
            Harness.Exec("UPDATE setting SET Mail = @p0, AccountKbn = @p1 WHERE id = '01'", "test@example.com", kbn);
        }

        static DataTable Rireki()
        {
            // ORDER BY kbn puts received rows ("1") before sent rows ("2").
            return Harness.Query("SELECT id, kbn, uid, mail_box, kenmei FROM mail_rireki ORDER BY kbn");
        }

        [Fact]
        public void Pop3_polling_stores_the_customers_inbox_message_and_the_history_window_lists_it()
        {
            Mail_account("1", "10110", "secret");
            Harness.Ui(() =>
            {
                CTI_Client main = Harness.Start(Harness.Press("OK"));
                Assert.True(Harness.Wait(() => Rireki().Rows.Count > 0, 30));
                DataRow row = Rireki().Rows[0];
                // Matched to customer 5, the only customer row.
                Assert.Equal("5", row["id"].ToString());
                Assert.Equal("1", row["kbn"].ToString());
                Assert.Equal(inbox_uid, row["uid"].ToString());
                Assert.Equal("見積りの依頼", row["kenmei"].ToString());
                // The stored message file is named by uid under mail/INBOX.
                Assert.True(File.Exists(Path.Combine(Harness.Documents, "mail", "INBOX", inbox_uid + ".eml")));

                // メール履歴表示：一覧に顧客名が出る
                Harness.Answer(f =>
                {
                    // The history window's list is the first DataGridView in it.
                    DataGridView dgv = Harness.Find<DataGridView>(f, d => true);
                    Assert.Equal("山田太郎", dgv.Rows[0].Cells["担当者名"].Value.ToString());
                    Assert.Equal("受信", dgv.Rows[0].Cells["種別"].Value.ToString());
                    f.Close();
                });
                Harness.Field<ToolStripMenuItem>(main, "メール履歴表示ToolStripMenuItem").PerformClick();
                main.Close();
            });
        }

        [Fact]
        public void Imap4_polling_stores_received_and_sent_messages()
        {
            Mail_account("2", "10143", "secret");
            Harness.Ui(() =>
            {
                CTI_Client main = Harness.Start(Harness.Press("OK"));
                // IMAP4 gives one INBOX and one Sent message, both linked to customer 5.
                Assert.True(Harness.Wait(() => Rireki().Rows.Count == 2, 30));
                DataTable dt = Rireki();
                Assert.Equal("INBOX", dt.Rows[0]["mail_box"].ToString());
                Assert.Equal("2", dt.Rows[1]["kbn"].ToString());
                Assert.Equal("Sent", dt.Rows[1]["mail_box"].ToString());
                Assert.Equal("5", dt.Rows[1]["id"].ToString());
                Assert.True(File.Exists(Path.Combine(Harness.Documents, "mail", "INBOX", dt.Rows[0]["uid"] + ".eml")));
                Assert.True(File.Exists(Path.Combine(Harness.Documents, "mail", "Sent", dt.Rows[1]["uid"] + ".eml")));
                main.Close();
            });
        }

        [Fact]
        public void Wrong_password_shows_the_error_and_switches_polling_off()
        {
            Mail_account("2", "10143", "wrong");
            Harness.Ui(() =>
            {
                // Three OK answers, for the startup box and the boxes raised by the failed login.
                CTI_Client main = Harness.Start(Harness.Press("OK"), Harness.Press("OK"), Harness.Press("OK"));
                // After the login failure polling is switched off, and the flag is saved as "OFF".
                Assert.True(Harness.Wait(() => Harness.Messages.Any(m => m.Contains("[受信ポーリング開始]は、強制的にOFF")), 30));
                Assert.Equal("OFF", Settings.Default.Recv_Poring_Flag);
                Assert.Contains("エラー：", main.textBoxLog.Text);
                // No mail_rireki row is written when the login fails.
                Assert.Equal(0, Rireki().Rows.Count);
                main.Close();
            });
        }
    }
}

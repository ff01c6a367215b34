/*
 * Drives the Kokyaku form against a CtiServer and checks the effects on the server's database and
 * document folder and on the client's data folder. Each test seeds server rows or local files,
 * then calls Open_kokyaku, which connects, starts the main form and clicks the menu item. The
 * first answer receives the Kokyaku form, and the later answers handle, in order, the dialogs and
 * boxes its buttons raise. A box opened inside the first step runs its own modal loop, so the
 * Harness timer answers it while that step waits. Server assertions run after Harness.Ui returns,
 * when the main form is closed.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Hikari_Denwa_CTI_Client.Tests
{
    public class KokyakuTests
    {
        // 顧客情報登録画面を開き、各画面に応答する
        static void Open_kokyaku(global::CtiServer.CtiServer server, params Action<Form>[] answers)
        {
            // Connection settings are written before Start, because the main form reads them as it
            // starts.
            Harness.Connect_to("127.0.0.1", server.Port);
            Harness.Ui(() =>
            {
                CTI_Client main = Harness.Start(Harness.Press("OK"));
                // Queued after Start. The startup box goes to Start's own timer, while this timer
                // waits for the Kokyaku form.
                Harness.Answer(answers);
                // Answer only acts on modal forms, so the Kokyaku form is shown modally and this
                // click returns once it closes. main.Close therefore runs after every step.
                Harness.Field<ToolStripMenuItem>(main, "顧客情報登録ToolStripMenuItem").PerformClick();
                main.Close();
            });
        }

        // 一覧の行を選ぶ（画面のクリックと同じ処理）
        static void Select(Kokyaku k, string grid, int row)
        {
            // Invokes the private handler named after the grid, passing a null sender and column 0
            // of the given row, so row loading runs as it does for a click.
            typeof(Kokyaku).GetMethod(grid + "_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(k, new object[] { null, new DataGridViewCellEventArgs(0, row) });
            DataGridView g = Harness.Field<DataGridView>(k, grid);
            // CurrentCell and the selection are set after the handler, so code reading the
            // selected row finds the same row.
            g.CurrentCell = g.Rows[row].Cells[0];
            g.Rows[row].Selected = true;
        }

        [Fact]
        public void New_customer_is_inserted_then_updated_on_the_server()
        {
            Harness.Fresh();
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                server.Exec("INSERT INTO m_kokyaku (id, name) VALUES (4, '既存')");
                Open_kokyaku(server, f =>
                {
                    Kokyaku k = (Kokyaku)f;
                    Harness.Press("新規")(f);
                    // With only id 4 present, the id shown for 新規 is 5.
                    Assert.Equal("5", k.txt_id.Text);
                    k.txt_name.Text = "山田太郎";
                    // Entered with spaces. The server assertion below expects "0312345678", so the
                    // spaces are dropped on save.
                    k.txt_tel1.Text = "03 1234 5678";
                    Harness.Press("登録")(f);
                    // Row 1 is the customer just saved, after the existing one. Selecting it makes
                    // the second 登録 an update.
                    Select(k, "dgv_kokyaku", 1);
                    k.txt_name.Text = "山田次郎";
                    Harness.Press("登録")(f);
                    Harness.Press("閉じる")(f);
                }, Harness.Press("OK"), Harness.Press("OK"));
                var rows = server.Query("SELECT name, tel1 FROM m_kokyaku WHERE id = 5").Rows;
                // A single row carrying the later name shows the second save updated the row
                // rather than inserting another.
                Assert.Equal(1, rows.Count);
                Assert.Equal("山田次郎", rows[0]["name"].ToString());
                Assert.Equal("0312345678", rows[0]["tel1"].ToString());
            }
        }

        [Fact]
        public void Save_without_a_name_warns_and_writes_nothing()
        {
            Harness.Fresh();
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                Open_kokyaku(server, f =>
                {
                    Harness.Press("新規")(f);
                    // With txt_name empty, 登録 raises the warning that the single OK answers.
                    Harness.Press("登録")(f);
                    Harness.Press("閉じる")(f);
                }, Harness.Press("OK"));
                Assert.Contains(Harness.Messages, m => m.Contains("氏名または会社名を入力してください。"));
                Assert.Equal(0, server.Query("SELECT * FROM m_kokyaku").Rows.Count);
            }
        }

        [Fact]
        public void Delete_removes_customer_history_and_files_on_the_server()
        {
            Harness.Fresh();
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                // The customer, a taiou_rireki row and a mail_rireki row share id 3, stored as
                // text in mail_rireki. 3.png goes into the server's picture folder.
                server.Exec("INSERT INTO m_kokyaku (id, name, pict_file) VALUES (3, '削除する顧客', '3.png')");
                server.Exec("INSERT INTO taiou_rireki (id, taiou_bi, kenmei) VALUES (3, '2026/01/01 10:00:00', '問い合わせ')");
                server.Exec("INSERT INTO mail_rireki (id, mail_bi, kbn) VALUES ('3', '2026/01/01 10:00:00', '1')");
                string logo = Path.Combine(server.Documents, "Hikari Denwa CTI", "picture", "3.png");
                File.WriteAllBytes(logo, new byte[] { 1, 2, 3 });
                Open_kokyaku(server, f =>
                {
                    Kokyaku k = (Kokyaku)f;
                    Select(k, "dgv_kokyaku", 0);
                    Assert.Equal("削除する顧客", k.txt_name.Text);
                    // Only one OK answer follows, so one box is expected during the delete.
                    k.btn_sakujyo.PerformClick();
                    Harness.Press("閉じる")(f);
                }, Harness.Press("OK"));
                Assert.Equal(0, server.Query("SELECT * FROM m_kokyaku").Rows.Count);
                Assert.Equal(0, server.Query("SELECT * FROM taiou_rireki").Rows.Count);
                Assert.Equal(0, server.Query("SELECT * FROM mail_rireki").Rows.Count);
                // The delete also removes the related rows in both history tables and the picture
                // file.
                Assert.False(File.Exists(logo));
            }
        }

        [Fact]
        public void Response_history_is_added_updated_and_deleted()
        {
            Harness.Fresh();
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                server.Exec("INSERT INTO m_kokyaku (id, name) VALUES (2, '履歴の顧客')");
                string after_update = null;
                Open_kokyaku(server, f =>
                {
                    Kokyaku k = (Kokyaku)f;
                    Select(k, "dgv_kokyaku", 0);
                    // 履歴追加 adds a taiou_rireki row for the selected customer, id 2.
                    k.txt_taiou_kenmei.Text = "見積依頼";
                    k.txt_taiou_naiyou.Text = "初回";
                    Harness.Press("履歴追加")(f);
                    // The new entry is row 0 of dgv_taiou. Selecting it loads the entry for 履歴更新.
                    Select(k, "dgv_taiou", 0);
                    k.txt_taiou_naiyou.Text = "見積を送付";
                    k.cmb_taiou_status.Text = "完了";
                    Harness.Press("履歴更新")(f);
                    // Read on the server between the update and the delete, because the row is
                    // gone by the end. || joins naiyou and status with a slash.
                    after_update = server.Query("SELECT naiyou || '/' || status FROM taiou_rireki WHERE id = 2").Rows[0][0].ToString();
                    Select(k, "dgv_taiou", 0);
                    Harness.Press("履歴削除")(f);
                    Harness.Press("閉じる")(f);
                }, Harness.Press("OK"));
                Assert.Equal("見積を送付/完了", after_update);
                Assert.Equal(0, server.Query("SELECT * FROM taiou_rireki").Rows.Count);
            }
        }

        // 同期でデータフォルダの tegaki に届いた手書きメモは、顧客を選ぶと描かれ、対応履歴も並ぶ
        [Fact]
        public void Synced_handwritten_memo_is_drawn_and_history_listed()
        {
            Harness.Fresh();
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                // The memo file name is stored in the server row, while the bitmap itself is
                // written into the local data folder's tegaki directory.
                server.Exec("INSERT INTO m_kokyaku (id, name, tegakimemo1) VALUES (1, '手書きの顧客', '1_1.bmp')");
                server.Exec("INSERT INTO taiou_rireki (id, taiou_bi, kenmei) VALUES (1, '2026/01/01 10:00:00', '問い合わせ')");
                using (Bitmap memo = new Bitmap(225, 110))
                {
                    // A white 225 by 110 image with a black square covering 10 to 29 on both axes,
                    // so pixel (20,20) lies inside the square.
                    using (Graphics g = Graphics.FromImage(memo)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 10, 10, 20, 20); }
                    memo.Save(Path.Combine(Harness.Documents, "tegaki", "1_1.bmp"), ImageFormat.Bmp);
                }
                // Starts at 1, and history starts at 0, so a step that never runs fails both
                // asserts.
                float brightness = 1;
                int history = 0;
                Open_kokyaku(server, f =>
                {
                    Kokyaku k = (Kokyaku)f;
                    Select(k, "dgv_kokyaku", 0);
                    brightness = ((Bitmap)k.pic_tegaki_1.Image).GetPixel(20, 20).GetBrightness();
                    history = k.dgv_taiou.Rows.Count;
                    Harness.Press("閉じる")(f);
                }, Harness.Press("OK"));
                // Brightness below 0.5 at (20,20) means the black square reached pic_tegaki_1.
                Assert.True(brightness < 0.5f);
                Assert.Equal(1, history);
                Assert.DoesNotContain(Harness.Messages, m => m.StartsWith("エラー : "));
            }
        }

        // ファイル選択画面でファイル名を入れてボタンを押す
        static Action<Form> Choose_file(string path, string button)
        {
            return dialog =>
            {
                // The file name box is taken to be the first ComboBox with empty text in
                // depth-first order.
                Harness.Find<ComboBox>(dialog, c => c.Text == "").Text = path;
                // Captions may carry & mnemonics, so those are stripped before comparing with
                // "Open" or "Save".
                Harness.Find<Button>(dialog, b => b.Text.Replace("&", "") == button).PerformClick();
            };
        }

        static string Make_pdf()
        {
            string pdf = Path.Combine(Path.GetTempPath(), "kokyaku_" + Guid.NewGuid().ToString("N") + ".pdf");
            // Runs gs to write a one-page blank PDF and waits for it to exit before the path is
            // used.
            Process.Start(new ProcessStartInfo("gs", "-q -dSAFER -dBATCH -dNOPAUSE -sDEVICE=pdfwrite -sOutputFile=" + pdf + " -c showpage") { UseShellExecute = false }).WaitForExit();
            return pdf;
        }

        // PDF はデータフォルダ（AGRIMO.JP）に置かれ、サムネイルが作られ、ダウンロードもそこから探し、登録でサーバーへ送られる
        [Fact]
        public void Pdf_attached_gets_a_thumbnail_can_be_downloaded_and_is_uploaded()
        {
            Harness.Fresh();
            string pdf = Make_pdf();
            // A separate path, so the byte comparison below checks a real copy.
            string saved = pdf + ".download.pdf";
            using (global::CtiServer.CtiServer server = Harness.Server())
            {
                server.Exec("INSERT INTO m_kokyaku (id, name) VALUES (8, 'PDFの顧客')");
                Open_kokyaku(server, f =>
                {
                    Kokyaku k = (Kokyaku)f;
                    Select(k, "dgv_kokyaku", 0);
                    // Opens a file dialog answered by the first Choose_file. The stored local name
                    // is then pdf_master_1.pdf.
                    k.btn_pdf_insert_1.PerformClick();
                    Assert.Equal("pdf_master_1.pdf", k.txt_pdf_file_name_1.Text);
                    k.btn_pdf_insert_2.PerformClick();
                    k.btn_pdf_download_2.PerformClick();
                    Harness.Press("登録")(f);
                    Harness.Press("閉じる")(f);
                }, Choose_file(pdf, "Open"), Choose_file(pdf, "Open"), Harness.Press("OK"), Choose_file(saved, "Save"), Harness.Press("OK"), Harness.Press("OK"));
                // The thumbnail shares the base name, with .jpg, in the folder that holds the
                // inner database.
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(Program.InnerDB_Path), "pdf_master_1.jpg")));
                Assert.Equal(File.ReadAllBytes(pdf), File.ReadAllBytes(saved));
                // After 登録 the slot 1 file is on the server as 8_1.pdf, that is customer id and
                // slot number, and pdf1 holds that name.
                Assert.True(File.Exists(Path.Combine(server.Documents, "Hikari Denwa CTI", "pdf", "8_1.pdf")));
                Assert.Equal("8_1.pdf", server.Query("SELECT pdf1 FROM m_kokyaku WHERE id = 8").Rows[0][0].ToString());
            }
        }
    }
}

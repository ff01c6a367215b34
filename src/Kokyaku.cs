/*
 * Runs a Windows Forms customer screen. It lists customers from the CTI server, loads one into the
 * edit fields with its logo, handwritten memos and attachment names, and then saves or deletes
 * that customer through the server helpers. Every SELECT goes through server_query, which opens a
 * CtiServerDB, runs one SQL string and closes it, and every literal in those strings is built with
 * sql_atai. The select handlers, the delete handlers and mouse drawing keep pending attachment
 * changes in the path fields and in tegaki_kakikomi. btn_touroku_Click turns drawn memos into
 * bitmaps before it calls update_kokyaku_db_for_server and then save_picture_for_server.
 * clear_kokyaku resets all of this state, and it runs before a customer is loaded or a new ID is
 * issued.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace Hikari_Denwa_CTI_Client
{
    public partial class Kokyaku : Form
    {
        // 添付ファイルの作業用の値（save_picture_for_server と PDF の処理が使う）
        private string s_gazou_path_1 = "", s_gazou_path_2 = "", s_gazou_path_3 = "";
        /// <summary>
        /// Holds the image file name that was shown before a delete button was pressed, one per
        /// slot. The select handlers fill s_gazou_path_N with the full picked path, while the text
        /// box shows only the name.
        /// </summary>
        private string s_del_gazou_path_1 = "", s_del_gazou_path_2 = "", s_del_gazou_path_3 = "";
        /// <summary>
        /// Set only by btn_touroku_Click, to the full path of the tegaki_N.bmp it has just written
        /// for a memo that was drawn on.
        /// </summary>
        private string s_tegaki_gazou_path_1 = "", s_tegaki_gazou_path_2 = "", s_tegaki_gazou_path_3 = "";
        /// <summary>
        /// tegaki_clear sets these to the memo name that was shown. Drawing in the same box sets
        /// them back to empty, which cancels the pending removal.
        /// </summary>
        private string s_del_tegaki_gazou_path_1 = "", s_del_tegaki_gazou_path_2 = "", s_del_tegaki_gazou_path_3 = "";
        /// <summary>
        /// The s_pdf and pdf path pairs are set together. btn_pdf_insert_3_Click sets them to the
        /// copied file, and the PDF delete handlers empty them and move the old name into the del_
        /// fields.
        /// </summary>
        private string s_pdf_path_1 = "", s_pdf_path_2 = "", s_pdf_path_3 = "";
        private string s_del_pdf_path_1 = "", s_del_pdf_path_2 = "", s_del_pdf_path_3 = "";
        private string pdf_path_1 = "", pdf_path_2 = "", pdf_path_3 = "";
        private string del_pdf_path_1 = "", del_pdf_path_2 = "", del_pdf_path_3 = "";

        // 手書きメモが描かれたか
        private bool[] tegaki_kakikomi = new bool[4];
        /// <summary>
        /// Last mouse point of the current stroke. All three memo boxes share it, and MouseDown
        /// resets it so that a new stroke doesn't join the end of the previous one.
        /// </summary>
        private Point tegaki_mae;

        public Kokyaku()
        {
            InitializeComponent();
        }

        // SQL文値編集関数（1=文字列、2=数値、3=日付の文字列）
        internal static string sql_atai(object atai, int mode)
        {
            // Null, empty or whitespace-only input gives the unquoted word null whatever the mode,
            // so the column is stored as SQL NULL.
            if (atai == null || atai.ToString().Trim().Length == 0)
            {
                return "null";
            }
            // Mode 2 keeps the original text only if it parses as an invariant-culture float. For
            // example "42" returns 42 unquoted, while "abc" or "1,000" returns null, because
            // NumberStyles.Float does not allow thousands separators.
            if (mode == 2)
            {
                double num;
                return double.TryParse(atai.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out num) ? atai.ToString() : "null";
            }
            // Modes 1 and 3, and any other value, are quoted with each single quote doubled, so
            // O'Neil becomes 'O''Neil'. Mode 3 does no date check.
            return "'" + atai.ToString().Replace("'", "''") + "'";
        }

        // CTIサーバーへの問い合わせ
        private DataTable server_query(string sql)
        {
            CtiServerDB db = new CtiServerDB();
            // With no proxy it returns an empty table instead of throwing, so callers see zero
            // rows. For example, the existence check in btn_touroku_Click then goes on to its own
            // proxy check.
            if (db.proxy == null)
            {
                return new DataTable();
            }
            DataTable dt = db.query(sql);
            db.close();
            return dt;
        }

        // 同期処理で受け取ったデータフォルダのファイル
        private static string local_file(string folder, string name)
        {
            // Path.Combine returns the name unchanged when the name is already a rooted path, so a
            // full path in a text box skips the data folder.
            return Path.Combine(Program.Data_Folder, folder, name);
        }

        private void Kokyaku_Load(object sender, EventArgs e)
        {
            // Clearing first gives each memo box a white bitmap. Drawing and loading paint into
            // pic.Image, so it has to exist before any customer is shown.
            clear_kokyaku();
            disp_kokyaku_list();
        }

        // 顧客一覧（CTIサーバー）
        private void disp_kokyaku_list()
        {
            try
            {
                // The id column bound here is the one dgv_kokyaku_CellClick reads to fetch the
                // full record.
                dgv_kokyaku.DataSource = server_query("SELECT id, name, corp_name, tel1 FROM m_kokyaku ORDER BY id");
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 入力欄と添付ファイルをクリアする
        private void clear_kokyaku()
        {
            foreach (Control c in this.Controls)
            {
                // Only direct children of the form are visited. The follow-up history fields are
                // skipped, so their text stays when the customer fields are emptied.
                if ((c is TextBox || c is ComboBox) && c != txt_taiou_kenmei && c != txt_taiou_naiyou && c != cmb_taiou_status) c.Text = "";
            }
            // Shows the default logo resource in place of any customer logo.
            pic_image.Image = Properties.Resources.l_070;
            pic_image.ImageLocation = "";
            s_gazou_path_1 = s_gazou_path_2 = s_gazou_path_3 = s_del_gazou_path_1 = s_del_gazou_path_2 = s_del_gazou_path_3 = "";
            s_tegaki_gazou_path_1 = s_tegaki_gazou_path_2 = s_tegaki_gazou_path_3 = s_del_tegaki_gazou_path_1 = s_del_tegaki_gazou_path_2 = s_del_tegaki_gazou_path_3 = "";
            s_pdf_path_1 = s_pdf_path_2 = s_pdf_path_3 = s_del_pdf_path_1 = s_del_pdf_path_2 = s_del_pdf_path_3 = "";
            pdf_path_1 = pdf_path_2 = pdf_path_3 = del_pdf_path_1 = del_pdf_path_2 = del_pdf_path_3 = "";
            foreach (PictureBox pic in new PictureBox[] { pic_tegaki_1, pic_tegaki_2, pic_tegaki_3 })
            {
                // The fresh bitmap matches the box size. The memo that CellClick loads and the
                // strokes from MouseMove are painted onto it, not assigned in its place.
                Bitmap bmp = new Bitmap(pic.Width, pic.Height);
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                pic.Image = bmp;
            }
            // Index 0 is never used. Indexes 1 to 3 match pic_tegaki_1 to pic_tegaki_3 and the _1
            // to _3 path fields.
            tegaki_kakikomi = new bool[4];
            foreach (PictureBox pic in new PictureBox[] { pic_pdf_1, pic_pdf_2, pic_pdf_3 })
            {
                pic.Image = null;
                pic.ImageLocation = "";
            }
            // Unbinds the history grid until disp_taiou_rireki runs for the next customer.
            dgv_taiou.DataSource = null;
        }

        // 一覧で選んだ顧客を表示する
        private void dgv_kokyaku_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row has RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            try
            {
                string id = dgv_kokyaku.Rows[e.RowIndex].Cells["id"].Value.ToString();
                // The id goes through mode 2, so a non-numeric value becomes null, matches no row,
                // and ends the handler at the next check.
                DataTable dt = server_query("SELECT * FROM m_kokyaku WHERE id = " + sql_atai(id, 2));
                if (dt.Rows.Count == 0) return;
                DataRow r = dt.Rows[0];
                // Clearing happens only after a row is found, so a failed lookup leaves the form
                // as it was.
                clear_kokyaku();
                txt_id.Text = r["id"].ToString();
                txt_name.Text = r["name"].ToString();
                txt_name_kana.Text = r["name_kana"].ToString();
                txt_s_date.Text = r["s_date"].ToString();
                // Stored 1 shows as male and 2 as female. Any other value leaves the combo box
                // blank.
                cmb_sex.Text = r["sex"].ToString() == "1" ? "男性" : r["sex"].ToString() == "2" ? "女性" : "";
                txt_corp_name.Text = r["corp_name"].ToString();
                txt_corp_kana.Text = r["corp_name_kana"].ToString();
                cmb_busyo.Text = r["busyo"].ToString();
                cmb_yakusyoku.Text = r["yakusyoku"].ToString();
                cmb_renrakusaki.Text = r["renrakusaki"].ToString();
                cmb_renraku_houhou.Text = r["renraku_houhou"].ToString();
                txt_biko.Text = r["biko"].ToString();
                txt_yubin.Text = r["yubin_no"].ToString();
                txt_jyusho1.Text = r["jyusho1"].ToString();
                txt_jyusho2.Text = r["jyusho2"].ToString();
                txt_tel1.Text = r["tel1"].ToString();
                txt_tel2.Text = r["tel2"].ToString();
                txt_tel3.Text = r["tel3"].ToString();
                txt_fax.Text = r["fax"].ToString();
                txt_mobile.Text = r["mobile"].ToString();
                txt_ip_tel.Text = r["ip_tel"].ToString();
                txt_email.Text = r["email"].ToString();
                txt_url.Text = r["url"].ToString();
                txt_filename.Text = r["pict_file"].ToString();
                txt_file_name_1.Text = r["gazoutemp1"].ToString();
                txt_file_name_2.Text = r["gazoutemp2"].ToString();
                txt_file_name_3.Text = r["gazoutemp3"].ToString();
                txt_tegaki_file_name_1.Text = r["tegakimemo1"].ToString();
                txt_tegaki_file_name_2.Text = r["tegakimemo2"].ToString();
                txt_tegaki_file_name_3.Text = r["tegakimemo3"].ToString();
                txt_pdf_file_name_1.Text = r["pdf1"].ToString();
                txt_pdf_file_name_2.Text = r["pdf2"].ToString();
                txt_pdf_file_name_3.Text = r["pdf3"].ToString();
                // The logo name is looked up in the synced picture folder and shown only if that
                // file exists there.
                if (txt_filename.Text != "" && File.Exists(local_file("picture", txt_filename.Text)))
                {
                    pic_image.ImageLocation = local_file("picture", txt_filename.Text);
                }
                PictureBox[] tegaki = { pic_tegaki_1, pic_tegaki_2, pic_tegaki_3 };
                TextBox[] tegaki_name = { txt_tegaki_file_name_1, txt_tegaki_file_name_2, txt_tegaki_file_name_3 };
                for (int i = 0; i < 3; i++)
                {
                    if (tegaki_name[i].Text != "" && File.Exists(local_file("tegaki", tegaki_name[i].Text)))
                    {
                        // Reading the bytes into a MemoryStream means the memo file is not held
                        // open by the image. The memo is drawn at 0,0 onto the white bitmap, and
                        // tegaki_kakikomi stays false, so a loaded memo is not written again
                        // unless it is drawn on.
                        using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(local_file("tegaki", tegaki_name[i].Text)))))
                        using (Graphics g = Graphics.FromImage(tegaki[i].Image)) g.DrawImage(img, 0, 0);
                    }
                }
                // This depends on txt_id having been set above, because the history query reads
                // it.
                disp_taiou_rireki();
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 対応履歴（CTIサーバー）
        private void disp_taiou_rireki()
        {
            // Newest entries come first. The taiou_bi text shown here is the key that the update
            // and delete handlers send back.
            dgv_taiou.DataSource = server_query("SELECT taiou_bi, kenmei, naiyou, status FROM taiou_rireki WHERE id = " + sql_atai(txt_id.Text, 2) + " ORDER BY taiou_bi DESC");
        }

        private void dgv_taiou_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataGridViewRow row = dgv_taiou.Rows[e.RowIndex];
            // Copies the chosen history row into the follow-up fields that clear_kokyaku leaves
            // alone, ready for editing.
            txt_taiou_kenmei.Text = row.Cells["kenmei"].Value.ToString();
            txt_taiou_naiyou.Text = row.Cells["naiyou"].Value.ToString();
            cmb_taiou_status.Text = row.Cells["status"].Value.ToString();
        }

        // 新規：入力欄をクリアし、CTIサーバーの最大ID＋1を採番する
        private void btn_shinki_Click(object sender, EventArgs e)
        {
            try
            {
                clear_kokyaku();
                // On an empty table MAX returns DBNull, whose text fails TryParse. max_id stays 0,
                // so the first ID is 1, while a maximum of 41 gives 42. With no proxy the table is
                // empty and the ID is also 1.
                DataTable dt = server_query("SELECT MAX(id) AS max_id FROM m_kokyaku");
                long max_id = 0;
                if (dt.Rows.Count > 0) long.TryParse(dt.Rows[0]["max_id"].ToString(), out max_id);
                txt_id.Text = (max_id + 1).ToString();
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 登録：顧客情報と添付ファイルをCTIサーバーへ保存する
        private void btn_touroku_Click(object sender, EventArgs e)
        {
            // An ID is needed because both the existence check and the insert key on it.
            if (txt_id.Text == "")
            {
                Logs_MessageBox.Show("「新規」で顧客IDを採番するか、一覧から顧客を選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // At least one of the personal name or the company name must be filled in.
            if (txt_name.Text.Trim() == "" && txt_corp_name.Text.Trim() == "")
            {
                Logs_MessageBox.Show("氏名または会社名を入力してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // 手書きメモをファイルにする
                string work_dir = Path.GetDirectoryName(Program.InnerDB_Path);
                // A null first entry lines these arrays up with tegaki_kakikomi, so i runs from 1
                // to 3.
                PictureBox[] tegaki = { null, pic_tegaki_1, pic_tegaki_2, pic_tegaki_3 };
                TextBox[] tegaki_name = { null, txt_tegaki_file_name_1, txt_tegaki_file_name_2, txt_tegaki_file_name_3 };
                for (int i = 1; i <= 3; i++)
                {
                    // Only boxes drawn on since the last load or save are written. If only box 2
                    // was drawn on, only tegaki_2.bmp is created.
                    if (!tegaki_kakikomi[i]) continue;
                    string bmp_path = Path.Combine(work_dir, "tegaki_" + i + ".bmp");
                    tegaki[i].Image.Save(bmp_path, System.Drawing.Imaging.ImageFormat.Bmp);
                    // The stored name is always tegaki_N.bmp with no customer part, so the same
                    // local file name is reused for every customer's memo N.
                    tegaki_name[i].Text = Path.GetFileName(bmp_path);
                    if (i == 1) s_tegaki_gazou_path_1 = bmp_path;
                    if (i == 2) s_tegaki_gazou_path_2 = bmp_path;
                    if (i == 3) s_tegaki_gazou_path_3 = bmp_path;
                }

                // A row holding only the id is inserted when none exists, so that the update that
                // follows has a row to fill. With no proxy the handler returns here, and the
                // finally block still restores the cursor.
                if (server_query("SELECT id FROM m_kokyaku WHERE id = " + sql_atai(txt_id.Text, 2)).Rows.Count == 0)
                {
                    CtiServerDB db = new CtiServerDB();
                    if (db.proxy == null) return;
                    db.exec_nonquery("INSERT m_kokyaku (id) VALUES (" + sql_atai(txt_id.Text, 2) + ")");
                    db.close();
                }
                // The files are saved only if the record update returned true. Memo flags are
                // reset only when both steps succeed, so a failed save keeps them for another try.
                if (update_kokyaku_db_for_server() && save_picture_for_server())
                {
                    tegaki_kakikomi = new bool[4];
                    disp_kokyaku_list();
                    Logs_MessageBox.Show("顧客情報を登録しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        // 削除：顧客情報、対応履歴、メール履歴、添付ファイルをCTIサーバーから削除する
        private void btn_sakujyo_Click(object sender, EventArgs e)
        {
            if (txt_id.Text == "") return;
            // Nothing is deleted unless the user confirms with OK.
            if (Logs_MessageBox.Show("顧客情報を削除します。" + Environment.NewLine + "よろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            // The && chain runs each deletion only if the one before it returned true. The first
            // false stops the chain, and the form is then left as it is.
            if (delete_kokyaku_db_for_server() && delete_taiou_rireki_db_for_server(txt_id.Text) && delete_mail_rireki_db_for_server(txt_id.Text) && delete_picture_for_server())
            {
                clear_kokyaku();
                disp_kokyaku_list();
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // 対応履歴の追加・更新・削除
        private void btn_taiou_add_Click(object sender, EventArgs e)
        {
            if (txt_id.Text == "") return;
            // The time of the click, in this exact text format, becomes taiou_bi, which later
            // identifies the row for update and delete.
            if (insert_taiou_rireki_db_for_server(txt_id.Text, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), txt_taiou_kenmei.Text, txt_taiou_naiyou.Text, cmb_taiou_status.Text)) disp_taiou_rireki();
        }

        private void btn_taiou_update_Click(object sender, EventArgs e)
        {
            if (dgv_taiou.CurrentRow == null) return;
            // The row is picked by the customer ID and the taiou_bi of the grid's current row, and
            // the edited field texts are sent with it.
            if (update_taiou_rireki_db_for_server(txt_id.Text, dgv_taiou.CurrentRow.Cells["taiou_bi"].Value.ToString(), txt_taiou_kenmei.Text, txt_taiou_naiyou.Text, cmb_taiou_status.Text)) disp_taiou_rireki();
        }

        private void btn_taiou_delete_Click(object sender, EventArgs e)
        {
            if (dgv_taiou.SelectedRows.Count == 0) return;
            if (Logs_MessageBox.Show("選択した対応履歴を削除します。" + Environment.NewLine + "よろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            // Gathers the taiou_bi of every selected row, so one call can delete several entries.
            ArrayList dl = new ArrayList();
            foreach (DataGridViewRow row in dgv_taiou.SelectedRows) dl.Add(row.Cells["taiou_bi"].Value.ToString());
            if (delete_taiou_rireki_db_for_server(txt_id.Text, dl)) disp_taiou_rireki();
        }

        // 画像ファイルの選択
        private string select_image()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "画像ファイル|*.png;*.jpg;*.jpeg;*.bmp;*.gif|すべてのファイル|*.*";
                dlg.Title = "画像ファイルを指定してください。";
                // Cancelling returns an empty string, which every caller checks before changing
                // any state.
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : "";
            }
        }

        private void btn_logo_select_Click(object sender, EventArgs e)
        {
            string path = select_image();
            if (path == "") return;
            // After a selection the text box holds the full path, but after a load it holds only
            // the file name.
            txt_filename.Text = path;
            pic_image.ImageLocation = path;
        }

        private void btn_logo_delete_Click(object sender, EventArgs e)
        {
            txt_filename.Text = "";
            pic_image.ImageLocation = "";
            // Restores the default logo, just as clear_kokyaku does.
            pic_image.Image = Properties.Resources.l_070;
        }

        private void btn_gazou_select_1_Click(object sender, EventArgs e)
        {
            string path = select_image();
            if (path == "") return;
            // The full path is kept for the save step, while the box shows only the file name.
            s_gazou_path_1 = path;
            txt_file_name_1.Text = Path.GetFileName(path);
        }

        private void btn_gazou_select_2_Click(object sender, EventArgs e)
        {
            string path = select_image();
            if (path == "") return;
            s_gazou_path_2 = path;
            txt_file_name_2.Text = Path.GetFileName(path);
        }

        private void btn_gazou_select_3_Click(object sender, EventArgs e)
        {
            string path = select_image();
            if (path == "") return;
            s_gazou_path_3 = path;
            txt_file_name_3.Text = Path.GetFileName(path);
        }

        private void btn_gazou_delete_1_Click(object sender, EventArgs e)
        {
            // Records the name shown before clearing, so the save step knows which file to remove.
            s_del_gazou_path_1 = txt_file_name_1.Text;
            s_gazou_path_1 = txt_file_name_1.Text = "";
        }

        private void btn_gazou_delete_2_Click(object sender, EventArgs e)
        {
            s_del_gazou_path_2 = txt_file_name_2.Text;
            s_gazou_path_2 = txt_file_name_2.Text = "";
        }

        private void btn_gazou_delete_3_Click(object sender, EventArgs e)
        {
            s_del_gazou_path_3 = txt_file_name_3.Text;
            s_gazou_path_3 = txt_file_name_3.Text = "";
        }

        // 手書きメモ：マウスで描く
        private void pic_tegaki_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a stroke at the press point, in whichever memo box raised the event.
            tegaki_mae = e.Location;
        }

        private void pic_tegaki_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag draws. Plain mouse movement is ignored.
            if (e.Button != MouseButtons.Left) return;
            PictureBox pic = (PictureBox)sender;
            // Each move draws a short black segment from the previous point, and that point then
            // moves forward, so the segments join into a line.
            using (Graphics g = Graphics.FromImage(pic.Image)) g.DrawLine(Pens.Black, tegaki_mae, e.Location);
            tegaki_mae = e.Location;
            pic.Invalidate();
            // Maps the sender to its slot number. Any box other than the first two counts as slot
            // 3.
            int i = pic == pic_tegaki_1 ? 1 : pic == pic_tegaki_2 ? 2 : 3;
            tegaki_kakikomi[i] = true;
            // Drawing in a box cancels any memo deletion that is still pending for that slot.
            if (i == 1) s_del_tegaki_gazou_path_1 = "";
            if (i == 2) s_del_tegaki_gazou_path_2 = "";
            if (i == 3) s_del_tegaki_gazou_path_3 = "";
        }

        private void tegaki_clear(PictureBox pic, TextBox name, int i)
        {
            // Paints the existing bitmap white instead of replacing it, so later drawing keeps
            // using the same image.
            using (Graphics g = Graphics.FromImage(pic.Image)) g.Clear(Color.White);
            pic.Invalidate();
            // Unsetting the flag stops the save step from writing a blank bitmap. The old name is
            // recorded for deletion instead.
            tegaki_kakikomi[i] = false;
            if (i == 1) s_del_tegaki_gazou_path_1 = name.Text;
            if (i == 2) s_del_tegaki_gazou_path_2 = name.Text;
            if (i == 3) s_del_tegaki_gazou_path_3 = name.Text;
            name.Text = "";
        }

        private void btn_tegaki_clear_1_Click(object sender, EventArgs e)
        {
            tegaki_clear(pic_tegaki_1, txt_tegaki_file_name_1, 1);
        }

        private void btn_tegaki_clear_2_Click(object sender, EventArgs e)
        {
            tegaki_clear(pic_tegaki_2, txt_tegaki_file_name_2, 2);
        }

        private void btn_tegaki_clear_3_Click(object sender, EventArgs e)
        {
            tegaki_clear(pic_tegaki_3, txt_tegaki_file_name_3, 3);
        }

        private void btn_pdf_delete_2_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty name means there is nothing to delete, and the user is warned.
                if (string.IsNullOrEmpty(txt_pdf_file_name_2.Text))
                {
                    Logs_MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (Logs_MessageBox.Show("PDFを削除します。" + Environment.NewLine + "よろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }
                // Removes the thumbnail and moves the name into both delete fields. It also
                // empties both pending paths, so an insert that has not been saved is dropped too.
                this.pic_pdf_2.Image = null;
                this.pic_pdf_2.ImageLocation = "";
                this.del_pdf_path_2 = this.txt_pdf_file_name_2.Text;
                this.s_del_pdf_path_2 = this.txt_pdf_file_name_2.Text;
                this.txt_pdf_file_name_2.Text = "";
                this.pdf_path_2 = "";
                this.s_pdf_path_2 = "";
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btn_pdf_download_2_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_pdf_file_name_2.Text))
                {
                    Logs_MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (Logs_MessageBox.Show("PDFをダウンロードします。" + Environment.NewLine + "よろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }

                // The name is used as is when it holds a directory. A bare name is looked for
                // first under the Documents subfolder and then in the application data folder.
                string pdf_path = this.txt_pdf_file_name_2.Text;
                string my_document_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string pdf_path_last2 = my_document_path + "\\Hikari Denwa CTI Client\\PDF\\";
                if (!string.IsNullOrEmpty(this.txt_pdf_file_name_2.Text))
                {
                    // Path.GetFileName equals the whole text only when the text has no directory
                    // part.
                    if (Path.GetFileName(this.txt_pdf_file_name_2.Text) == this.txt_pdf_file_name_2.Text)
                    {
                        if (File.Exists(pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_2.Text)))
                        {
                            pdf_path = pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_2.Text);
                        }
                        else
                        {
                            string my_application_data = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            string pdf_path_last = my_application_data + "\\AGRIMO.JP\\ひかり電話ＣＴＩクライアント\\";
                            pdf_path = pdf_path_last + Path.GetFileName(this.txt_pdf_file_name_2.Text);
                        }
                    }
                }

                // The dialog suggests no file name, so the user picks both the name and the
                // folder.
                SaveFileDialog f = new SaveFileDialog();
                f.FileName = "";
                f.Filter = "PDF形式|*.pdf";
                f.Title = "PDFファイル名と保存先を指定してください。";
                f.CheckPathExists = true;
                f.RestoreDirectory = true;
                if (f.ShowDialog() != DialogResult.OK)
                {
                    f.Dispose();
                    Cursor.Current = Cursors.Default;
                    return;
                }
                f.Dispose();

                // The copy overwrites any existing file that the user chose in the dialog.
                File.Copy(pdf_path, f.FileName, true);
                Logs_MessageBox.Show("PDFをダウンロードしました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btn_pdf_insert_3_Click(object sender, EventArgs e)
        {
            try
            {
                // A thumbnail that is still shown means a PDF is already attached, so the user
                // must confirm before it is replaced.
                if (this.pic_pdf_3.Image != null)
                {
                    if (Logs_MessageBox.Show("既にPDFが追加されていますが、" + Environment.NewLine + "追加してもよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }
                }
                OpenFileDialog f = new OpenFileDialog();
                f.FileName = "";
                f.Filter = "PDFファイル|*.pdf|すべてのファイル|*.*";
                f.Title = "PDFファイルを指定してください。";
                f.CheckPathExists = true;
                f.RestoreDirectory = true;
                if (f.ShowDialog() != DialogResult.OK)
                {
                    f.Dispose();
                    Cursor.Current = Cursors.Default;
                    return;
                }
                string my_application_data = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string pdf_path_last = my_application_data + "\\AGRIMO.JP\\ひかり電話ＣＴＩクライアント\\";
                // The copy takes a fixed base name plus the picked file's extension, so report.PDF
                // is saved as pdf_master_3.PDF.
                string save_pdf_path = pdf_path_last + "pdf_master_3" + Path.GetExtension(f.FileName);
                File.Copy(f.FileName, save_pdf_path, true);
                f.Dispose();
                this.txt_pdf_file_name_3.Text = Path.GetFileName(save_pdf_path);
                this.pdf_path_3 = save_pdf_path;
                this.s_pdf_path_3 = save_pdf_path;

                // The working directory is switched so the relative names passed to Ghostscript
                // resolve in the application data folder. The finally block puts it back even if
                // the thumbnail fails.
                string cpath = System.Environment.CurrentDirectory;
                System.Environment.CurrentDirectory = pdf_path_last;
                try
                {
                    // A second copy with a fixed .pdf name means Ghostscript always reads the same
                    // file, whatever the picked extension was.
                    File.Copy(f.FileName, "pdf_master_3.pdf", true);

                    // Writes a JPEG thumbnail of the copied PDF next to it.
                    GhostscriptSharp.GhostscriptWrapper.GeneratePageThumb("pdf_master_3.pdf", "pdf_master_3.jpg", 1, 100, 100, 0, 0);

                    // Points the picture box at that JPEG, whatever the extension of the saved copy.
                    this.pic_pdf_3.ImageLocation = pdf_path_last + "pdf_master_3.jpg";
                }
                finally
                {
                    // Restores the directory saved before the switch.
                    Environment.CurrentDirectory = cpath;
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btn_pdf_delete_3_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty name means slot 3 has no PDF to delete.
                if (string.IsNullOrEmpty(txt_pdf_file_name_3.Text))
                {
                    Logs_MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (Logs_MessageBox.Show("PDFを削除します。" + Environment.NewLine + "よろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }
                // Removes the thumbnail and moves the name into both delete fields. Both pending
                // paths are emptied as well.
                this.pic_pdf_3.Image = null;
                this.pic_pdf_3.ImageLocation = "";
                this.del_pdf_path_3 = this.txt_pdf_file_name_3.Text;
                this.s_del_pdf_path_3 = this.txt_pdf_file_name_3.Text;
                this.txt_pdf_file_name_3.Text = "";
                this.pdf_path_3 = "";
                this.s_pdf_path_3 = "";
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btn_pdf_download_3_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_pdf_file_name_3.Text))
                {
                    Logs_MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (Logs_MessageBox.Show("PDFをダウンロードします。" + Environment.NewLine + "よろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }

                // Finds the source file the same way as slot 2: a name with a directory is used as
                // is, and a bare name is looked for under Documents and then in the application
                // data folder.
                string pdf_path = this.txt_pdf_file_name_3.Text;
                string my_document_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string pdf_path_last2 = my_document_path + "\\Hikari Denwa CTI Client\\PDF\\";
                if (!string.IsNullOrEmpty(this.txt_pdf_file_name_3.Text))
                {
                    if (Path.GetFileName(this.txt_pdf_file_name_3.Text) == this.txt_pdf_file_name_3.Text)
                    {
                        if (File.Exists(pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_3.Text)))
                        {
                            pdf_path = pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_3.Text);
                        }
                        else
                        {
                            string my_application_data = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            string pdf_path_last = my_application_data + "\\AGRIMO.JP\\ひかり電話ＣＴＩクライアント\\";
                            pdf_path = pdf_path_last + Path.GetFileName(this.txt_pdf_file_name_3.Text);
                        }
                    }
                }

                // Asks where to save the copy. Cancelling ends the handler without copying
                // anything.
                SaveFileDialog f = new SaveFileDialog();
                f.FileName = "";
                f.Filter = "PDF形式|*.pdf";
                f.Title = "PDFファイル名と保存先を指定してください。";
                f.CheckPathExists = true;
                f.RestoreDirectory = true;
                if (f.ShowDialog() != DialogResult.OK)
                {
                    f.Dispose();
                    Cursor.Current = Cursors.Default;
                    return;
                }
                f.Dispose();

                // Copies the resolved file over whatever file the user chose.
                File.Copy(pdf_path, f.FileName, true);
                Logs_MessageBox.Show("PDFをダウンロードしました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void pic_pdf_1_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking the slot 1 thumbnail warns instead of opening when no PDF name is set.
                if (string.IsNullOrEmpty(txt_pdf_file_name_1.Text))
                {
                    Logs_MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Finds the file the same way as the download handlers, except that the Documents
                // subfolder name here is written in lower case.
                string pdf_path = this.txt_pdf_file_name_1.Text;
                string my_document_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string pdf_path_last2 = my_document_path + "\\Hikari Denwa CTI Client\\pdf\\";
                if (!string.IsNullOrEmpty(this.txt_pdf_file_name_1.Text))
                {
                    if (Path.GetFileName(this.txt_pdf_file_name_1.Text) == this.txt_pdf_file_name_1.Text)
                    {
                        if (File.Exists(pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_1.Text)))
                        {
                            pdf_path = pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_1.Text);
                        }
                        else
                        {
                            string my_application_data = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            string pdf_path_last = my_application_data + "\\AGRIMO.JP\\ひかり電話ＣＴＩクライアント\\";
                            pdf_path = pdf_path_last + Path.GetFileName(this.txt_pdf_file_name_1.Text);
                        }
                    }
                }
                // Process.Start with a file path opens the file in the program that Windows links
                // to its extension.
                System.Diagnostics.Process.Start(pdf_path);
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void pic_pdf_2_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_pdf_file_name_2.Text))
                {
                    Logs_MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Finds slot 2's file with the same Documents-then-application-data lookup before
                // opening it.
                string pdf_path = this.txt_pdf_file_name_2.Text;
                string my_document_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string pdf_path_last2 = my_document_path + "\\Hikari Denwa CTI Client\\pdf\\";
                if (!string.IsNullOrEmpty(this.txt_pdf_file_name_2.Text))
                {
                    if (Path.GetFileName(this.txt_pdf_file_name_2.Text) == this.txt_pdf_file_name_2.Text)
                    {
                        if (File.Exists(pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_2.Text)))
                        {
                            pdf_path = pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_2.Text);
                        }
                        else
                        {
                            string my_application_data = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            string pdf_path_last = my_application_data + "\\AGRIMO.JP\\ひかり電話ＣＴＩクライアント\\";
                            pdf_path = pdf_path_last + Path.GetFileName(this.txt_pdf_file_name_2.Text);
                        }
                    }
                }
                System.Diagnostics.Process.Start(pdf_path);
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void pic_pdf_3_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_pdf_file_name_3.Text))
                {
                    Logs_MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Finds slot 3's file with the same lookup. A name that includes a directory skips
                // both folders.
                string pdf_path = this.txt_pdf_file_name_3.Text;
                string my_document_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string pdf_path_last2 = my_document_path + "\\Hikari Denwa CTI Client\\pdf\\";
                if (!string.IsNullOrEmpty(this.txt_pdf_file_name_3.Text))
                {
                    if (Path.GetFileName(this.txt_pdf_file_name_3.Text) == this.txt_pdf_file_name_3.Text)
                    {
                        if (File.Exists(pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_3.Text)))
                        {
                            pdf_path = pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_3.Text);
                        }
                        else
                        {
                            string my_application_data = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            string pdf_path_last = my_application_data + "\\AGRIMO.JP\\ひかり電話ＣＴＩクライアント\\";
                            pdf_path = pdf_path_last + Path.GetFileName(this.txt_pdf_file_name_3.Text);
                        }
                    }
                }
                System.Diagnostics.Process.Start(pdf_path);
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Releases the components created by the designer before the form itself is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

using System;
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
        /// <summary>
        /// Clears attachment slot 2 on screen only. The file itself is left in place, and its name
        /// is kept in the del_ fields so a later step can act on it.
        /// </summary>
        private void btn_pdf_delete_2_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_pdf_file_name_2.Text))
                {
                    Logs.MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (Logs.MessageBox.Show("PDFを削除します。" + Environment.NewLine + "よろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }
                this.pic_pdf_2.Image = null;
                this.pic_pdf_2.ImageLocation = "";
                // Capture the name before the text box is cleared below. Reversing these lines
                // would store an empty name.
                this.del_pdf_path_2 = this.txt_pdf_file_name_2.Text;
                this.s_del_pdf_path_2 = this.txt_pdf_file_name_2.Text;
                this.txt_pdf_file_name_2.Text = "";
                // An empty string, not null, marks the slot as having no attachment.
                this.pdf_path_2 = "";
                this.s_pdf_path_2 = "";
            }
            catch (Exception msg)
            {
                Logs.MessageBox.Show(msg.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies the attachment in slot 2 to a location the user chooses.
        /// </summary>
        private void btn_pdf_download_2_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_pdf_file_name_2.Text))
                {
                    Logs.MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (Logs.MessageBox.Show("PDFをダウンロードします。" + Environment.NewLine + "よろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }

                // A value holding a folder part is used as a full path unchanged. Only a bare file
                // name goes through the folder lookup below.
                string pdf_path = this.txt_pdf_file_name_2.Text;
                string my_document_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string pdf_path_last2 = my_document_path + "\\Hikari Denwa CTI Client\\PDF\\";
                if (!string.IsNullOrEmpty(this.txt_pdf_file_name_2.Text))
                {
                    // True only when the text has no directory part. For example,
                    // "pdf_master_2.pdf" passes and "C:\\x\\a.pdf" does not.
                    if (Path.GetFileName(this.txt_pdf_file_name_2.Text) == this.txt_pdf_file_name_2.Text)
                    {
                        // The Documents PDF folder takes precedence. The AppData folder is the
                        // fallback and is not checked for existence, so a missing file surfaces as
                        // an exception from File.Copy.
                        if (File.Exists(pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_2.Text)))
                        {
                            pdf_path = pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_2.Text);
                        }
                        else
                        {
                            string my_application_data = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            string pdf_path_last = my_application_data + "\\EVNENIA.JP\\ひかり電話ＣＴＩクライアント\\";
                            pdf_path = pdf_path_last + Path.GetFileName(this.txt_pdf_file_name_2.Text);
                        }
                    }
                }

                SaveFileDialog f = new SaveFileDialog();
                f.FileName = "";
                f.Filter = "PDF形式|*.pdf";
                f.Title = "PDFファイル名と保存先を指定してください。";
                f.CheckPathExists = true;
                f.RestoreDirectory = true;
                // A cancelled dialog copies nothing and shows no message.
                if (f.ShowDialog() != DialogResult.OK)
                {
                    f.Dispose();
                    Cursor.Current = Cursors.Default;
                    return;
                }
                string save_path = f.FileName;
                f.Dispose();

                // The overwrite flag is true, so an existing file at the chosen path is replaced
                // without a further prompt. The dialog's own overwrite prompt is the only
                // confirmation.
                File.Copy(pdf_path, f.FileName, true);
                Logs.MessageBox.Show("PDFをダウンロードしました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception msg)
            {
                Logs.MessageBox.Show(msg.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Attaches a PDF to slot 3 and builds a thumbnail of its first page for pic_pdf_3.
        /// </summary>
        private void btn_pdf_insert_3_Click(object sender, EventArgs e)
        {
            try
            {
                // A thumbnail already showing means the slot is occupied. Going on replaces it,
                // because the stored name is fixed per slot.
                if (this.pic_pdf_3.Image != null)
                {
                    if (Logs.MessageBox.Show("既にPDFが追加されていますが、" + Environment.NewLine + "追加してもよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }
                }
                OpenFileDialog f = new OpenFileDialog();
                f.FileName = "";
                // "All files" is offered, so the source may not be a PDF. The saved copy keeps the
                // source extension.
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
                string pdf_path_last = my_application_data + "\\EVNENIA.JP\\ひかり電話ＣＴＩクライアント\\";
                // The stored name is always pdf_master_3 plus the source extension, whatever the
                // original file was called. For example, "invoice.pdf" becomes "pdf_master_3.pdf"
                // in the AppData folder.
                string save_pdf_path = pdf_path_last + "pdf_master_3" + Path.GetExtension(f.FileName);
                File.Copy(f.FileName, save_pdf_path, true);
                f.Dispose();
                // Only the bare file name goes in the text box. The download and open handlers
                // rely on this to fall through to the folder lookup.
                this.txt_pdf_file_name_3.Text = Path.GetFileName(save_pdf_path);
                this.pdf_path_3 = save_pdf_path;
                this.s_pdf_path_3 = save_pdf_path;

                // Keep the current directory so it can be put back after Ghostscript runs.
                string str1 = System.Environment.CurrentDirectory;
                // Ghostscript is given relative names below, so the working directory must be the
                // AppData folder for input and output to land beside the saved copy.
                System.Environment.CurrentDirectory = pdf_path_last;
                // Fixed name ".pdf" is used regardless of the source extension, so Ghostscript
                // always finds its input under this exact name.
                File.Copy(f.FileName, "pdf_master_3.pdf", true);

                // Writes the first page as pdf_master_3.jpg in the current directory, which is the
                // AppData folder.
                GhostscriptSharp.GhostscriptWrapper.GeneratePageThumb("pdf_master_3.pdf", "pdf_master_3.jpg", 1, 100, 100, 0, 0);

                // Points the picture box at the JPEG beside the saved copy. For example,
                // "...\\pdf_master_3.pdf" gives "...\\pdf_master_3.jpg".
                this.pic_pdf_3.ImageLocation = save_pdf_path.Replace(".pdf", ".jpg");
                Environment.CurrentDirectory = str1;
            }
            catch (Exception msg)
            {
                Logs.MessageBox.Show(msg.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Clears attachment slot 3 in the same way as slot 2. The name moves to the del_ fields
        /// and the file stays on disk.
        /// </summary>
        private void btn_pdf_delete_3_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_pdf_file_name_3.Text))
                {
                    Logs.MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (Logs.MessageBox.Show("PDFを削除します。" + Environment.NewLine + "よろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }
                this.pic_pdf_3.Image = null;
                this.pic_pdf_3.ImageLocation = "";
                // Must run before the text box is cleared, or an empty name is recorded.
                this.del_pdf_path_3 = this.txt_pdf_file_name_3.Text;
                this.s_del_pdf_path_3 = this.txt_pdf_file_name_3.Text;
                this.txt_pdf_file_name_3.Text = "";
                this.pdf_path_3 = "";
                this.s_pdf_path_3 = "";
            }
            catch (Exception msg)
            {
                Logs.MessageBox.Show(msg.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies the attachment in slot 3 to a chosen location, using the same lookup order as
        /// slot 2.
        /// </summary>
        private void btn_pdf_download_3_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_pdf_file_name_3.Text))
                {
                    Logs.MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (Logs.MessageBox.Show("PDFをダウンロードします。" + Environment.NewLine + "よろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }

                string pdf_path = this.txt_pdf_file_name_3.Text;
                string my_document_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string pdf_path_last2 = my_document_path + "\\Hikari Denwa CTI Client\\PDF\\";
                if (!string.IsNullOrEmpty(this.txt_pdf_file_name_3.Text))
                {
                    if (Path.GetFileName(this.txt_pdf_file_name_3.Text) == this.txt_pdf_file_name_3.Text)
                    {
                        // The Documents folder is tried first, then the AppData folder is used
                        // without checking that the file exists.
                        if (File.Exists(pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_3.Text)))
                        {
                            pdf_path = pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_3.Text);
                        }
                        else
                        {
                            string my_application_data = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            string pdf_path_last = my_application_data + "\\EVNENIA.JP\\ひかり電話ＣＴＩクライアント\\";
                            pdf_path = pdf_path_last + Path.GetFileName(this.txt_pdf_file_name_3.Text);
                        }
                    }
                }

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
                string save_path = f.FileName;
                f.Dispose();

                // Replaces any existing file at the chosen path.
                File.Copy(pdf_path, f.FileName, true);
                Logs.MessageBox.Show("PDFをダウンロードしました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception msg)
            {
                Logs.MessageBox.Show(msg.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the slot 1 attachment in the program Windows associates with its extension.
        /// </summary>
        private void pic_pdf_1_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_pdf_file_name_1.Text))
                {
                    Logs.MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string pdf_path = this.txt_pdf_file_name_1.Text;
                string my_document_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // Here the folder is spelled "pdf" in lower case. Windows paths are
                // case-insensitive, so this is the same folder the download handlers use.
                string pdf_path_last2 = my_document_path + "\\Hikari Denwa CTI Client\\pdf\\";
                if (!string.IsNullOrEmpty(this.txt_pdf_file_name_1.Text))
                {
                    // Only a bare file name is resolved against the two folders. A full path is
                    // opened as it stands.
                    if (Path.GetFileName(this.txt_pdf_file_name_1.Text) == this.txt_pdf_file_name_1.Text)
                    {
                        if (File.Exists(pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_1.Text)))
                        {
                            pdf_path = pdf_path_last2 + Path.GetFileName(this.txt_pdf_file_name_1.Text);
                        }
                        else
                        {
                            string my_application_data = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            string pdf_path_last = my_application_data + "\\EVNENIA.JP\\ひかり電話ＣＴＩクライアント\\";
                            pdf_path = pdf_path_last + Path.GetFileName(this.txt_pdf_file_name_1.Text);
                        }
                    }
                }
                // The returned process is not waited on. The viewer runs independently of this
                // form.
                Process p = System.Diagnostics.Process.Start(pdf_path);
            }
            catch (Exception msg)
            {
                Logs.MessageBox.Show(msg.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the slot 2 attachment with the same lookup order as slot 1.
        /// </summary>
        private void pic_pdf_2_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_pdf_file_name_2.Text))
                {
                    Logs.MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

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
                            string pdf_path_last = my_application_data + "\\EVNENIA.JP\\ひかり電話ＣＴＩクライアント\\";
                            pdf_path = pdf_path_last + Path.GetFileName(this.txt_pdf_file_name_2.Text);
                        }
                    }
                }
                // An unresolvable path throws here and is shown by the catch below.
                Process p = System.Diagnostics.Process.Start(pdf_path);
            }
            catch (Exception msg)
            {
                Logs.MessageBox.Show(msg.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the slot 3 attachment with the same lookup order as slot 1.
        /// </summary>
        private void pic_pdf_3_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_pdf_file_name_3.Text))
                {
                    Logs.MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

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
                            string pdf_path_last = my_application_data + "\\EVNENIA.JP\\ひかり電話ＣＴＩクライアント\\";
                            pdf_path = pdf_path_last + Path.GetFileName(this.txt_pdf_file_name_3.Text);
                        }
                    }
                }
                Process p = System.Diagnostics.Process.Start(pdf_path);
            }
            catch (Exception msg)
            {
                Logs.MessageBox.Show(msg.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Releases designer-created components only on explicit disposal, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

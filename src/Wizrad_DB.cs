/*
 * Offers backup, restore and reset of the internal database. Backup copies the database file at
 * once. Restore and reset only record their request in the saved settings and set DialogResult to
 * Yes, leaving the work to the restart.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Client
{
    // 内部データメンテナンス ウイザード（バックアップ、リストア、初期化）
    // リストアと初期化は設定に印を付けて DialogResult.Yes を返し、再起動したメイン画面の Load が行う
    public partial class Wizrad_DB : Form
    {
        public Wizrad_DB()
        {
            InitializeComponent();
        }

        // バックアップの保存先
        private static string backup_dir()
        {
            // Backups are kept in db_backup under the data folder, and the restore dialog opens
            // there.
            return Program.Data_Folder + @"\db_backup\";
        }

        private void btn_backup_Click(object sender, EventArgs e)
        {
            try
            {
                // Each name carries a 14-digit local timestamp of year, month, day, hour, minute
                // and second, so backups sort by time. A second backup in the same second
                // overwrites the first, because Copy is told to overwrite.
                string path = backup_dir() + "hd_cti_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".sdf";
                File.Copy(Program.InnerDB_Path, path, true);
                Logs_MessageBox.Show("内部データベースをバックアップしました。\r\n" + path, "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_restore_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "リストアするバックアップを指定してください。";
            dlg.Filter = "バックアップ|*.sdf";
            dlg.InitialDirectory = backup_dir();
            // Cancelling leaves all settings untouched.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                dlg.Dispose();
                return;
            }

            // 接続先はリストア後も今のものを使う
            Properties.Settings.Default.InnorDB_Restore = "ON";
            // Saves the chosen backup path with the ON flag so the restart knows which file to
            // restore.
            Properties.Settings.Default.InnorDB_Restore_FPash = dlg.FileName;
            Properties.Settings.Default.IDBR_cti_svr_addr = Properties.Settings.Default.cti_svr_addr;
            Properties.Settings.Default.IDBR_listen_port = Properties.Settings.Default.listen_port;
            Properties.Settings.Default.Save();
            dlg.Dispose();

            this.DialogResult = DialogResult.Yes;
        }

        private void btn_syokika_Click(object sender, EventArgs e)
        {
            // Only OK goes on; any other answer changes nothing.
            if (Logs_MessageBox.Show("内部データベースとデータフォルダを初期化します。\r\nよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            // Saved at once so the flag persists across the restart.
            Properties.Settings.Default.InnorDB_Syokika = "ON";
            Properties.Settings.Default.Save();

            this.DialogResult = DialogResult.Yes;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

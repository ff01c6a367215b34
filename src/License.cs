/*
 * Registers a license key typed into the dialog. The trimmed key is sent URL-escaped as a query
 * parameter to the configured license URL. Only a reply that trims to exactly "OK" stores a fixed
 * value in the TM setting, saves the settings and sets the dialog result to OK. An empty key, a
 * failed request or any other reply shows a message and leaves the dialog open.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Client
{
    // ライセンス登録（キーはライセンスサーバーが判定する）
    public partial class License : Form
    {
        public License()
        {
            InitializeComponent();
        }

        private void btn_touroku_Click(object sender, EventArgs e)
        {
            string key = txt_license_key.Text.Trim();
            if (String.IsNullOrEmpty(key))
            {
                Logs_MessageBox.Show("ライセンスキーを入力してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string answer = "";
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // Escaping keeps spaces or & in the key from breaking the query, e.g. "A B" is
                    // sent as "A%20B".
                    answer = wc.DownloadString(Properties.Settings.Default.License_Url + "?key=" + Uri.EscapeDataString(key)).Trim();
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show("ライセンスサーバーに接続できませんでした。\r\nライセンスキーは登録されませんでした。\r\n\r\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (answer == "OK")
            {
                Properties.Settings.Default.TM = "OFF+S-CL";
                Properties.Settings.Default.Save();
                Logs_MessageBox.Show("ライセンスが登録されました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                Logs_MessageBox.Show("ライセンスキーが認証されませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

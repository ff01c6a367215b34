/*
 * Shows a read-only snapshot of the main form's received-data text, copied once on Load;
 * subclasses override read_log to show other text.
 */
using System;
using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Client
{
    // 受信データログ（メイン画面の受信文字）
    public partial class Log_Data : Form
    {
        public Log_Data()
        {
            InitializeComponent();
        }

        // 設定画面のオーナーがメイン画面
        protected CTI_Client main_form
        {
            // Works only when this form's owner is itself owned by CTI_Client; a null owner or
            // wrong type throws, which Load reports.
            get { return (CTI_Client)Owner.Owner; }
        }

        protected virtual string read_log()
        {
            return main_form.textBoxRead.Text;
        }

        private void Log_Data_Load(object sender, EventArgs e)
        {
            try
            {
                txt_log.Text = read_log();
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

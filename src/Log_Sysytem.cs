/*
 * Reuses the Log_Data window to show the main form's connection log under its own title.
 */
namespace Hikari_Denwa_CTI_Client
{
    // システムログ（メイン画面の接続ログ）
    public class Log_Sysytem : Log_Data
    {
        public Log_Sysytem()
        {
            this.Text = "システムログ";
        }

        protected override string read_log()
        {
            return main_form.textBoxLog.Text;
        }
    }
}

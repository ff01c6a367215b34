/*
 * Shows a message box and, just before it opens, writes the caption and text to the log at a level
 * chosen by the icon.
 */
using System.Windows.Forms;
using log4net;

namespace Hikari_Denwa_CTI_Client
{
    // メッセージボックスを表示し、その内容をログに残す
    public static class Logs_MessageBox
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(Logs_MessageBox));

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            string msg = caption + " : " + text;
            // Hand and Stop share Error's value and Exclamation shares Warning's, so they log at
            // those levels; all other icons log at Info. For example, caption エラー with text X is
            // logged as "エラー : X".
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    logger.Error(msg);
                    break;
                case MessageBoxIcon.Warning:
                    logger.Warn(msg);
                    break;
                default:
                    logger.Info(msg);
                    break;
            }
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

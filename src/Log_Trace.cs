/*
 * Supplies the text for the trace log view by reading the first log4net file appender whose file
 * exists, whole and as UTF-8.
 */
using System.IO;
using System.Text;
using log4net;
using log4net.Appender;

namespace Hikari_Denwa_CTI_Client
{
    // トレースログ（log4net のログファイル）
    public class Log_Trace : Log_Data
    {
        public Log_Trace()
        {
            this.Text = "トレースログ";
        }

        protected override string read_log()
        {
            foreach (IAppender appender in LogManager.GetRepository(typeof(Log_Trace).Assembly).GetAppenders())
            {
                FileAppender fa = appender as FileAppender;
                if (fa != null && File.Exists(fa.File))
                {
                    // FileShare.ReadWrite lets this read open the file while log4net still holds
                    // it open for writing.
                    using (FileStream fs = new FileStream(fa.File, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
            // If no file appender is configured, or none has a file on disk, the log is shown as
            // empty.
            return "";
        }
    }
}

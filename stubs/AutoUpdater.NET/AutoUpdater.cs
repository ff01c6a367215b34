// スタブ：AutoUpdater.NET の代わり（NuGet で配布されていない）。
// Start(url) は別スレッドで url の XML（<item><version>, <url>）を取得し、実行中のアセンブリより
// 新しい版なら、UI スレッドでダウンロードするかを尋ねて url を開く。エラーは握りつぶす。
using System;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace AutoUpdaterDotNET
{
    public static class AutoUpdater
    {
        public static void Start(string appCast)
        {
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            Version current = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
            new Thread(() =>
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    using (WebClient wc = new WebClient())
                    {
                        doc.LoadXml(wc.DownloadString(appCast));
                    }
                    Version latest = new Version(doc.SelectSingleNode("//item/version").InnerText.Trim());
                    string url = doc.SelectSingleNode("//item/url").InnerText.Trim();
                    if (latest <= current) return;
                    Action ask = () =>
                    {
                        if (MessageBox.Show("新しいバージョン " + latest + " があります。ダウンロードしますか？", "アップデート", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            // The stub only hands the URL to the shell; AutoUpdater.NET instead
                            // downloads the update itself and runs it.
                            Process.Start(url);
                        }
                    };
                    if (owner != null && owner.IsHandleCreated) owner.BeginInvoke(ask); else ask();
                }
                catch
                {
                }
            }) { IsBackground = true }.Start();
        }
    }
}

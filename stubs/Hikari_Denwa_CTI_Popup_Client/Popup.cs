// スタブ：着信ポップアップ表示プログラム（この製品の別のプログラム）の代わり。
// 渡された引数（日付 時刻 着信番号 自局番号）を小さな窓に表示し、数秒後に自分で閉じる。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Popup_Client
{
    static class Popup
    {
        [STAThread]
        static void Main(string[] args)
        {
            string text = args.Length >= 4
                ? "日時: " + args[0] + " " + args[1] + "\r\n着信: " + args[2] + "\r\n自局: " + args[3]
                : string.Join(" ", args);
            Form f = new Form { Text = "着信", ClientSize = new Size(260, 80), StartPosition = FormStartPosition.Manual, Location = new Point(10, 40), TopMost = true };
            f.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Font = new Font("IPAGothic", 10F) });
            Timer t = new Timer { Interval = 8000 };
            t.Tick += (s, e) => f.Close();
            t.Start();
            Application.Run(f);
        }
    }
}

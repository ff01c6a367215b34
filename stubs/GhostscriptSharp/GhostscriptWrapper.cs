// スタブ：GhostscriptSharp の代わり（NuGet で配布されておらず、gsdll32 を必要とする）。
// GeneratePageThumb は Debian の gs（jpeg デバイス）で指定ページを指定解像度の JPEG にする。
using System;
using System.Diagnostics;

namespace GhostscriptSharp
{
    public static class GhostscriptWrapper
    {
        public static void GeneratePageThumb(string inputPath, string outputPath, int page, int dpix, int dpiy, int width = 0, int height = 0)
        {
            string size = width > 0 && height > 0 ? " -g" + width + "x" + height : "";
            ProcessStartInfo psi = new ProcessStartInfo("gs",
                "-q -dSAFER -dBATCH -dNOPAUSE -sDEVICE=jpeg -dFirstPage=" + page + " -dLastPage=" + page +
                " -r" + dpix + "x" + dpiy + size + " -sOutputFile=\"" + outputPath + "\" \"" + inputPath + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd() + p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new ApplicationException("Ghostscript: " + err);
            }
        }
    }
}

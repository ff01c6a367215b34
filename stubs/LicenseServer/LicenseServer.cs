// スタブ：ライセンスサーバーの代わり。127.0.0.1:54216 の /license/ へのどの問い合わせにも NG と答える（認証はしない）。
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace LicenseServer
{
    public class LicenseServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        public LicenseServer()
        {
            listener.Prefixes.Add("http://127.0.0.1:54216/license/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext ctx = listener.GetContext();
                    byte[] b = Encoding.ASCII.GetBytes("NG");
                    ctx.Response.ContentType = "text/plain";
                    ctx.Response.OutputStream.Write(b, 0, b.Length);
                    ctx.Response.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        static void Main()
        {
            new LicenseServer();
            Console.WriteLine("ライセンスサーバー（代替）: http://127.0.0.1:54216/license/ （常に NG）");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

/*
 * Shared plumbing for the UI tests: it resets the settings, the inner SqlCe database and the data
 * folder, runs test bodies on an STA thread, answers modal windows as they open, and captures log
 * output. Ui supplies the message loop that the Answer timers and Wait depend on, so Start, Answer
 * and Wait belong inside a Ui body. Exec, Query and Connect_to use the connection string in
 * Settings.Default.App_Data. Messages reads back every log event recorded since the last Fresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Hikari_Denwa_CTI_Client;
using Hikari_Denwa_CTI_Client.Properties;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;

namespace Hikari_Denwa_CTI_Client.Tests
{
    // テストの補助：新しい設定・内部データベース、UIスレッド、モーダル画面への応答、メッセージの記録
    static class Harness
    {
        /// <summary>
        /// Collects every log event in memory until Fresh clears it.
        /// </summary>
        static readonly MemoryAppender memory = new MemoryAppender();

        /// <summary>
        /// Runs once, before Harness is first used. Adding the appender to the root of the client
        /// assembly's repository, with level All and Configured set, makes every logger there feed
        /// it.
        /// </summary>
        static Harness()
        {
            Hierarchy h = (Hierarchy)LogManager.GetRepository(typeof(CTI_Client).Assembly);
            h.Root.AddAppender(memory);
            h.Root.Level = log4net.Core.Level.All;
            h.Configured = true;
        }

        // メッセージボックスに出た文（キャプション : 本文）
        public static string[] Messages
        {
            // Returns the rendered text of all captured events, so tests match on prefixes or
            // substrings.
            get { return memory.GetEvents().Select(e => e.RenderedMessage).ToArray(); }
        }

        public static string Documents
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Hikari Denwa CTI Client"); }
        }

        // 既定の設定、空の内部データベース、新しいデータフォルダ
        public static void Fresh()
        {
            memory.Clear();
            Settings.Default.Reset();
            // Deleting first means Prepare starts with no inner database file and no data folder.
            if (File.Exists(Program.InnerDB_Path)) File.Delete(Program.InnerDB_Path);
            if (Directory.Exists(Documents)) Directory.Delete(Documents, true);
            Program.Prepare();
        }

        // 接続先を設定と内部データベースの設定行の両方に入れる（設定画面の OK と同じ）
        public static void Connect_to(string addr, int port)
        {
            Settings.Default.cti_svr_addr = addr;
            Settings.Default.listen_port = port.ToString();
            Settings.Default.Save();
            // Setting row '01' gets the same values, with addr bound as @p0 and the port text as
            // @p1.
            Exec("UPDATE setting SET ip_addr = @p0, listen_port = @p1 WHERE id = '01'", addr, port.ToString());
        }

        public static int Exec(string sql, params object[] values)
        {
            using (SqlCeConnection cn = new SqlCeConnection(Settings.Default.App_Data))
            {
                cn.Open();
                SqlCeCommand cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                // Values bind by position as @p0, @p1 and so on, so the SQL must use those names
                // in that order.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                // Returns the affected row count. The connection closes when the using block ends.
                return cmd.ExecuteNonQuery();
            }
        }

        public static DataTable Query(string sql)
        {
            DataTable dt = new DataTable();
            using (SqlCeConnection cn = new SqlCeConnection(Settings.Default.App_Data))
            {
                cn.Open();
                new SqlCeDataAdapter(sql, cn).Fill(dt);
            }
            return dt;
        }

        // CTIサーバーの代替（一時フォルダにデータベースとドキュメント）
        public static global::CtiServer.CtiServer Server()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cti_" + Guid.NewGuid().ToString("N"));
            // Port 0 is passed, and callers read the real port from server.Port. The GUID folder
            // keeps each server's files apart.
            return new global::CtiServer.CtiServer(0, Path.Combine(dir, "data"), Path.Combine(dir, "docs"));
        }

        // UI スレッドで実行し、例外はテストへ戻す
        public static void Ui(Action body)
        {
            Exception error = null;
            Thread t = new Thread(() =>
            {
                // Exceptions, failed asserts included, are caught on the UI thread and rethrown
                // below with the original as the inner exception.
                try { body(); }
                catch (Exception ex) { error = ex; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // After three minutes the test fails, but the UI thread may still be running.
            if (!t.Join(TimeSpan.FromMinutes(3))) throw new TimeoutException("UI thread did not finish");
            if (error != null) throw new Exception(error.Message, error);
        }

        // 新しく開いたモーダル画面（メッセージボックスを含む）に、順に応答する（同期処理の画面は自分で進む）
        public static System.Windows.Forms.Timer Answer(params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            HashSet<Form> done = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Once every step is used the timer stops. A tick that finds no unanswered modal
                // form does nothing and waits for the next tick.
                if (queue.Count == 0) { timer.Stop(); return; }
                // Picks the most recently opened modal, visible form that has not been handled
                // yet, skipping WCF_Connect. Each step is used on exactly one form.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !done.Contains(x) && !(x is WCF_Connect));
                if (f == null) return;
                done.Add(f);
                Action<Form> step = queue.Dequeue();
                // BeginInvoke lets the tick return before the step runs. A step that opens another
                // modal box then blocks in that box's loop, where this timer keeps ticking and
                // answers the box with the next step.
                f.BeginInvoke((MethodInvoker)(() => step(f)));
            };
            timer.Start();
            return timer;
        }

        // 画面のボタンを押す（表示文字で探す）
        public static Action<Form> Press(string text)
        {
            // Find returns null when no button has that text, and the step then throws
            // NullReferenceException.
            return f => Find<Button>(f, b => b.Text == text).PerformClick();
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            // Depth-first: a control is tested before its children, and the first match wins.
            foreach (Control c in parent.Controls)
            {
                if (c is T && match((T)c)) return (T)c;
                T found = Find(c, match);
                if (found != null) return found;
            }
            return null;
        }

        // 画面の private な部品
        public static T Field<T>(object owner, string name)
        {
            // Reads the field by reflection, public or not, so non-public controls such as menu
            // items can be reached.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        // 条件が満たされるまでメッセージを処理する
        public static bool Wait(Func<bool> until, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until() && DateTime.Now < end)
            {
                // DoEvents keeps messages flowing while polling every 50 ms, including timer ticks
                // and invokes from other threads.
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // The condition is checked once more after the deadline, so the result reflects the
            // final state rather than the timeout.
            return until();
        }

        // メイン画面を起動する（起動時のメッセージボックスに応答する）
        public static CTI_Client Start(params Action<Form>[] answers)
        {
            // The timer starts before the form exists, so boxes raised during construction or Show
            // are answered.
            Answer(answers);
            CTI_Client main = new CTI_Client();
            main.Show();
            return main;
        }
    }
}

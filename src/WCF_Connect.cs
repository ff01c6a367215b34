/*
 * Pulls data from the CTI server one step at a time through the owner form's connection. On Shown
 * it queues the tables and commands enabled in the settings. next_step sends one request through
 * the owner's textBoxWrite and SendStringData, while a one-second timer counts toward
 * timeout_byou. chk_cti_folder_callback or sql_query_callback checks the current step and reads
 * the owner's receive_jsondata. It stores the result in the data folder or the internal database,
 * advances the progress bar and calls next_step again. DialogResult becomes OK after the last
 * step, and Abort on a timeout or any error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Client
{
    // ＣＴＩサーバー＞クライアントＰＣへの同期処理（メイン画面の通信でサーバーのデータを受け取る）
    public partial class WCF_Connect : Form
    {
        // 返事を待つ秒数
        internal static int timeout_byou = 30;

        // 設定の同期で写す列（チェックごと）
        private static readonly Dictionary<string, string[]> setting_groups = new Dictionary<string, string[]>
        {
            { "chk_popup", new string[] { "popup_disp", "disp_posi_normal", "disp_poji_mini", "popupMini_box_argb", "popupMini_back_argb", "trb_toumeido", "disp_timer", "chk_no_disp_on_fax" } },
            { "chk_tyakushin", new string[] { "tyakushin_dousa", "tou_mess", "mitou_mess1", "mitou_mess2", "wav_file", "tou_saisei_kaisu", "mitou_saisei_kaisu", "Toast_tuuchi", "Toast_Title" } },
            { "chk_telno_kensaku", new string[] { "chk_web_1", "chk_web_2", "chk_web_3", "chk_web_4", "chk_web_5", "site_1", "site_2", "site_3", "site_4", "site_5", "url_str_1", "url_str_2", "url_str_3", "url_str_4", "url_str_5" } },
            { "chk_mail_account", new string[] { "USER_NM", "Mail", "AccountKbn", "RecvSvr_Addr", "RecvSvr_Port", "SendSvr_Addr", "SendSvr_Port", "RecvSvr_SSL", "SendSvr_SSL", "SMTP_Auth_Houshiki", "AccountNM", "MPasswd", "SMTP_Auth", "IMAP4_AccountNM", "RecvPoring", "RecvPoringFlag" } },
            { "chk_tyakushin_mail", new string[] { "Tsuuchi1", "Tsuuchi2", "Tsuuchi3", "Tsuuchi_Maddr_1", "Tsuuchi_Maddr_2", "Tsuuchi_Maddr_3", "MojiCode1", "MojiCode2", "MojiCode3", "Mail_Title", "Oshirase", "chk_mail_tsuuchi_houhou" } },
        };

        /// <summary>
        /// Holds the pending step names: a plain table name is fetched with a SELECT, and a
        /// bracketed name is sent as a command. step holds the step in progress and matsu_byou
        /// counts the ticks spent waiting for it.
        /// </summary>
        private Queue<string> steps = new Queue<string>();
        private string step = "";
        private int matsu_byou = 0;

        public WCF_Connect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Casts Owner to the main CTI_Client, so this form needs that form as its owner; a null
        /// Owner gives null and any other owner type throws.
        /// </summary>
        private CTI_Client main_form
        {
            get { return (CTI_Client)Owner; }
        }

        private void WCF_Connect_Shown(object sender, EventArgs e)
        {
            Properties.Settings S = Properties.Settings.Default;
            // m_gaisen is always synced and the rest depend on the combo settings, so the queue
            // holds one to six steps. With customers on and the other two set to 同期しない, it holds
            // m_gaisen, m_kokyaku, taiou_rireki, [CHK_CTI_FOLDER].
            steps.Enqueue("m_gaisen");
            if (S.cmb_douki_kokyaku != "同期しない")
            {
                steps.Enqueue("m_kokyaku");
                steps.Enqueue("taiou_rireki");
                steps.Enqueue("[CHK_CTI_FOLDER]");
            }
            if (S.cmb_douki_tyakushin != "同期しない")
            {
                steps.Enqueue("tyakushin_rireki");
            }
            if (S.cmb_douki_settei != "同期しない")
            {
                steps.Enqueue("setting");
            }
            // There is one progress unit per step, and each successful callback adds one, so Value
            // reaches Maximum as the queue empties.
            prg_douki.Maximum = steps.Count;
            next_step();
        }

        // 次の問い合わせを送る（全て終わったら閉じる）
        private void next_step()
        {
            // Stopped first so the finished step's count cannot run on into the next request or
            // fire while the completion message is open.
            timer_timeout.Stop();
            if (steps.Count == 0)
            {
                Logs_MessageBox.Show("CTIサーバーとの同期処理が完了しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
                return;
            }
            step = steps.Dequeue();
            lbl_jyoukyou.Text = step + " を同期しています...";
            // Cleared before sending so the callback for this step does not read the previous
            // step's data.
            main_form.receive_jsondata = "";
            // For example, step m_kokyaku is sent as [SQL_QUERY]SELECT * FROM m_kokyaku, while
            // [CHK_CTI_FOLDER] goes out unchanged.
            main_form.textBoxWrite.Text = step.StartsWith("[") ? step : "[SQL_QUERY]SELECT * FROM " + step;
            // Reset for each step so every request gets the full timeout_byou ticks; with the
            // designer's 1000 ms interval, 30 ticks is about 30 seconds.
            matsu_byou = 0;
            timer_timeout.Start();
            main_form.SendStringData();
        }

        private void timer_timeout_Tick(object sender, EventArgs e)
        {
            // Returns until the count reaches timeout_byou; with 30, the 30th tick ends the sync
            // and names the step that went unanswered.
            if (++matsu_byou < timeout_byou) return;
            timer_timeout.Stop();
            Logs_MessageBox.Show("CTIサーバーから応答がありませんでした。\r\n同期処理を中止します。（" + step + "）", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.DialogResult = DialogResult.Abort;
        }

        // サーバーのフォルダのファイルをデータフォルダへ書き込む
        public void chk_cti_folder_callback()
        {
            // Ignores the call unless the folder command is the step in progress, so a reply for a
            // table step cannot write files.
            if (step != "[CHK_CTI_FOLDER]") return;
            try
            {
                DataTable dt = main_form.JSON_to_DataTable(main_form.receive_jsondata);
                string my_dir = Program.Data_Folder;
                foreach (DataRow row in dt.Rows)
                {
                    // Each row carries folder, name and Base64 data. GetFileName drops any
                    // directory part of name, so the file lands directly in folder under the data
                    // folder; CreateDirectory makes folder when needed.
                    string dir = Path.Combine(my_dir, row["folder"].ToString());
                    Directory.CreateDirectory(dir);
                    // WriteAllBytes replaces any file of the same name.
                    File.WriteAllBytes(Path.Combine(dir, Path.GetFileName(row["name"].ToString())), Convert.FromBase64String(row["data"].ToString()));
                }
                prg_douki.Value++;
                next_step();
            }
            catch (Exception ex)
            {
                fail(ex);
            }
        }

        // サーバーの表で内部データベースの表を置き換える（設定は、チェックした項目だけ写す）
        public void sql_query_callback()
        {
            // Ignores calls before the first step and during bracketed command steps, which
            // chk_cti_folder_callback handles.
            if (step == "" || step.StartsWith("[")) return;
            try
            {
                DataTable dt = main_form.JSON_to_DataTable(main_form.receive_jsondata);
                using (SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data))
                {
                    cn.Open();
                    // The delete and the reinserts share one transaction, so a failure part way
                    // leaves the old table as it was.
                    SqlCeTransaction tran = cn.BeginTransaction();
                    SqlCeCommand cmd = cn.CreateCommand();
                    cmd.Transaction = tran;
                    try
                    {
                        if (step == "setting")
                        {
                            copy_setting(cmd, dt);
                        }
                        else
                        {
                            // The whole local table is emptied and refilled from the server rows,
                            // so an empty result leaves it empty.
                            cmd.CommandText = "DELETE FROM " + step;
                            cmd.ExecuteNonQuery();
                            foreach (DataRow row in dt.Rows)
                            {
                                // Cleared per row so numbering restarts: three columns give @p0,
                                // @p1 and @p2 for every row, each number taken from the count
                                // before its add.
                                cmd.Parameters.Clear();
                                List<string> cols = new List<string>(), names = new List<string>();
                                foreach (DataColumn c in dt.Columns)
                                {
                                    // Column names are used as the server sent them, in brackets,
                                    // so the local table needs the same names.
                                    cols.Add("[" + c.ColumnName + "]");
                                    names.Add("@p" + cmd.Parameters.Count);
                                    cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, row[c]);
                                }
                                cmd.CommandText = "INSERT INTO " + step + " (" + string.Join(", ", cols) + ") VALUES (" + string.Join(", ", names) + ")";
                                cmd.ExecuteNonQuery();
                            }
                        }
                        tran.Commit();
                    }
                    catch
                    {
                        // Rethrown after the rollback so the outer catch reports it and aborts the
                        // sync.
                        tran.Rollback();
                        throw;
                    }
                }
                // After a settings copy the main form reloads them; if that returns false, this
                // method stops without moving to the next step.
                if (step == "setting" && !main_form.read_setting_from_DB())
                {
                    return;
                }
                prg_douki.Value++;
                next_step();
            }
            catch (Exception ex)
            {
                fail(ex);
            }
        }

        private void copy_setting(SqlCeCommand cmd, DataTable dt)
        {
            // With no server row nothing is updated, and the transaction commits with no change.
            if (dt.Rows.Count == 0) return;
            List<string> sets = new List<string>();
            foreach (KeyValuePair<string, string[]> g in setting_groups)
            {
                // Only groups whose check setting is the string 1 are copied, all from the
                // server's first row. With chk_popup and chk_tyakushin set, that gives 8 + 9 = 17
                // assignments, @p0 to @p16, since the count runs across groups.
                if (Properties.Settings.Default[g.Key].ToString() != "1") continue;
                foreach (string col in g.Value)
                {
                    sets.Add(col + " = @p" + cmd.Parameters.Count);
                    cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, dt.Rows[0][col]);
                }
            }
            // With no group checked, no UPDATE is run.
            if (sets.Count == 0) return;
            // Only the local setting row with id '01' is changed.
            cmd.CommandText = "UPDATE setting SET " + string.Join(", ", sets) + " WHERE id = '01'";
            cmd.ExecuteNonQuery();
        }

        private void fail(Exception ex)
        {
            // Stops the timer so a later tick cannot show a timeout message after this error.
            timer_timeout.Stop();
            Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.DialogResult = DialogResult.Abort;
        }
    }
}

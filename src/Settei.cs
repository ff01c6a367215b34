/*
 * Settei copies the application settings into its controls when the form loads and writes them
 * back when OK is pressed. On load it first fills five pairs of cmb_prog_jikyoku and
 * cmb_brow_jikyoku combo boxes from the m_gaisen table of a local SQL Server Compact database. It
 * then binds each settings property to a control of matching name through find_control, and
 * finally sets by hand the controls whose stored values use other encodings. btn_ok_Click reverses
 * these mappings, saves, calls input_setting_for_db, and only if that returns true updates the
 * owning CTI_Client and closes. select_gamen shows one panel per title.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Windows.Forms;
using Hikari_Denwa_CTI_Client;
using AutoUpdaterDotNET;
using log4net;

namespace Hikari_Denwa_CTI_Client
{
    public partial class Settei : System.Windows.Forms.Form
    {
        public Settei()
        {
            InitializeComponent();
        }

        // 設定名に対応する画面の項目（同名、txt_、chk_、cmb_ の順に探す）
        private Control find_control(string name)
        {
            // Candidates are tried in this order and the first hit wins, so a control named
            // exactly like the property beats a prefixed one; names that already carry a prefix,
            // such as cmb_prog_jikyoku1, match on the first candidate.
            foreach (string n in new string[] { name, "txt_" + name, "chk_" + name, "cmb_" + name })
            {
                // The true argument searches nested containers such as the pan_ panels; the test
                // below demands an exact-case name and skips labels or panels that share the name.
                foreach (Control c in this.Controls.Find(n, true))
                {
                    if (c.Name == n && (c is TextBox || c is CheckBox || c is ComboBox)) return c;
                }
            }
            // Callers in the settings loops skip a null result, so properties without a control
            // are left to the explicit assignments.
            return null;
        }

        // 位置の番号（1から）をコンボボックスの選択位置にする
        private static int posi_index(string posi, ComboBox cmb)
        {
            int i;
            // Turns a stored 1-based position into a 0-based index: "3" with five items gives 2,
            // while "0", "9", "abc" or null all fall back to 0.
            return int.TryParse(posi, out i) && i >= 1 && i <= cmb.Items.Count ? i - 1 : 0;
        }

        /// <summary>
        /// Reads a colour saved as the signed integer from Color.ToArgb, for example "-16777216"
        /// for opaque black; text that does not parse yields def.
        /// </summary>
        private static Color argb_color(string argb, Color def)
        {
            int i;
            return int.TryParse(argb, out i) ? Color.FromArgb(i) : def;
        }

        // 設定値を画面に表示する
        private void Settei_Load(object sender, EventArgs e)
        {
            try
            {
                // Settings.Default is the shared instance that btn_ok_Click also writes and saves.
                Properties.Settings S = Properties.Settings.Default;

                // 自局番号の選択肢（内部データベースの外線テーブル）
                DataTable dt = new DataTable();
                // App_Data is used as the connection string; the connection is closed by the using
                // block once Fill has copied the rows into dt.
                using (SqlCeConnection cn = new SqlCeConnection(S.App_Data))
                {
                    cn.Open();
                    // ORDER BY id gives every combo box the same list in the same order.
                    new SqlCeDataAdapter("SELECT gaisen_tel FROM m_gaisen ORDER BY id", cn).Fill(dt);
                }
                for (int i = 1; i <= 5; i++)
                {
                    // Each of the ten combo boxes gets every row; if one of them cannot be found
                    // the cast gives null, Items throws and loading stops in the catch block.
                    foreach (DataRow row in dt.Rows)
                    {
                        ((ComboBox)find_control("cmb_prog_jikyoku" + i)).Items.Add(row["gaisen_tel"].ToString());
                        ((ComboBox)find_control("cmb_brow_jikyoku" + i)).Items.Add(row["gaisen_tel"].ToString());
                    }
                }

                // Generic pass: a check box is ticked only for the exact value "1", any other
                // control receives the value as text.
                foreach (SettingsProperty p in S.Properties)
                {
                    Control c = find_control(p.Name);
                    if (c is CheckBox)
                    {
                        ((CheckBox)c).Checked = S[p.Name].ToString() == "1";
                    }
                    else if (c != null)
                    {
                        c.Text = S[p.Name].ToString();
                    }
                }
                // These controls are named unlike their properties or use other encodings, so they
                // are set by hand; coming after the loop they override anything it wrote to the
                // same control.
                txt_imap_account.Text = S.IMAP4_AccountNM;
                txt_mail_title.Text = S.Mail_Title;
                txt_toast_title.Text = S.Toast_Title;
                txt_wav_fname.Text = S.wav_file;
                // This flag uses "ON"/"OFF" rather than the "1"/"0" of the generic check boxes.
                chk_Recv_Poring_Flag.Checked = S.Recv_Poring_Flag == "ON";
                // Only "2" selects the second entry; any other value selects the first.
                Cmb_AccountKbn.SelectedIndex = S.AccountKbn == "2" ? 1 : 0;
                rbtn_popup_mini.Checked = S.popup_disp == "2";
                rbtn_popup_normal.Checked = S.popup_disp != "2";
                cmb_disp_posi_normal.SelectedIndex = posi_index(S.disp_posi_normal, cmb_disp_posi_normal);
                cmb_disp_poji_mini.SelectedIndex = posi_index(S.disp_poji_mini, cmb_disp_poji_mini);
                txt_foreColor.BackColor = argb_color(S.popupMini_box_argb, Color.Black);
                txt_backColor.BackColor = argb_color(S.popupMini_back_argb, Color.White);
                // The stored value is ten times the trackbar position: 85 becomes 8 by integer
                // division and 250 is clamped to Maximum, so saving writes 80 back for 85.
                trb_toumeido.Value = Math.Max(trb_toumeido.Minimum, Math.Min(trb_toumeido.Maximum, S.trb_toumeido / 10));
                // "1" and "2" pick a button and every other value selects rbtn_none.
                rbtn_onsei.Checked = S.tyakushin_dousa == "1";
                rbtn_oto.Checked = S.tyakushin_dousa == "2";
                rbtn_none.Checked = S.tyakushin_dousa != "1" && S.tyakushin_dousa != "2";
                // Toast_tuuchi feeds two radio groups: "2" means on and customised, "1" on with
                // the default, anything else off with the default.
                rbtn_toast.Checked = S.Toast_tuuchi == "1" || S.Toast_tuuchi == "2";
                rbtn_toast_off.Checked = !rbtn_toast.Checked;
                rbtn_toast_customize.Checked = S.Toast_tuuchi == "2";
                rbtn_toast_kitei.Checked = S.Toast_tuuchi != "2";
                rbtn_customize.Checked = S.chk_mail_tsuuchi_houhou == "1";
                rbtn_kitei.Checked = S.chk_mail_tsuuchi_houhou != "1";
                // Calls the same handler a click would, so whatever it does to related controls
                // matches the loaded choice.
                if (rbtn_customize.Checked) rbtn_customize_Click(sender, e); else rbtn_kitei_Click(sender, e);
                // Run once here so the state tied to cmb_douki_settei reflects the loaded value.
                cmb_douki_settei_SelectedIndexChanged(sender, e);

                // Any value other than "ON" shows the offline text.
                txt_kadou_jyoutai.Text = S.line == "ON" ? "オンライン" : "オフライン";
                // The timer starts only when every step above succeeded.
                timer1.Start();
            }
            catch (Exception ex)
            {
                // On any failure the form stays open with whatever had been filled in so far.
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 画面の内容を設定値と内部データベースに保存する
        private void btn_ok_Click(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings S = Properties.Settings.Default;
                // Mirrors the load pass: check boxes store "1" or "0", other controls their
                // trimmed text.
                foreach (SettingsProperty p in S.Properties)
                {
                    Control c = find_control(p.Name);
                    if (c is CheckBox)
                    {
                        S[p.Name] = ((CheckBox)c).Checked ? "1" : "0";
                    }
                    else if (c != null)
                    {
                        S[p.Name] = c.Text.Trim();
                    }
                }
                // Only the account name is trimmed; the titles and file name are stored as typed.
                S.IMAP4_AccountNM = txt_imap_account.Text.Trim();
                S.Mail_Title = txt_mail_title.Text;
                S.Toast_Title = txt_toast_title.Text;
                S.wav_file = txt_wav_fname.Text;
                S.Recv_Poring_Flag = chk_Recv_Poring_Flag.Checked ? "ON" : "OFF";
                S.AccountKbn = Cmb_AccountKbn.SelectedIndex == 1 ? "2" : "1";
                S.popup_disp = rbtn_popup_mini.Checked ? "2" : "1";
                // SelectedIndex + 1 restores the 1-based form; with nothing selected this gives
                // "0", which posi_index reads back as the first entry.
                S.disp_posi_normal = (cmb_disp_posi_normal.SelectedIndex + 1).ToString();
                S.disp_poji_mini = (cmb_disp_poji_mini.SelectedIndex + 1).ToString();
                S.popupMini_box_argb = txt_foreColor.BackColor.ToArgb().ToString();
                S.popupMini_back_argb = txt_backColor.BackColor.ToArgb().ToString();
                // A trackbar position of 7 is stored as 70.
                S.trb_toumeido = trb_toumeido.Value * 10;
                S.tyakushin_dousa = rbtn_onsei.Checked ? "1" : rbtn_oto.Checked ? "2" : "0";
                // Inverse of the load mapping: off gives "0", on with customise "2", on otherwise
                // "1".
                S.Toast_tuuchi = !rbtn_toast.Checked ? "0" : rbtn_toast_customize.Checked ? "2" : "1";
                S.chk_mail_tsuuchi_houhou = rbtn_customize.Checked ? "1" : "0";
                // Settings are saved before the database step, so they persist even when that step
                // fails.
                S.Save();

                // A false result leaves DialogResult unset, so the form stays open for correction.
                if (!input_setting_for_db())
                {
                    return;
                }
                // メイン画面の接続先（再接続で使われる）
                ((CTI_Client)Owner).textBoxIp.Text = S.cti_svr_addr;
                ((CTI_Client)Owner).textBoxPortNo.Text = S.listen_port;
                // Setting DialogResult closes a form shown modally and reports OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void select_gamen(string title)
        {
            switch (title)
            {
                // Each known title shows its own panel and hides the other eight, so exactly one
                // panel is visible.
                case "接続設定":
                    pan_setsuzoku.Visible = true;
                    pan_popup.Visible = false;
                    pan_mail_account.Visible = false;
                    pan_tyakushin_tsuchi.Visible = false;
                    pan_mail_fax_tsuuchi.Visible = false;
                    pan_tel_kensaku.Visible = false;
                    pan_program.Visible = false;
                    pan_browser.Visible = false;
                    pan_mainte.Visible = false;
                    break;

                case "ポップアップ表示方法":
                    pan_setsuzoku.Visible = false;
                    pan_popup.Visible = true;
                    pan_mail_account.Visible = false;
                    pan_tyakushin_tsuchi.Visible = false;
                    pan_mail_fax_tsuuchi.Visible = false;
                    pan_tel_kensaku.Visible = false;
                    pan_program.Visible = false;
                    pan_browser.Visible = false;
                    pan_mainte.Visible = false;
                    break;

                case "メールアカウント設定":
                    pan_setsuzoku.Visible = false;
                    pan_popup.Visible = false;
                    pan_mail_account.Visible = true;
                    pan_tyakushin_tsuchi.Visible = false;
                    pan_mail_fax_tsuuchi.Visible = false;
                    pan_tel_kensaku.Visible = false;
                    pan_program.Visible = false;
                    pan_browser.Visible = false;
                    pan_mainte.Visible = false;
                    break;

                case "着信時の通知方法":
                    pan_setsuzoku.Visible = false;
                    pan_popup.Visible = false;
                    pan_mail_account.Visible = false;
                    pan_tyakushin_tsuchi.Visible = true;
                    pan_mail_fax_tsuuchi.Visible = false;
                    pan_tel_kensaku.Visible = false;
                    pan_program.Visible = false;
                    pan_browser.Visible = false;
                    pan_mainte.Visible = false;
                    break;

                case "着信時メール通知":
                    pan_setsuzoku.Visible = false;
                    pan_popup.Visible = false;
                    pan_mail_account.Visible = false;
                    pan_tyakushin_tsuchi.Visible = false;
                    pan_mail_fax_tsuuchi.Visible = true;
                    pan_tel_kensaku.Visible = false;
                    pan_program.Visible = false;
                    pan_browser.Visible = false;
                    pan_mainte.Visible = false;
                    break;

                case "電話番号検索サイト":
                    pan_setsuzoku.Visible = false;
                    pan_popup.Visible = false;
                    pan_mail_account.Visible = false;
                    pan_tyakushin_tsuchi.Visible = false;
                    pan_mail_fax_tsuuchi.Visible = false;
                    pan_tel_kensaku.Visible = true;
                    pan_program.Visible = false;
                    pan_browser.Visible = false;
                    pan_mainte.Visible = false;
                    break;

                case "着信時プログラム起動":
                    pan_setsuzoku.Visible = false;
                    pan_popup.Visible = false;
                    pan_mail_account.Visible = false;
                    pan_tyakushin_tsuchi.Visible = false;
                    pan_mail_fax_tsuuchi.Visible = false;
                    pan_tel_kensaku.Visible = false;
                    pan_program.Visible = true;
                    pan_browser.Visible = false;
                    pan_mainte.Visible = false;
                    break;

                case "着信時ブラウザ起動":
                    pan_setsuzoku.Visible = false;
                    pan_popup.Visible = false;
                    pan_mail_account.Visible = false;
                    pan_tyakushin_tsuchi.Visible = false;
                    pan_mail_fax_tsuuchi.Visible = false;
                    pan_tel_kensaku.Visible = false;
                    pan_program.Visible = false;
                    pan_browser.Visible = true;
                    pan_mainte.Visible = false;
                    break;

                case "メンテナンス":
                    pan_setsuzoku.Visible = false;
                    pan_popup.Visible = false;
                    pan_mail_account.Visible = false;
                    pan_tyakushin_tsuchi.Visible = false;
                    pan_mail_fax_tsuuchi.Visible = false;
                    pan_tel_kensaku.Visible = false;
                    pan_program.Visible = false;
                    pan_browser.Visible = false;
                    pan_mainte.Visible = true;
                    break;

                // An unknown title falls back to the same layout as the first case.
                default:
                    pan_setsuzoku.Visible = true;
                    pan_popup.Visible = false;
                    pan_mail_account.Visible = false;
                    pan_tyakushin_tsuchi.Visible = false;
                    pan_mail_fax_tsuuchi.Visible = false;
                    pan_tel_kensaku.Visible = false;
                    pan_program.Visible = false;
                    pan_browser.Visible = false;
                    pan_mainte.Visible = false;
                    break;
            }//switch
        }//select_gamen
    }
}

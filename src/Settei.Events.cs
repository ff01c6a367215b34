/*
 * Event handlers and helpers for the Settei form. input_setting_for_db copies every value in
 * Properties.Settings.Default into the setting row whose id is '01', through one SQL CE UPDATE
 * inside a transaction, and sql_atai turns each value into an SQL literal. The remaining handlers
 * open file pickers, color pickers, log forms and customize dialogs. Others enable, disable or
 * show groups of controls when radio buttons and combo boxes change, and lst_selector switches
 * pages through select_gamen. The start, stop and timer1 handlers cast Owner to CTI_Client, so
 * this form must be shown with a CTI_Client as its owner.
 */
using System;
using System.ComponentModel;
using System.Media;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Globalization;
using System.Data.SqlServerCe;
using System.ServiceModel;
using System.ServiceModel.Channels;
using AutoUpdaterDotNET;
using Newtonsoft.Json;
using System.Web;

namespace Hikari_Denwa_CTI_Client
{
    public partial class Settei : Form

    {

        #region SQLCE用の設定登録メソッド

        /// <summary>
        /// Builds a single UPDATE for the row with id '01' and returns true after commit. It
        /// returns false after a rollback, once the error text has been shown in a message box.
        /// Rows are never inserted here: if no row has id '01', the UPDATE changes nothing, raises
        /// no error, and the method still returns true. Callers should therefore not read true as
        /// proof that a row was written.
        /// </summary>
        private bool input_setting_for_db()
        {
            bool retflg = false;
            // The connection string comes from the App_Data setting. The connection is opened
            // before the try block, so if opening fails the exception reaches the caller rather
            // than the error message box.
            SqlCeConnection myConnection = new SqlCeConnection(Properties.Settings.Default.App_Data);
            myConnection.Open();
            // The command is bound to this transaction so that the catch block can undo the UPDATE
            // with Rollback.
            SqlCeTransaction myTransaction = myConnection.BeginTransaction();
            SqlCeCommand myCommand = myConnection.CreateCommand();
            myCommand.Transaction = myTransaction;
            try
            {
                string recv_poring = "";
                // A null or empty Recv_Poring becomes the text "NULL". That text is passed to
                // sql_atai in mode 2, fails the double parse, and is written as SQL null. For
                // example, "" becomes "NULL", which becomes null, while "5" is written as 5.
                if (string.IsNullOrEmpty(Properties.Settings.Default.Recv_Poring))
                {
                    recv_poring = "NULL";
                }
                else
                {
                    recv_poring = Properties.Settings.Default.Recv_Poring;
                }
                string recv_poring_flag = "";

                // Only the exact text "ON" is stored as '1'. Any other value, including "on",
                // "OFF", empty or null, is stored as '0'.
                if (Properties.Settings.Default.Recv_Poring_Flag == "ON")
                {
                    recv_poring_flag = "1";
                }
                else
                {
                    recv_poring_flag = "0";
                }

                // Every column is written with mode 1 (quoted text with doubled single quotes)
                // except trb_toumeido, tou_saisei_kaisu, mitou_saisei_kaisu and RecvPoring. Those
                // four use mode 2 and are written unquoted as numbers, or null. For example, a
                // value ab'c becomes 'ab''c', and a blank value becomes null. Column names must
                // match the setting table exactly. When adding a column, keep the "," pieces
                // between items and leave none before the WHERE clause.
                myCommand.CommandText = "UPDATE setting SET" +
                    "\r\nip_addr = " + sql_atai(Properties.Settings.Default.cti_svr_addr, 1) +
                    "," +
                    "\r\nlisten_port = " + sql_atai(Properties.Settings.Default.listen_port, 1) +
                    "," +
                    "\r\ntop_most = " + sql_atai(Properties.Settings.Default.top_most, 1) +
                    "," +
                    "\r\ndisp_timer = " + sql_atai(Properties.Settings.Default.disp_timer, 1) +
                    "," +
                    "\r\ntxt_smart_connect_port = " + sql_atai(Properties.Settings.Default.txt_smart_connect_port, 1) +
                    "," +
                    "\r\nchk_auto_douki = " + sql_atai(Properties.Settings.Default.chk_auto_douki, 1) +
                    "," +
                    "\r\ncmb_douki_kokyaku = " + sql_atai(Properties.Settings.Default.cmb_douki_kokyaku, 1) +
                    "," +
                    "\r\ncmb_douki_tyakushin = " + sql_atai(Properties.Settings.Default.cmb_douki_tyakushin, 1) +
                    "," +
                    "\r\ncmb_douki_settei = " + sql_atai(Properties.Settings.Default.cmb_douki_settei, 1) +
                    "," +
                    "\r\nchk_popup = " + sql_atai(Properties.Settings.Default.chk_popup, 1) +
                    "," +
                    "\r\nchk_tyakushin = " + sql_atai(Properties.Settings.Default.chk_tyakushin, 1) +
                    "," +
                    "\r\nchk_telno_kensaku = " + sql_atai(Properties.Settings.Default.chk_telno_kensaku, 1) +
                    "," +
                    "\r\nchk_mail_account = " + sql_atai(Properties.Settings.Default.chk_mail_account, 1) +
                    "," +
                    "\r\nchk_tyakushin_mail = " + sql_atai(Properties.Settings.Default.chk_tyakushin_mail, 1) +
                    "," +
                    "\r\npopup_disp = " + sql_atai(Properties.Settings.Default.popup_disp, 1) +
                    "," +
                    "\r\ndisp_posi_normal = " + sql_atai(Properties.Settings.Default.disp_posi_normal, 1) +
                    "," +
                    "\r\ndisp_poji_mini = " + sql_atai(Properties.Settings.Default.disp_poji_mini, 1) +
                    "," +
                    "\r\npopupMini_box_argb = " + sql_atai(Properties.Settings.Default.popupMini_box_argb, 1) +
                    "," +
                    "\r\npopupMini_back_argb = " + sql_atai(Properties.Settings.Default.popupMini_back_argb, 1) +
                    "," +
                    "\r\ntrb_toumeido = " + sql_atai(Properties.Settings.Default.trb_toumeido, 2) +
                    "," +
                    "\r\nchk_no_disp_on_fax = " + sql_atai(Properties.Settings.Default.chk_no_disp_on_fax, 1) +
                    "," +
                    "\r\nToast_Title = " + sql_atai(Properties.Settings.Default.Toast_Title, 1) +
                    "," +
                    "\r\nToast_tuuchi = " + sql_atai(Properties.Settings.Default.Toast_tuuchi, 1) +
                    "," +
                    "\r\ntyakushin_dousa = " + sql_atai(Properties.Settings.Default.tyakushin_dousa, 1) +
                    "," +
                    "\r\ntou_mess = " + sql_atai(Properties.Settings.Default.tou_mess, 1) +
                    "," +
                    "\r\nmitou_mess1 = " + sql_atai(Properties.Settings.Default.mitou_mess1, 1) +
                    "," +
                    "\r\nmitou_mess2 = " + sql_atai(Properties.Settings.Default.mitou_mess2, 1) +
                    "," +
                    "\r\nwav_file = " + sql_atai(Properties.Settings.Default.wav_file, 1) +
                    "," +
                    "\r\ntou_saisei_kaisu = " + sql_atai(Properties.Settings.Default.tou_saisei_kaisu, 2) +
                    "," +
                    "\r\nmitou_saisei_kaisu = " + sql_atai(Properties.Settings.Default.mitou_saisei_kaisu, 2) +
                    "," +
                    "\r\nUSER_NM = " + sql_atai(Properties.Settings.Default.USER_NM, 1) +
                    "," +
                    "\r\nMail = " + sql_atai(Properties.Settings.Default.Mail, 1) +
                    "," +
                    "\r\nAccountKbn = " + sql_atai(Properties.Settings.Default.AccountKbn, 1) +
                    "," +
                    "\r\nRecvSvr_Addr = " + sql_atai(Properties.Settings.Default.RecvSvr_Addr, 1) +
                    "," +
                    "\r\nRecvSvr_Port = " + sql_atai(Properties.Settings.Default.RecvSvr_Port, 1) +
                    "," +
                    "\r\nSendSvr_Addr = " + sql_atai(Properties.Settings.Default.SendSvr_Addr, 1) +
                    "," +
                    "\r\nSendSvr_Port = " + sql_atai(Properties.Settings.Default.SendSvr_Port, 1) +
                    "," +
                    "\r\nRecvSvr_SSL = " + sql_atai(Properties.Settings.Default.RecvSvr_SSL, 1) +
                    "," +
                    "\r\nSendSvr_SSL = " + sql_atai(Properties.Settings.Default.SendSvr_SSL, 1) +
                    "," +
                    "\r\nSMTP_Auth_Houshiki = " + sql_atai(Properties.Settings.Default.SMTP_Auth_Houshiki, 1) +
                    "," +
                    "\r\nAccountNM = " + sql_atai(Properties.Settings.Default.AccountNM, 1) +
                    "," +
                    "\r\nMPasswd = " + sql_atai(Properties.Settings.Default.MPasswd, 1) +
                    "," +
                    "\r\nSMTP_Auth = " + sql_atai(Properties.Settings.Default.SMTP_Auth, 1) +
                    "," +
                    "\r\nIMAP4_AccountNM = " + sql_atai(Properties.Settings.Default.IMAP4_AccountNM, 1) +
                    "," +
                    "\r\nRecvPoring = " + sql_atai(recv_poring, 2) +
                    "," +
                    "\r\nRecvPoringFlag = " + sql_atai(recv_poring_flag, 1) +
                    "," +
                    "\r\nTsuuchi1 = " + sql_atai(Properties.Settings.Default.Tsuuchi1, 1) +
                    "," +
                    "\r\nTsuuchi2 = " + sql_atai(Properties.Settings.Default.Tsuuchi2, 1) +
                    "," +
                    "\r\nTsuuchi3 = " + sql_atai(Properties.Settings.Default.Tsuuchi3, 1) +
                    "," +
                    "\r\nTsuuchi_Maddr_1 = " + sql_atai(Properties.Settings.Default.Tsuuchi_Maddr_1, 1) +
                    "," +
                    "\r\nTsuuchi_Maddr_2 = " + sql_atai(Properties.Settings.Default.Tsuuchi_Maddr_2, 1) +
                    "," +
                    "\r\nTsuuchi_Maddr_3 = " + sql_atai(Properties.Settings.Default.Tsuuchi_Maddr_3, 1) +
                    "," +
                    "\r\nMojiCode1 = " + sql_atai(Properties.Settings.Default.MojiCode1, 1) +
                    "," +
                    "\r\nMojiCode2 = " + sql_atai(Properties.Settings.Default.MojiCode2, 1) +
                    "," +
                    "\r\nMojiCode3 = " + sql_atai(Properties.Settings.Default.MojiCode3, 1) +
                    "," +
                    "\r\nMail_Title = " + sql_atai(Properties.Settings.Default.Mail_Title, 1) +
                    "," +
                    "\r\nOshirase = " + sql_atai(Properties.Settings.Default.Oshirase, 1) +
                    "," +
                    "\r\nchk_mail_tsuuchi_houhou = " + sql_atai(Properties.Settings.Default.chk_mail_tsuuchi_houhou, 1) +
                    "," +
                    "\r\nchk_web_1 = " + sql_atai(Properties.Settings.Default.chk_web_1, 1) +
                    "," +
                    "\r\nchk_web_2 = " + sql_atai(Properties.Settings.Default.chk_web_2, 1) +
                    "," +
                    "\r\nchk_web_3 = " + sql_atai(Properties.Settings.Default.chk_web_3, 1) +
                    "," +
                    "\r\nchk_web_4 = " + sql_atai(Properties.Settings.Default.chk_web_4, 1) +
                    "," +
                    "\r\nchk_web_5 = " + sql_atai(Properties.Settings.Default.chk_web_5, 1) +
                    "," +
                    "\r\nsite_1 = " + sql_atai(Properties.Settings.Default.site_1, 1) +
                    "," +
                    "\r\nsite_2 = " + sql_atai(Properties.Settings.Default.site_2, 1) +
                    "," +
                    "\r\nsite_3 = " + sql_atai(Properties.Settings.Default.site_3, 1) +
                    "," +
                    "\r\nsite_4 = " + sql_atai(Properties.Settings.Default.site_4, 1) +
                    "," +
                    "\r\nsite_5 = " + sql_atai(Properties.Settings.Default.site_5, 1) +
                    "," +
                    "\r\nurl_str_1 = " + sql_atai(Properties.Settings.Default.url_str_1, 1) +
                    "," +
                    "\r\nurl_str_2 = " + sql_atai(Properties.Settings.Default.url_str_2, 1) +
                    "," +
                    "\r\nurl_str_3 = " + sql_atai(Properties.Settings.Default.url_str_3, 1) +
                    "," +
                    "\r\nurl_str_4 = " + sql_atai(Properties.Settings.Default.url_str_4, 1) +
                    "," +
                    "\r\nurl_str_5 = " + sql_atai(Properties.Settings.Default.url_str_5, 1) +
                    "," +
                    "\r\nchk_prog1 = " + sql_atai(Properties.Settings.Default.chk_prog1, 1) +
                    "," +
                    "\r\nchk_prog2 = " + sql_atai(Properties.Settings.Default.chk_prog2, 1) +
                    "," +
                    "\r\nchk_prog3 = " + sql_atai(Properties.Settings.Default.chk_prog3, 1) +
                    "," +
                    "\r\nchk_prog4 = " + sql_atai(Properties.Settings.Default.chk_prog4, 1) +
                    "," +
                    "\r\nchk_prog5 = " + sql_atai(Properties.Settings.Default.chk_prog5, 1) +
                    "," +
                    "\r\ncmb_prog_jikyoku1 = " + sql_atai(Properties.Settings.Default.cmb_prog_jikyoku1, 1) +
                    "," +
                    "\r\ncmb_prog_jikyoku2 = " + sql_atai(Properties.Settings.Default.cmb_prog_jikyoku2, 1) +
                    "," +
                    "\r\ncmb_prog_jikyoku3 = " + sql_atai(Properties.Settings.Default.cmb_prog_jikyoku3, 1) +
                    "," +
                    "\r\ncmb_prog_jikyoku4 = " + sql_atai(Properties.Settings.Default.cmb_prog_jikyoku4, 1) +
                    "," +
                    "\r\ncmb_prog_jikyoku5 = " + sql_atai(Properties.Settings.Default.cmb_prog_jikyoku5, 1) +
                    "," +
                    "\r\ntxt_prog_path1 = " + sql_atai(Properties.Settings.Default.txt_prog_path1, 1) +
                    "," +
                    "\r\ntxt_prog_path2 = " + sql_atai(Properties.Settings.Default.txt_prog_path2, 1) +
                    "," +
                    "\r\ntxt_prog_path3 = " + sql_atai(Properties.Settings.Default.txt_prog_path3, 1) +
                    "," +
                    "\r\ntxt_prog_path4 = " + sql_atai(Properties.Settings.Default.txt_prog_path4, 1) +
                    "," +
                    "\r\ntxt_prog_path5 = " + sql_atai(Properties.Settings.Default.txt_prog_path5, 1) +
                    "," +
                    "\r\nchk_brow1 = " + sql_atai(Properties.Settings.Default.chk_brow1, 1) +
                    "," +
                    "\r\nchk_brow2 = " + sql_atai(Properties.Settings.Default.chk_brow2, 1) +
                    "," +
                    "\r\nchk_brow3 = " + sql_atai(Properties.Settings.Default.chk_brow3, 1) +
                    "," +
                    "\r\nchk_brow4 = " + sql_atai(Properties.Settings.Default.chk_brow4, 1) +
                    "," +
                    "\r\nchk_brow5 = " + sql_atai(Properties.Settings.Default.chk_brow5, 1) +
                    "," +
                    "\r\ncmb_brow_jikyoku1 = " + sql_atai(Properties.Settings.Default.cmb_brow_jikyoku1, 1) +
                    "," +
                    "\r\ncmb_brow_jikyoku2 = " + sql_atai(Properties.Settings.Default.cmb_brow_jikyoku2, 1) +
                    "," +
                    "\r\ncmb_brow_jikyoku3 = " + sql_atai(Properties.Settings.Default.cmb_brow_jikyoku3, 1) +
                    "," +
                    "\r\ncmb_brow_jikyoku4 = " + sql_atai(Properties.Settings.Default.cmb_brow_jikyoku4, 1) +
                    "," +
                    "\r\ncmb_brow_jikyoku5 = " + sql_atai(Properties.Settings.Default.cmb_brow_jikyoku5, 1) +
                    "," +
                    "\r\ntxt_brow_url1 = " + sql_atai(Properties.Settings.Default.txt_brow_url1, 1) +
                    "," +
                    "\r\ntxt_brow_url2 = " + sql_atai(Properties.Settings.Default.txt_brow_url2, 1) +
                    "," +
                    "\r\ntxt_brow_url3 = " + sql_atai(Properties.Settings.Default.txt_brow_url3, 1) +
                    "," +
                    "\r\ntxt_brow_url4 = " + sql_atai(Properties.Settings.Default.txt_brow_url4, 1) +
                    "," +
                    "\r\ntxt_brow_url5 = " + sql_atai(Properties.Settings.Default.txt_brow_url5, 1) +
                    "\r\nWHERE id = '01'\r\n";
                // ExecuteNonQuery returns the affected row count, which is not checked, so zero
                // matched rows is not treated as an error.
                myCommand.ExecuteNonQuery();
                // The commit comes only after the statement has run without an exception, so a
                // half-built or rejected UPDATE never reaches the database.
                myTransaction.Commit();

                retflg = true;
            }
            catch (Exception ex)
            {
                // The rollback comes before the message box, so the transaction is already ended
                // while the user reads the error.
                myTransaction.Rollback();
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                retflg = false;
            }
            finally
            {
                // The finally block closes the connection on both the success path and the failure
                // path.
                myConnection.Close();
            }

            return retflg;
        }
        #endregion

        #region おんせー・おと
        /// <summary>
        /// Choosing rbtn_onsei makes only pan_onsei editable. The next two handlers give pan_oto
        /// alone for rbtn_oto, and neither panel for rbtn_none.
        /// </summary>
        private void rbtn_onsei_CheckedChanged(object sender, EventArgs e)
        {
            pan_onsei.Enabled = true;
            pan_oto.Enabled = false;
        }

        private void rbtn_oto_CheckedChanged(object sender, EventArgs e)
        {
            pan_onsei.Enabled = false;
            pan_oto.Enabled = true;
        }

        private void rbtn_none_CheckedChanged(object sender, EventArgs e)
        {
            pan_onsei.Enabled = false;
            pan_oto.Enabled = false;
        }
        #endregion

        /// <summary>
        /// Opens a modal picker limited to .wav files. Only an OK result replaces
        /// txt_wav_fname.Text, so Cancel keeps the current path. Errors are shown in a message box
        /// rather than thrown.
        /// </summary>
        private void btn_wav_select_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.FileName = "";
                dialog.Filter = "WAVファイル(*.wav)|*.wav";
                dialog.Title = "音声ファイルを指定してください。";
                dialog.CheckPathExists = true; //存在しないパスが指定されたとき警告を表示
                dialog.RestoreDirectory = true; //ダイアログボックスを閉じる前に現在のディレクトリを復元
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    //OKボタンがクリックされたとき　ファイル名を表示する 
                    txt_wav_fname.Text = dialog.FileName;
                }
                // The dialog is created per click, so it is disposed here after use.
                dialog.Dispose();
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #region SQL用・値セット・共通メソッド
        /// <summary>
        /// Turns one value into an SQL literal for the string-built UPDATE above. Null, empty and
        /// whitespace-only values always return unquoted null, whatever the mode. Mode 1, mode 3
        /// and any unlisted mode return quoted text with each ' doubled. Mode 2 returns the raw
        /// text unquoted when it parses as a double, otherwise null. Mode 4 parses a date and
        /// returns it quoted in short date form. Examples: ("3", 2) gives 3, ("abc", 2) gives null,
        /// ("it's", 1) gives 'it''s', and ("  ", 1) gives null.
        /// </summary>
        private string sql_atai(object atai, int mode)
        {
            string retSTR = "";
            // TrimEnd(null) strips trailing white space, so "   " has length 0 after trimming and
            // is treated like empty.
            if (atai == null || String.IsNullOrEmpty(atai.ToString()) || (atai.ToString().TrimEnd(null)).Length == 0)
            {
                return "null";
            }

            switch (mode)
            {
                case 1:
                    retSTR = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
                case 2:
                    // NumberStyles.Float with the invariant culture accepts signs, a decimal point
                    // and exponents, but not thousands separators. So "1.5" and "1e3" pass
                    // unchanged, while "1,5" becomes null.
                    double num;
                    if (double.TryParse(atai.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out num))
                    {
                        // The original text is returned, not the parsed double, so the literal in
                        // the SQL is exactly what the setting held.
                        retSTR = atai.ToString();
                    }
                    else
                    {
                        retSTR = "null";
                    }
                    break;
                case 3:
                    retSTR = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
                case 4:
                    // DateTime.Parse uses the current culture and throws on text it cannot read;
                    // nothing in this method catches that. The output also uses the current
                    // culture's short date format.
                    DateTime retSTRDate = DateTime.Parse(atai.ToString());
                    retSTR = "'" + retSTRDate.ToShortDateString() + "'";
                    break;
                default:
                    retSTR = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
            }
            return retSTR;
        }

        #endregion

        /// <summary>
        /// When the form is first shown, focus goes to the server address box, the 接続設定 page is
        /// displayed through select_gamen, and the matching entry is selected in lst_selector so
        /// the list and the page agree.
        /// </summary>
        private void Settei_Shown(object sender, EventArgs e)
        {
            txt_cti_svr_addr.Focus();

            select_gamen("接続設定");

            lst_selector.SelectedItem = "接続設定";

        }

        /// <summary>
        /// Index 0 is the POP3 account type. The separate IMAP account name fields are shown only
        /// for the other account type (IMAP4).
        /// </summary>
        private void Cmb_AccountKbn_SelectedIndexChanged(object sender, EventArgs e)
        {
            //アカウントの区分が0:POP3の場合
            if (Cmb_AccountKbn.SelectedIndex == 0)
            {
                txt_imap_account.Visible = false;
                lbl_imap_tyuuigaki.Visible = false;
                lbl_imap_account.Visible = false;
            }
            else
            {
                // Any index other than 0, including -1 when nothing is selected, reaches this
                // branch and shows the IMAP account name field, its label and its note.
                txt_imap_account.Visible = true;
                lbl_imap_tyuuigaki.Visible = true;
                lbl_imap_account.Visible = true;
            }
        }

        /// <summary>
        /// Starts the owner's socket through StartSock. If Owner is not a CTI_Client the cast
        /// throws InvalidCastException, and if there is no owner the call throws
        /// NullReferenceException.
        /// </summary>
        private void btn_start_Click(object sender, EventArgs e)
        {
            //CTIClientを動作可能にする
            //（TCPソケットを開始する）
            ((CTI_Client)Owner).StartSock();
        }

        /// <summary>
        /// Passes this button's sender and event arguments on to the owner's own stop button
        /// handler, so stopping behaves as it does from the main window.
        /// </summary>
        private void btn_stop_Click(object sender, EventArgs e)
        {
            ((CTI_Client)Owner).butStop_Click(sender, e);
        }

        /// <summary>
        /// Opens the data log form modally, with this form as its owner.
        /// </summary>
        private void btn_data_log_Click(object sender, EventArgs e)
        {
            Log_Data f = new Log_Data();
            f.ShowDialog(this);
        }

        /// <summary>
        /// Opens the system log form modally, with this form as its owner.
        /// </summary>
        private void btn_system_log_Click(object sender, EventArgs e)
        {
            Log_Sysytem f = new Log_Sysytem();
            f.ShowDialog(this);
        }

        /// <summary>
        /// On each tick, the status box follows only the Enabled state of the owner's butStart.
        /// When it is enabled, the box shows "オフライン" on light gray; when it is not, the box shows
        /// "オンライン" on cyan.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (((CTI_Client)Owner).butStart.Enabled == true)
            {
                this.txt_kadou_jyoutai.Text = "オフライン";
                this.txt_kadou_jyoutai.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                this.txt_kadou_jyoutai.Text = "オンライン";
                this.txt_kadou_jyoutai.BackColor = System.Drawing.Color.Cyan;
            }
        }

        /// <summary>
        /// Stopping timer1 here ends the status polling of Owner once the form begins closing.
        /// </summary>
        private void Settei_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();

        }

        #region プログラムそうさ
        /// <summary>
        /// Each of the five program buttons fills its own path box from assign_program. Because
        /// Cancel returns "", cancelling the picker clears that box rather than keeping the old
        /// path.
        /// </summary>
        private void btn_prog1_Click(object sender, EventArgs e)
        {
            txt_prog_path1.Text = assign_program();
        }

        private void btn_prog2_Click(object sender, EventArgs e)
        {
            txt_prog_path2.Text = assign_program();
        }

        private void btn_prog3_Click(object sender, EventArgs e)
        {
            txt_prog_path3.Text = assign_program();
        }

        private void btn_prog4_Click(object sender, EventArgs e)
        {
            txt_prog_path4.Text = assign_program();
        }

        private void btn_prog5_Click(object sender, EventArgs e)
        {
            txt_prog_path5.Text = assign_program();
        }

        /// <summary>
        /// Reuses the form's openFileDialog1 component, resetting its file name, filter and title
        /// on every call. Returns the chosen .exe path on OK, and "" on Cancel or after an error
        /// has been shown in a message box.
        /// </summary>
        private string assign_program()
        {
            string retSTR = "";
            try
            {
                openFileDialog1.FileName = "";
                openFileDialog1.Filter = "実行ファイル(*.exe)|*.exe";
                openFileDialog1.Title = "起動するプログラム（アプリケーション）を指定してください。";
                openFileDialog1.CheckPathExists = true; //存在しないパスが指定されたとき警告を表示
                openFileDialog1.RestoreDirectory = true; //ダイアログボックスを閉じる前に現在のディレクトリを復元
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    //OKボタンがクリックされたとき ファイル名を表示する 
                    retSTR = openFileDialog1.FileName;
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retSTR;
        }

        #endregion

        /// <summary>
        /// The txt_foreColor box acts as the color swatch: the dialog starts from its current
        /// BackColor, and the chosen color is stored back into that BackColor. The same sixteen
        /// values fill the dialog's custom color slots in both pickers.
        /// </summary>
        private void btn_foreColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = txt_foreColor.BackColor;
            dlg.AllowFullOpen = true;
            dlg.SolidColorOnly = false;
            dlg.CustomColors = new int[] {
                51,
                102,
                153,
                204,
                13056,
                13107,
                13158,
                13209,
                13260,
                26112,
                26163,
                26214,
                26265,
                26316,
                39168,
                39219};
            // Only an OK result changes the swatch; Cancel keeps the previous color.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txt_foreColor.BackColor = dlg.Color;
            }
        }

        /// <summary>
        /// Mirrors btn_foreColor_Click, but for the txt_backColor swatch.
        /// </summary>
        private void btn_backColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = txt_backColor.BackColor;
            dlg.AllowFullOpen = true;
            dlg.SolidColorOnly = false;
            dlg.CustomColors = new int[] {
                51,
                102,
                153,
                204,
                13056,
                13107,
                13158,
                13209,
                13260,
                26112,
                26163,
                26214,
                26265,
                26316,
                39168,
                39219};
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txt_backColor.BackColor = dlg.Color;
            }
        }

        /// <summary>
        /// Opens a modal preview whose opacity is the trb_toumeido value divided by 10. For
        /// example, 7 gives 0.7. The (double) cast avoids integer division, which would turn 7 / 10
        /// into 0 and make the preview fully transparent.
        /// </summary>
        private void btn_sampleColor_Click(object sender, EventArgs e)
        {
            PopMini_Sample f = new PopMini_Sample();
            f.Opacity = trb_toumeido.Value / (double)10;
            f.ShowDialog(this);
        }

        /// <summary>
        /// Only the exact text "同期しない" disables the five sync checkboxes; any other text enables
        /// them. Their Checked values are left as they are while disabled.
        /// </summary>
        private void cmb_douki_settei_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_douki_settei.Text == "同期しない")
            {
                chk_popup.Enabled = false;
                chk_tyakushin.Enabled = false;
                chk_mail_account.Enabled = false;
                chk_tyakushin_mail.Enabled = false;
                chk_telno_kensaku.Enabled = false;
            }
            else
            {
                chk_popup.Enabled = true;
                chk_tyakushin.Enabled = true;
                chk_mail_account.Enabled = true;
                chk_tyakushin_mail.Enabled = true;
                chk_telno_kensaku.Enabled = true;
            }
        }

        /// <summary>
        /// Acts only when rbtn_kitei is checked. It enables the mail title box and its labels and
        /// disables btn_customize. rbtn_customize_Click below sets the opposite state.
        /// </summary>
        private void rbtn_kitei_Click(object sender, EventArgs e)
        {
            if (rbtn_kitei.Checked)
            {
                lbl_mail_title.Enabled = true;
                lbl_tyakushin_1.Enabled = true;
                lbl_tyakushin_2.Enabled = false;
                txt_mail_title.Enabled = true;
                btn_customize.Enabled = false;
            }

        }

        /// <summary>
        /// Acts only when rbtn_customize is checked. It disables the mail title controls and
        /// enables btn_customize and lbl_tyakushin_2.
        /// </summary>
        private void rbtn_customize_Click(object sender, EventArgs e)
        {
            if (rbtn_customize.Checked)
            {
                lbl_mail_title.Enabled = false;
                lbl_tyakushin_1.Enabled = false;
                lbl_tyakushin_2.Enabled = true;
                txt_mail_title.Enabled = false;
                btn_customize.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the message customize dialog modally, with this form as its owner.
        /// </summary>
        private void btn_customize_Click(object sender, EventArgs e)
        {
            message_customize f = new message_customize();
            f.ShowDialog(this);
        }

        /// <summary>
        /// Owner-draw handler for lst_selector. It paints the background, draws the item text
        /// vertically centered in its bounds using the item's ForeColor, then draws the focus
        /// rectangle. When Index is -1 only the background and focus rectangle are drawn.
        /// </summary>
        private void lst_selector_DrawItem(object sender, DrawItemEventArgs e)
        {

            e.DrawBackground();

            if (e.Index > -1)
            {
                // 個別の項目を描画する。
                Brush brush = new SolidBrush(e.ForeColor);
                string txt_item = ((ListBox)sender).Items[e.Index].ToString();
                StringFormat sft = new StringFormat();
                sft.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(txt_item, e.Font, brush, e.Bounds, sft);
                // The brush and the StringFormat are created on every draw, so both are disposed
                // here.
                brush.Dispose();
                sft.Dispose();
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Passes the selected entry's text to select_gamen as the page name, so list entries must
        /// match the page names that select_gamen accepts. An item must be selected when this runs.
        /// </summary>
        private void lst_selector_SelectedIndexChanged(object sender, EventArgs e)
        {
            select_gamen(this.lst_selector.SelectedItem.ToString());
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which stops timer1.
            this.Close();
        }

        private void btn_toast_customize_Click(object sender, EventArgs e)
        {
            message_customize_toast f = new message_customize_toast();
            f.ShowDialog(this);
        }

        /// <summary>
        /// panel1 is editable only while rbtn_toast is checked.
        /// </summary>
        private void rbtn_toast_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtn_toast.Checked)
            {
                panel1.Enabled = true;
            }
            else
            {
                panel1.Enabled = false;
            }
        }

        /// <summary>
        /// rbtn_toast_kitei and rbtn_toast_customize set the toast title box and
        /// btn_toast_customize to opposite states, so either handler firing alone leaves the
        /// controls consistent.
        /// </summary>
        private void rbtn_toast_kitei_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtn_toast_kitei.Checked)
            {
                this.txt_toast_title.Enabled = true;
                this.btn_toast_customize.Enabled = false;
            }
            else
            {
                this.txt_toast_title.Enabled = false;
                this.btn_toast_customize.Enabled = true;
            }
        }

        private void rbtn_toast_customize_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtn_toast_customize.Checked)
            {
                this.txt_toast_title.Enabled = false;
                this.btn_toast_customize.Enabled = true;
            }
            else
            {
                this.txt_toast_title.Enabled = true;
                this.btn_toast_customize.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the trace log form modally, with this form as its owner.
        /// </summary>
        private void btn_trace_log_Click(object sender, EventArgs e)
        {
            Log_Trace f = new Log_Trace();
            f.ShowDialog(this);
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while backgroundWorker1 is still busy,
        /// which is the case until the conversion form from the previous click has been closed.
        /// </summary>
        private void btn_tyakureki_convert_Click(object sender, EventArgs e)
        {
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// DoWork runs on a thread-pool thread. Invoke moves the form creation and ShowDialog onto
        /// the UI thread and blocks the worker until the dialog returns, so the worker stays busy
        /// for as long as the dialog is open.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // 変換画面はこの画面を親にするので、UIスレッドで表示する
            this.Invoke((MethodInvoker)(() =>
            {
                CTI_Client_Upgrade_DB_UpdateForm updForm = new CTI_Client_Upgrade_DB_UpdateForm();
                updForm.ShowDialog(this);
                updForm.Close();
                // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
                // disposed explicitly here.
                updForm.Dispose();
                updForm = null;
            }));
        }

        /// <summary>
        /// Disposes the designer's components container only when disposing is true, then lets the
        /// Form base release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace Hikari_Denwa_CTI_Client
{
    partial class Settei
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lst_selector = new System.Windows.Forms.ListBox();
            this.pan_setsuzoku = new System.Windows.Forms.Panel();
            this.pan_popup = new System.Windows.Forms.Panel();
            this.pan_mail_account = new System.Windows.Forms.Panel();
            this.pan_tyakushin_tsuchi = new System.Windows.Forms.Panel();
            this.pan_mail_fax_tsuuchi = new System.Windows.Forms.Panel();
            this.pan_tel_kensaku = new System.Windows.Forms.Panel();
            this.pan_program = new System.Windows.Forms.Panel();
            this.pan_browser = new System.Windows.Forms.Panel();
            this.pan_mainte = new System.Windows.Forms.Panel();
            this.lbl_setsuzoku_1 = new System.Windows.Forms.Label();
            this.txt_cti_svr_addr = new System.Windows.Forms.TextBox();
            this.lbl_setsuzoku_2 = new System.Windows.Forms.Label();
            this.txt_listen_port = new System.Windows.Forms.TextBox();
            this.lbl_setsuzoku_3 = new System.Windows.Forms.Label();
            this.txt_smart_connect_port = new System.Windows.Forms.TextBox();
            this.chk_auto_douki = new System.Windows.Forms.CheckBox();
            this.lbl_setsuzoku_4 = new System.Windows.Forms.Label();
            this.cmb_douki_kokyaku = new System.Windows.Forms.ComboBox();
            this.lbl_setsuzoku_5 = new System.Windows.Forms.Label();
            this.cmb_douki_tyakushin = new System.Windows.Forms.ComboBox();
            this.lbl_setsuzoku_6 = new System.Windows.Forms.Label();
            this.cmb_douki_settei = new System.Windows.Forms.ComboBox();
            this.chk_popup = new System.Windows.Forms.CheckBox();
            this.chk_tyakushin = new System.Windows.Forms.CheckBox();
            this.chk_telno_kensaku = new System.Windows.Forms.CheckBox();
            this.chk_mail_account = new System.Windows.Forms.CheckBox();
            this.chk_tyakushin_mail = new System.Windows.Forms.CheckBox();
            this.rbtn_popup_normal = new System.Windows.Forms.RadioButton();
            this.rbtn_popup_mini = new System.Windows.Forms.RadioButton();
            this.lbl_popup_1 = new System.Windows.Forms.Label();
            this.cmb_disp_posi_normal = new System.Windows.Forms.ComboBox();
            this.lbl_popup_2 = new System.Windows.Forms.Label();
            this.cmb_disp_poji_mini = new System.Windows.Forms.ComboBox();
            this.lbl_popup_3 = new System.Windows.Forms.Label();
            this.txt_foreColor = new System.Windows.Forms.TextBox();
            this.btn_foreColor = new System.Windows.Forms.Button();
            this.lbl_popup_4 = new System.Windows.Forms.Label();
            this.txt_backColor = new System.Windows.Forms.TextBox();
            this.btn_backColor = new System.Windows.Forms.Button();
            this.lbl_popup_5 = new System.Windows.Forms.Label();
            this.trb_toumeido = new System.Windows.Forms.TrackBar();
            this.btn_sampleColor = new System.Windows.Forms.Button();
            this.lbl_popup_6 = new System.Windows.Forms.Label();
            this.txt_disp_timer = new System.Windows.Forms.TextBox();
            this.chk_no_disp_on_fax = new System.Windows.Forms.CheckBox();
            this.lbl_mail_account_1 = new System.Windows.Forms.Label();
            this.txt_USER_NM = new System.Windows.Forms.TextBox();
            this.lbl_mail_account_2 = new System.Windows.Forms.Label();
            this.txt_Mail = new System.Windows.Forms.TextBox();
            this.lbl_mail_account_3 = new System.Windows.Forms.Label();
            this.Cmb_AccountKbn = new System.Windows.Forms.ComboBox();
            this.lbl_mail_account_4 = new System.Windows.Forms.Label();
            this.txt_RecvSvr_Addr = new System.Windows.Forms.TextBox();
            this.txt_RecvSvr_Port = new System.Windows.Forms.TextBox();
            this.chk_RecvSvr_SSL = new System.Windows.Forms.CheckBox();
            this.lbl_mail_account_5 = new System.Windows.Forms.Label();
            this.txt_SendSvr_Addr = new System.Windows.Forms.TextBox();
            this.txt_SendSvr_Port = new System.Windows.Forms.TextBox();
            this.chk_SendSvr_SSL = new System.Windows.Forms.CheckBox();
            this.lbl_mail_account_6 = new System.Windows.Forms.Label();
            this.cmb_SMTP_Auth_Houshiki = new System.Windows.Forms.ComboBox();
            this.chk_SMTP_Auth = new System.Windows.Forms.CheckBox();
            this.lbl_mail_account_7 = new System.Windows.Forms.Label();
            this.txt_AccountNM = new System.Windows.Forms.TextBox();
            this.lbl_mail_account_8 = new System.Windows.Forms.Label();
            this.txt_MPasswd = new System.Windows.Forms.TextBox();
            this.lbl_imap_account = new System.Windows.Forms.Label();
            this.txt_imap_account = new System.Windows.Forms.TextBox();
            this.lbl_imap_tyuuigaki = new System.Windows.Forms.Label();
            this.lbl_mail_account_9 = new System.Windows.Forms.Label();
            this.txt_Recv_Poring = new System.Windows.Forms.TextBox();
            this.chk_Recv_Poring_Flag = new System.Windows.Forms.CheckBox();
            this.rbtn_onsei = new System.Windows.Forms.RadioButton();
            this.rbtn_oto = new System.Windows.Forms.RadioButton();
            this.rbtn_none = new System.Windows.Forms.RadioButton();
            this.pan_onsei = new System.Windows.Forms.Panel();
            this.pan_oto = new System.Windows.Forms.Panel();
            this.lbl_onsei_1 = new System.Windows.Forms.Label();
            this.txt_tou_mess = new System.Windows.Forms.TextBox();
            this.lbl_onsei_2 = new System.Windows.Forms.Label();
            this.txt_mitou_mess1 = new System.Windows.Forms.TextBox();
            this.lbl_onsei_3 = new System.Windows.Forms.Label();
            this.txt_mitou_mess2 = new System.Windows.Forms.TextBox();
            this.lbl_onsei_4 = new System.Windows.Forms.Label();
            this.txt_tou_saisei_kaisu = new System.Windows.Forms.TextBox();
            this.txt_mitou_saisei_kaisu = new System.Windows.Forms.TextBox();
            this.lbl_oto_1 = new System.Windows.Forms.Label();
            this.txt_wav_fname = new System.Windows.Forms.TextBox();
            this.btn_wav_select = new System.Windows.Forms.Button();
            this.rbtn_toast = new System.Windows.Forms.RadioButton();
            this.rbtn_toast_off = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbtn_toast_kitei = new System.Windows.Forms.RadioButton();
            this.txt_toast_title = new System.Windows.Forms.TextBox();
            this.rbtn_toast_customize = new System.Windows.Forms.RadioButton();
            this.btn_toast_customize = new System.Windows.Forms.Button();
            this.chk_Tsuuchi1 = new System.Windows.Forms.CheckBox();
            this.txt_Tsuuchi_Maddr_1 = new System.Windows.Forms.TextBox();
            this.cmb_MojiCode1 = new System.Windows.Forms.ComboBox();
            this.chk_Tsuuchi2 = new System.Windows.Forms.CheckBox();
            this.txt_Tsuuchi_Maddr_2 = new System.Windows.Forms.TextBox();
            this.cmb_MojiCode2 = new System.Windows.Forms.ComboBox();
            this.chk_Tsuuchi3 = new System.Windows.Forms.CheckBox();
            this.txt_Tsuuchi_Maddr_3 = new System.Windows.Forms.TextBox();
            this.cmb_MojiCode3 = new System.Windows.Forms.ComboBox();
            this.rbtn_kitei = new System.Windows.Forms.RadioButton();
            this.lbl_mail_title = new System.Windows.Forms.Label();
            this.txt_mail_title = new System.Windows.Forms.TextBox();
            this.lbl_tyakushin_1 = new System.Windows.Forms.Label();
            this.txt_Oshirase = new System.Windows.Forms.TextBox();
            this.rbtn_customize = new System.Windows.Forms.RadioButton();
            this.lbl_tyakushin_2 = new System.Windows.Forms.Label();
            this.btn_customize = new System.Windows.Forms.Button();
            this.chk_web_1 = new System.Windows.Forms.CheckBox();
            this.txt_site_1 = new System.Windows.Forms.TextBox();
            this.txt_url_str_1 = new System.Windows.Forms.TextBox();
            this.chk_web_2 = new System.Windows.Forms.CheckBox();
            this.txt_site_2 = new System.Windows.Forms.TextBox();
            this.txt_url_str_2 = new System.Windows.Forms.TextBox();
            this.chk_web_3 = new System.Windows.Forms.CheckBox();
            this.txt_site_3 = new System.Windows.Forms.TextBox();
            this.txt_url_str_3 = new System.Windows.Forms.TextBox();
            this.chk_web_4 = new System.Windows.Forms.CheckBox();
            this.txt_site_4 = new System.Windows.Forms.TextBox();
            this.txt_url_str_4 = new System.Windows.Forms.TextBox();
            this.chk_web_5 = new System.Windows.Forms.CheckBox();
            this.txt_site_5 = new System.Windows.Forms.TextBox();
            this.txt_url_str_5 = new System.Windows.Forms.TextBox();
            this.chk_prog1 = new System.Windows.Forms.CheckBox();
            this.cmb_prog_jikyoku1 = new System.Windows.Forms.ComboBox();
            this.txt_prog_path1 = new System.Windows.Forms.TextBox();
            this.btn_prog1 = new System.Windows.Forms.Button();
            this.chk_prog2 = new System.Windows.Forms.CheckBox();
            this.cmb_prog_jikyoku2 = new System.Windows.Forms.ComboBox();
            this.txt_prog_path2 = new System.Windows.Forms.TextBox();
            this.btn_prog2 = new System.Windows.Forms.Button();
            this.chk_prog3 = new System.Windows.Forms.CheckBox();
            this.cmb_prog_jikyoku3 = new System.Windows.Forms.ComboBox();
            this.txt_prog_path3 = new System.Windows.Forms.TextBox();
            this.btn_prog3 = new System.Windows.Forms.Button();
            this.chk_prog4 = new System.Windows.Forms.CheckBox();
            this.cmb_prog_jikyoku4 = new System.Windows.Forms.ComboBox();
            this.txt_prog_path4 = new System.Windows.Forms.TextBox();
            this.btn_prog4 = new System.Windows.Forms.Button();
            this.chk_prog5 = new System.Windows.Forms.CheckBox();
            this.cmb_prog_jikyoku5 = new System.Windows.Forms.ComboBox();
            this.txt_prog_path5 = new System.Windows.Forms.TextBox();
            this.btn_prog5 = new System.Windows.Forms.Button();
            this.chk_brow1 = new System.Windows.Forms.CheckBox();
            this.cmb_brow_jikyoku1 = new System.Windows.Forms.ComboBox();
            this.txt_brow_url1 = new System.Windows.Forms.TextBox();
            this.chk_brow2 = new System.Windows.Forms.CheckBox();
            this.cmb_brow_jikyoku2 = new System.Windows.Forms.ComboBox();
            this.txt_brow_url2 = new System.Windows.Forms.TextBox();
            this.chk_brow3 = new System.Windows.Forms.CheckBox();
            this.cmb_brow_jikyoku3 = new System.Windows.Forms.ComboBox();
            this.txt_brow_url3 = new System.Windows.Forms.TextBox();
            this.chk_brow4 = new System.Windows.Forms.CheckBox();
            this.cmb_brow_jikyoku4 = new System.Windows.Forms.ComboBox();
            this.txt_brow_url4 = new System.Windows.Forms.TextBox();
            this.chk_brow5 = new System.Windows.Forms.CheckBox();
            this.cmb_brow_jikyoku5 = new System.Windows.Forms.ComboBox();
            this.txt_brow_url5 = new System.Windows.Forms.TextBox();
            this.lbl_mainte_1 = new System.Windows.Forms.Label();
            this.txt_kadou_jyoutai = new System.Windows.Forms.TextBox();
            this.btn_start = new System.Windows.Forms.Button();
            this.btn_stop = new System.Windows.Forms.Button();
            this.btn_data_log = new System.Windows.Forms.Button();
            this.btn_system_log = new System.Windows.Forms.Button();
            this.btn_trace_log = new System.Windows.Forms.Button();
            this.btn_tyakureki_convert = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lst_selector
            // 
            this.lst_selector.Location = new System.Drawing.Point(12, 12);
            this.lst_selector.Name = "lst_selector";
            this.lst_selector.Size = new System.Drawing.Size(170, 400);
            this.lst_selector.Items.AddRange(new object[] { "接続設定", "ポップアップ表示方法", "メールアカウント設定", "着信時の通知方法", "着信時メール通知", "電話番号検索サイト", "着信時プログラム起動", "着信時ブラウザ起動", "メンテナンス" });
            this.lst_selector.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lst_selector.ItemHeight = 24;
            this.lst_selector.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lst_selector_DrawItem);
            this.lst_selector.SelectedIndexChanged += new System.EventHandler(this.lst_selector_SelectedIndexChanged);
            // 
            // pan_setsuzoku
            // 
            this.pan_setsuzoku.Controls.Add(this.lbl_setsuzoku_1);
            this.pan_setsuzoku.Controls.Add(this.txt_cti_svr_addr);
            this.pan_setsuzoku.Controls.Add(this.lbl_setsuzoku_2);
            this.pan_setsuzoku.Controls.Add(this.txt_listen_port);
            this.pan_setsuzoku.Controls.Add(this.lbl_setsuzoku_3);
            this.pan_setsuzoku.Controls.Add(this.txt_smart_connect_port);
            this.pan_setsuzoku.Controls.Add(this.chk_auto_douki);
            this.pan_setsuzoku.Controls.Add(this.lbl_setsuzoku_4);
            this.pan_setsuzoku.Controls.Add(this.cmb_douki_kokyaku);
            this.pan_setsuzoku.Controls.Add(this.lbl_setsuzoku_5);
            this.pan_setsuzoku.Controls.Add(this.cmb_douki_tyakushin);
            this.pan_setsuzoku.Controls.Add(this.lbl_setsuzoku_6);
            this.pan_setsuzoku.Controls.Add(this.cmb_douki_settei);
            this.pan_setsuzoku.Controls.Add(this.chk_popup);
            this.pan_setsuzoku.Controls.Add(this.chk_tyakushin);
            this.pan_setsuzoku.Controls.Add(this.chk_telno_kensaku);
            this.pan_setsuzoku.Controls.Add(this.chk_mail_account);
            this.pan_setsuzoku.Controls.Add(this.chk_tyakushin_mail);
            this.pan_setsuzoku.Location = new System.Drawing.Point(190, 12);
            this.pan_setsuzoku.Name = "pan_setsuzoku";
            this.pan_setsuzoku.Size = new System.Drawing.Size(440, 400);
            // 
            // pan_popup
            // 
            this.pan_popup.Controls.Add(this.rbtn_popup_normal);
            this.pan_popup.Controls.Add(this.rbtn_popup_mini);
            this.pan_popup.Controls.Add(this.lbl_popup_1);
            this.pan_popup.Controls.Add(this.cmb_disp_posi_normal);
            this.pan_popup.Controls.Add(this.lbl_popup_2);
            this.pan_popup.Controls.Add(this.cmb_disp_poji_mini);
            this.pan_popup.Controls.Add(this.lbl_popup_3);
            this.pan_popup.Controls.Add(this.txt_foreColor);
            this.pan_popup.Controls.Add(this.btn_foreColor);
            this.pan_popup.Controls.Add(this.lbl_popup_4);
            this.pan_popup.Controls.Add(this.txt_backColor);
            this.pan_popup.Controls.Add(this.btn_backColor);
            this.pan_popup.Controls.Add(this.lbl_popup_5);
            this.pan_popup.Controls.Add(this.trb_toumeido);
            this.pan_popup.Controls.Add(this.btn_sampleColor);
            this.pan_popup.Controls.Add(this.lbl_popup_6);
            this.pan_popup.Controls.Add(this.txt_disp_timer);
            this.pan_popup.Controls.Add(this.chk_no_disp_on_fax);
            this.pan_popup.Location = new System.Drawing.Point(190, 12);
            this.pan_popup.Name = "pan_popup";
            this.pan_popup.Size = new System.Drawing.Size(440, 400);
            this.pan_popup.Visible = false;
            // 
            // pan_mail_account
            // 
            this.pan_mail_account.Controls.Add(this.lbl_mail_account_1);
            this.pan_mail_account.Controls.Add(this.txt_USER_NM);
            this.pan_mail_account.Controls.Add(this.lbl_mail_account_2);
            this.pan_mail_account.Controls.Add(this.txt_Mail);
            this.pan_mail_account.Controls.Add(this.lbl_mail_account_3);
            this.pan_mail_account.Controls.Add(this.Cmb_AccountKbn);
            this.pan_mail_account.Controls.Add(this.lbl_mail_account_4);
            this.pan_mail_account.Controls.Add(this.txt_RecvSvr_Addr);
            this.pan_mail_account.Controls.Add(this.txt_RecvSvr_Port);
            this.pan_mail_account.Controls.Add(this.chk_RecvSvr_SSL);
            this.pan_mail_account.Controls.Add(this.lbl_mail_account_5);
            this.pan_mail_account.Controls.Add(this.txt_SendSvr_Addr);
            this.pan_mail_account.Controls.Add(this.txt_SendSvr_Port);
            this.pan_mail_account.Controls.Add(this.chk_SendSvr_SSL);
            this.pan_mail_account.Controls.Add(this.lbl_mail_account_6);
            this.pan_mail_account.Controls.Add(this.cmb_SMTP_Auth_Houshiki);
            this.pan_mail_account.Controls.Add(this.chk_SMTP_Auth);
            this.pan_mail_account.Controls.Add(this.lbl_mail_account_7);
            this.pan_mail_account.Controls.Add(this.txt_AccountNM);
            this.pan_mail_account.Controls.Add(this.lbl_mail_account_8);
            this.pan_mail_account.Controls.Add(this.txt_MPasswd);
            this.pan_mail_account.Controls.Add(this.lbl_imap_account);
            this.pan_mail_account.Controls.Add(this.txt_imap_account);
            this.pan_mail_account.Controls.Add(this.lbl_imap_tyuuigaki);
            this.pan_mail_account.Controls.Add(this.lbl_mail_account_9);
            this.pan_mail_account.Controls.Add(this.txt_Recv_Poring);
            this.pan_mail_account.Controls.Add(this.chk_Recv_Poring_Flag);
            this.pan_mail_account.Location = new System.Drawing.Point(190, 12);
            this.pan_mail_account.Name = "pan_mail_account";
            this.pan_mail_account.Size = new System.Drawing.Size(440, 400);
            this.pan_mail_account.Visible = false;
            // 
            // pan_tyakushin_tsuchi
            // 
            this.pan_tyakushin_tsuchi.Controls.Add(this.rbtn_onsei);
            this.pan_tyakushin_tsuchi.Controls.Add(this.rbtn_oto);
            this.pan_tyakushin_tsuchi.Controls.Add(this.rbtn_none);
            this.pan_tyakushin_tsuchi.Controls.Add(this.pan_onsei);
            this.pan_tyakushin_tsuchi.Controls.Add(this.pan_oto);
            this.pan_tyakushin_tsuchi.Controls.Add(this.rbtn_toast);
            this.pan_tyakushin_tsuchi.Controls.Add(this.rbtn_toast_off);
            this.pan_tyakushin_tsuchi.Controls.Add(this.panel1);
            this.pan_tyakushin_tsuchi.Location = new System.Drawing.Point(190, 12);
            this.pan_tyakushin_tsuchi.Name = "pan_tyakushin_tsuchi";
            this.pan_tyakushin_tsuchi.Size = new System.Drawing.Size(440, 400);
            this.pan_tyakushin_tsuchi.Visible = false;
            // 
            // pan_mail_fax_tsuuchi
            // 
            this.pan_mail_fax_tsuuchi.Controls.Add(this.chk_Tsuuchi1);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.txt_Tsuuchi_Maddr_1);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.cmb_MojiCode1);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.chk_Tsuuchi2);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.txt_Tsuuchi_Maddr_2);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.cmb_MojiCode2);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.chk_Tsuuchi3);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.txt_Tsuuchi_Maddr_3);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.cmb_MojiCode3);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.rbtn_kitei);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.lbl_mail_title);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.txt_mail_title);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.lbl_tyakushin_1);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.txt_Oshirase);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.rbtn_customize);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.lbl_tyakushin_2);
            this.pan_mail_fax_tsuuchi.Controls.Add(this.btn_customize);
            this.pan_mail_fax_tsuuchi.Location = new System.Drawing.Point(190, 12);
            this.pan_mail_fax_tsuuchi.Name = "pan_mail_fax_tsuuchi";
            this.pan_mail_fax_tsuuchi.Size = new System.Drawing.Size(440, 400);
            this.pan_mail_fax_tsuuchi.Visible = false;
            // 
            // pan_tel_kensaku
            // 
            this.pan_tel_kensaku.Controls.Add(this.chk_web_1);
            this.pan_tel_kensaku.Controls.Add(this.txt_site_1);
            this.pan_tel_kensaku.Controls.Add(this.txt_url_str_1);
            this.pan_tel_kensaku.Controls.Add(this.chk_web_2);
            this.pan_tel_kensaku.Controls.Add(this.txt_site_2);
            this.pan_tel_kensaku.Controls.Add(this.txt_url_str_2);
            this.pan_tel_kensaku.Controls.Add(this.chk_web_3);
            this.pan_tel_kensaku.Controls.Add(this.txt_site_3);
            this.pan_tel_kensaku.Controls.Add(this.txt_url_str_3);
            this.pan_tel_kensaku.Controls.Add(this.chk_web_4);
            this.pan_tel_kensaku.Controls.Add(this.txt_site_4);
            this.pan_tel_kensaku.Controls.Add(this.txt_url_str_4);
            this.pan_tel_kensaku.Controls.Add(this.chk_web_5);
            this.pan_tel_kensaku.Controls.Add(this.txt_site_5);
            this.pan_tel_kensaku.Controls.Add(this.txt_url_str_5);
            this.pan_tel_kensaku.Location = new System.Drawing.Point(190, 12);
            this.pan_tel_kensaku.Name = "pan_tel_kensaku";
            this.pan_tel_kensaku.Size = new System.Drawing.Size(440, 400);
            this.pan_tel_kensaku.Visible = false;
            // 
            // pan_program
            // 
            this.pan_program.Controls.Add(this.chk_prog1);
            this.pan_program.Controls.Add(this.cmb_prog_jikyoku1);
            this.pan_program.Controls.Add(this.txt_prog_path1);
            this.pan_program.Controls.Add(this.btn_prog1);
            this.pan_program.Controls.Add(this.chk_prog2);
            this.pan_program.Controls.Add(this.cmb_prog_jikyoku2);
            this.pan_program.Controls.Add(this.txt_prog_path2);
            this.pan_program.Controls.Add(this.btn_prog2);
            this.pan_program.Controls.Add(this.chk_prog3);
            this.pan_program.Controls.Add(this.cmb_prog_jikyoku3);
            this.pan_program.Controls.Add(this.txt_prog_path3);
            this.pan_program.Controls.Add(this.btn_prog3);
            this.pan_program.Controls.Add(this.chk_prog4);
            this.pan_program.Controls.Add(this.cmb_prog_jikyoku4);
            this.pan_program.Controls.Add(this.txt_prog_path4);
            this.pan_program.Controls.Add(this.btn_prog4);
            this.pan_program.Controls.Add(this.chk_prog5);
            this.pan_program.Controls.Add(this.cmb_prog_jikyoku5);
            this.pan_program.Controls.Add(this.txt_prog_path5);
            this.pan_program.Controls.Add(this.btn_prog5);
            this.pan_program.Location = new System.Drawing.Point(190, 12);
            this.pan_program.Name = "pan_program";
            this.pan_program.Size = new System.Drawing.Size(440, 400);
            this.pan_program.Visible = false;
            // 
            // pan_browser
            // 
            this.pan_browser.Controls.Add(this.chk_brow1);
            this.pan_browser.Controls.Add(this.cmb_brow_jikyoku1);
            this.pan_browser.Controls.Add(this.txt_brow_url1);
            this.pan_browser.Controls.Add(this.chk_brow2);
            this.pan_browser.Controls.Add(this.cmb_brow_jikyoku2);
            this.pan_browser.Controls.Add(this.txt_brow_url2);
            this.pan_browser.Controls.Add(this.chk_brow3);
            this.pan_browser.Controls.Add(this.cmb_brow_jikyoku3);
            this.pan_browser.Controls.Add(this.txt_brow_url3);
            this.pan_browser.Controls.Add(this.chk_brow4);
            this.pan_browser.Controls.Add(this.cmb_brow_jikyoku4);
            this.pan_browser.Controls.Add(this.txt_brow_url4);
            this.pan_browser.Controls.Add(this.chk_brow5);
            this.pan_browser.Controls.Add(this.cmb_brow_jikyoku5);
            this.pan_browser.Controls.Add(this.txt_brow_url5);
            this.pan_browser.Location = new System.Drawing.Point(190, 12);
            this.pan_browser.Name = "pan_browser";
            this.pan_browser.Size = new System.Drawing.Size(440, 400);
            this.pan_browser.Visible = false;
            // 
            // pan_mainte
            // 
            this.pan_mainte.Controls.Add(this.lbl_mainte_1);
            this.pan_mainte.Controls.Add(this.txt_kadou_jyoutai);
            this.pan_mainte.Controls.Add(this.btn_start);
            this.pan_mainte.Controls.Add(this.btn_stop);
            this.pan_mainte.Controls.Add(this.btn_data_log);
            this.pan_mainte.Controls.Add(this.btn_system_log);
            this.pan_mainte.Controls.Add(this.btn_trace_log);
            this.pan_mainte.Controls.Add(this.btn_tyakureki_convert);
            this.pan_mainte.Location = new System.Drawing.Point(190, 12);
            this.pan_mainte.Name = "pan_mainte";
            this.pan_mainte.Size = new System.Drawing.Size(440, 400);
            this.pan_mainte.Visible = false;
            // 
            // lbl_setsuzoku_1
            // 
            this.lbl_setsuzoku_1.Location = new System.Drawing.Point(10, 13);
            this.lbl_setsuzoku_1.Name = "lbl_setsuzoku_1";
            this.lbl_setsuzoku_1.Text = "CTIサーバーアドレス";
            this.lbl_setsuzoku_1.AutoSize = true;
            // 
            // txt_cti_svr_addr
            // 
            this.txt_cti_svr_addr.Location = new System.Drawing.Point(150, 10);
            this.txt_cti_svr_addr.Name = "txt_cti_svr_addr";
            this.txt_cti_svr_addr.Size = new System.Drawing.Size(200, 20);
            // 
            // lbl_setsuzoku_2
            // 
            this.lbl_setsuzoku_2.Location = new System.Drawing.Point(10, 41);
            this.lbl_setsuzoku_2.Name = "lbl_setsuzoku_2";
            this.lbl_setsuzoku_2.Text = "Listenポート番号";
            this.lbl_setsuzoku_2.AutoSize = true;
            // 
            // txt_listen_port
            // 
            this.txt_listen_port.Location = new System.Drawing.Point(150, 38);
            this.txt_listen_port.Name = "txt_listen_port";
            this.txt_listen_port.Size = new System.Drawing.Size(80, 20);
            // 
            // lbl_setsuzoku_3
            // 
            this.lbl_setsuzoku_3.Location = new System.Drawing.Point(10, 69);
            this.lbl_setsuzoku_3.Name = "lbl_setsuzoku_3";
            this.lbl_setsuzoku_3.Text = "SmartConnectポート番号";
            this.lbl_setsuzoku_3.AutoSize = true;
            // 
            // txt_smart_connect_port
            // 
            this.txt_smart_connect_port.Location = new System.Drawing.Point(150, 66);
            this.txt_smart_connect_port.Name = "txt_smart_connect_port";
            this.txt_smart_connect_port.Size = new System.Drawing.Size(80, 20);
            // 
            // chk_auto_douki
            // 
            this.chk_auto_douki.Location = new System.Drawing.Point(10, 94);
            this.chk_auto_douki.Name = "chk_auto_douki";
            this.chk_auto_douki.Text = "起動時にCTIサーバーと自動同期する";
            this.chk_auto_douki.AutoSize = true;
            // 
            // lbl_setsuzoku_4
            // 
            this.lbl_setsuzoku_4.Location = new System.Drawing.Point(10, 125);
            this.lbl_setsuzoku_4.Name = "lbl_setsuzoku_4";
            this.lbl_setsuzoku_4.Text = "顧客情報の同期";
            this.lbl_setsuzoku_4.AutoSize = true;
            // 
            // cmb_douki_kokyaku
            // 
            this.cmb_douki_kokyaku.Location = new System.Drawing.Point(150, 122);
            this.cmb_douki_kokyaku.Name = "cmb_douki_kokyaku";
            this.cmb_douki_kokyaku.Size = new System.Drawing.Size(120, 20);
            this.cmb_douki_kokyaku.Items.AddRange(new object[] { "同期する", "同期しない" });
            this.cmb_douki_kokyaku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbl_setsuzoku_5
            // 
            this.lbl_setsuzoku_5.Location = new System.Drawing.Point(10, 153);
            this.lbl_setsuzoku_5.Name = "lbl_setsuzoku_5";
            this.lbl_setsuzoku_5.Text = "着信履歴の同期";
            this.lbl_setsuzoku_5.AutoSize = true;
            // 
            // cmb_douki_tyakushin
            // 
            this.cmb_douki_tyakushin.Location = new System.Drawing.Point(150, 150);
            this.cmb_douki_tyakushin.Name = "cmb_douki_tyakushin";
            this.cmb_douki_tyakushin.Size = new System.Drawing.Size(120, 20);
            this.cmb_douki_tyakushin.Items.AddRange(new object[] { "同期する", "同期しない" });
            this.cmb_douki_tyakushin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbl_setsuzoku_6
            // 
            this.lbl_setsuzoku_6.Location = new System.Drawing.Point(10, 181);
            this.lbl_setsuzoku_6.Name = "lbl_setsuzoku_6";
            this.lbl_setsuzoku_6.Text = "設定の同期";
            this.lbl_setsuzoku_6.AutoSize = true;
            // 
            // cmb_douki_settei
            // 
            this.cmb_douki_settei.Location = new System.Drawing.Point(150, 178);
            this.cmb_douki_settei.Name = "cmb_douki_settei";
            this.cmb_douki_settei.Size = new System.Drawing.Size(120, 20);
            this.cmb_douki_settei.Items.AddRange(new object[] { "同期する", "同期しない" });
            this.cmb_douki_settei.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_douki_settei.SelectedIndexChanged += new System.EventHandler(this.cmb_douki_settei_SelectedIndexChanged);
            // 
            // chk_popup
            // 
            this.chk_popup.Location = new System.Drawing.Point(30, 206);
            this.chk_popup.Name = "chk_popup";
            this.chk_popup.Text = "ポップアップ表示方法";
            this.chk_popup.AutoSize = true;
            // 
            // chk_tyakushin
            // 
            this.chk_tyakushin.Location = new System.Drawing.Point(30, 234);
            this.chk_tyakushin.Name = "chk_tyakushin";
            this.chk_tyakushin.Text = "着信時の通知方法";
            this.chk_tyakushin.AutoSize = true;
            // 
            // chk_telno_kensaku
            // 
            this.chk_telno_kensaku.Location = new System.Drawing.Point(30, 262);
            this.chk_telno_kensaku.Name = "chk_telno_kensaku";
            this.chk_telno_kensaku.Text = "電話番号検索サイト";
            this.chk_telno_kensaku.AutoSize = true;
            // 
            // chk_mail_account
            // 
            this.chk_mail_account.Location = new System.Drawing.Point(30, 290);
            this.chk_mail_account.Name = "chk_mail_account";
            this.chk_mail_account.Text = "メールアカウント設定";
            this.chk_mail_account.AutoSize = true;
            // 
            // chk_tyakushin_mail
            // 
            this.chk_tyakushin_mail.Location = new System.Drawing.Point(30, 318);
            this.chk_tyakushin_mail.Name = "chk_tyakushin_mail";
            this.chk_tyakushin_mail.Text = "着信時メール通知";
            this.chk_tyakushin_mail.AutoSize = true;
            // 
            // rbtn_popup_normal
            // 
            this.rbtn_popup_normal.Location = new System.Drawing.Point(10, 10);
            this.rbtn_popup_normal.Name = "rbtn_popup_normal";
            this.rbtn_popup_normal.Text = "通常表示";
            this.rbtn_popup_normal.AutoSize = true;
            // 
            // rbtn_popup_mini
            // 
            this.rbtn_popup_mini.Location = new System.Drawing.Point(150, 10);
            this.rbtn_popup_mini.Name = "rbtn_popup_mini";
            this.rbtn_popup_mini.Text = "ミニ表示";
            this.rbtn_popup_mini.AutoSize = true;
            // 
            // lbl_popup_1
            // 
            this.lbl_popup_1.Location = new System.Drawing.Point(10, 41);
            this.lbl_popup_1.Name = "lbl_popup_1";
            this.lbl_popup_1.Text = "通常表示の位置";
            this.lbl_popup_1.AutoSize = true;
            // 
            // cmb_disp_posi_normal
            // 
            this.cmb_disp_posi_normal.Location = new System.Drawing.Point(150, 38);
            this.cmb_disp_posi_normal.Name = "cmb_disp_posi_normal";
            this.cmb_disp_posi_normal.Size = new System.Drawing.Size(100, 20);
            this.cmb_disp_posi_normal.Items.AddRange(new object[] { "右下", "右上", "左下", "左上", "中央" });
            this.cmb_disp_posi_normal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbl_popup_2
            // 
            this.lbl_popup_2.Location = new System.Drawing.Point(10, 69);
            this.lbl_popup_2.Name = "lbl_popup_2";
            this.lbl_popup_2.Text = "ミニ表示の位置";
            this.lbl_popup_2.AutoSize = true;
            // 
            // cmb_disp_poji_mini
            // 
            this.cmb_disp_poji_mini.Location = new System.Drawing.Point(150, 66);
            this.cmb_disp_poji_mini.Name = "cmb_disp_poji_mini";
            this.cmb_disp_poji_mini.Size = new System.Drawing.Size(100, 20);
            this.cmb_disp_poji_mini.Items.AddRange(new object[] { "右下", "右上", "左下", "左上", "中央" });
            this.cmb_disp_poji_mini.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbl_popup_3
            // 
            this.lbl_popup_3.Location = new System.Drawing.Point(10, 97);
            this.lbl_popup_3.Name = "lbl_popup_3";
            this.lbl_popup_3.Text = "文字色";
            this.lbl_popup_3.AutoSize = true;
            // 
            // txt_foreColor
            // 
            this.txt_foreColor.Location = new System.Drawing.Point(150, 94);
            this.txt_foreColor.Name = "txt_foreColor";
            this.txt_foreColor.Size = new System.Drawing.Size(60, 20);
            this.txt_foreColor.ReadOnly = true;
            // 
            // btn_foreColor
            // 
            this.btn_foreColor.Location = new System.Drawing.Point(220, 94);
            this.btn_foreColor.Name = "btn_foreColor";
            this.btn_foreColor.Size = new System.Drawing.Size(75, 23);
            this.btn_foreColor.Text = "選択...";
            this.btn_foreColor.Click += new System.EventHandler(this.btn_foreColor_Click);
            // 
            // lbl_popup_4
            // 
            this.lbl_popup_4.Location = new System.Drawing.Point(10, 125);
            this.lbl_popup_4.Name = "lbl_popup_4";
            this.lbl_popup_4.Text = "背景色";
            this.lbl_popup_4.AutoSize = true;
            // 
            // txt_backColor
            // 
            this.txt_backColor.Location = new System.Drawing.Point(150, 122);
            this.txt_backColor.Name = "txt_backColor";
            this.txt_backColor.Size = new System.Drawing.Size(60, 20);
            this.txt_backColor.ReadOnly = true;
            // 
            // btn_backColor
            // 
            this.btn_backColor.Location = new System.Drawing.Point(220, 122);
            this.btn_backColor.Name = "btn_backColor";
            this.btn_backColor.Size = new System.Drawing.Size(75, 23);
            this.btn_backColor.Text = "選択...";
            this.btn_backColor.Click += new System.EventHandler(this.btn_backColor_Click);
            // 
            // lbl_popup_5
            // 
            this.lbl_popup_5.Location = new System.Drawing.Point(10, 153);
            this.lbl_popup_5.Name = "lbl_popup_5";
            this.lbl_popup_5.Text = "透明度";
            this.lbl_popup_5.AutoSize = true;
            // 
            // trb_toumeido
            // 
            this.trb_toumeido.Location = new System.Drawing.Point(150, 150);
            this.trb_toumeido.Name = "trb_toumeido";
            this.trb_toumeido.Size = new System.Drawing.Size(200, 20);
            this.trb_toumeido.Maximum = 10;
            this.trb_toumeido.Minimum = 1;
            this.trb_toumeido.Value = 10;
            // 
            // btn_sampleColor
            // 
            this.btn_sampleColor.Location = new System.Drawing.Point(150, 200);
            this.btn_sampleColor.Name = "btn_sampleColor";
            this.btn_sampleColor.Size = new System.Drawing.Size(100, 23);
            this.btn_sampleColor.Text = "サンプル表示";
            this.btn_sampleColor.Click += new System.EventHandler(this.btn_sampleColor_Click);
            // 
            // lbl_popup_6
            // 
            this.lbl_popup_6.Location = new System.Drawing.Point(10, 237);
            this.lbl_popup_6.Name = "lbl_popup_6";
            this.lbl_popup_6.Text = "表示時間（秒）";
            this.lbl_popup_6.AutoSize = true;
            // 
            // txt_disp_timer
            // 
            this.txt_disp_timer.Location = new System.Drawing.Point(150, 234);
            this.txt_disp_timer.Name = "txt_disp_timer";
            this.txt_disp_timer.Size = new System.Drawing.Size(60, 20);
            // 
            // chk_no_disp_on_fax
            // 
            this.chk_no_disp_on_fax.Location = new System.Drawing.Point(10, 262);
            this.chk_no_disp_on_fax.Name = "chk_no_disp_on_fax";
            this.chk_no_disp_on_fax.Text = "FAX着信時はポップアップを表示しない";
            this.chk_no_disp_on_fax.AutoSize = true;
            // 
            // lbl_mail_account_1
            // 
            this.lbl_mail_account_1.Location = new System.Drawing.Point(10, 13);
            this.lbl_mail_account_1.Name = "lbl_mail_account_1";
            this.lbl_mail_account_1.Text = "ユーザー名";
            this.lbl_mail_account_1.AutoSize = true;
            // 
            // txt_USER_NM
            // 
            this.txt_USER_NM.Location = new System.Drawing.Point(150, 10);
            this.txt_USER_NM.Name = "txt_USER_NM";
            this.txt_USER_NM.Size = new System.Drawing.Size(200, 20);
            // 
            // lbl_mail_account_2
            // 
            this.lbl_mail_account_2.Location = new System.Drawing.Point(10, 41);
            this.lbl_mail_account_2.Name = "lbl_mail_account_2";
            this.lbl_mail_account_2.Text = "メールアドレス";
            this.lbl_mail_account_2.AutoSize = true;
            // 
            // txt_Mail
            // 
            this.txt_Mail.Location = new System.Drawing.Point(150, 38);
            this.txt_Mail.Name = "txt_Mail";
            this.txt_Mail.Size = new System.Drawing.Size(200, 20);
            // 
            // lbl_mail_account_3
            // 
            this.lbl_mail_account_3.Location = new System.Drawing.Point(10, 69);
            this.lbl_mail_account_3.Name = "lbl_mail_account_3";
            this.lbl_mail_account_3.Text = "アカウント区分";
            this.lbl_mail_account_3.AutoSize = true;
            // 
            // Cmb_AccountKbn
            // 
            this.Cmb_AccountKbn.Location = new System.Drawing.Point(150, 66);
            this.Cmb_AccountKbn.Name = "Cmb_AccountKbn";
            this.Cmb_AccountKbn.Size = new System.Drawing.Size(100, 20);
            this.Cmb_AccountKbn.Items.AddRange(new object[] { "POP3", "IMAP4" });
            this.Cmb_AccountKbn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_AccountKbn.SelectedIndexChanged += new System.EventHandler(this.Cmb_AccountKbn_SelectedIndexChanged);
            // 
            // lbl_mail_account_4
            // 
            this.lbl_mail_account_4.Location = new System.Drawing.Point(10, 97);
            this.lbl_mail_account_4.Name = "lbl_mail_account_4";
            this.lbl_mail_account_4.Text = "受信サーバー";
            this.lbl_mail_account_4.AutoSize = true;
            // 
            // txt_RecvSvr_Addr
            // 
            this.txt_RecvSvr_Addr.Location = new System.Drawing.Point(150, 94);
            this.txt_RecvSvr_Addr.Name = "txt_RecvSvr_Addr";
            this.txt_RecvSvr_Addr.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_RecvSvr_Port
            // 
            this.txt_RecvSvr_Port.Location = new System.Drawing.Point(305, 94);
            this.txt_RecvSvr_Port.Name = "txt_RecvSvr_Port";
            this.txt_RecvSvr_Port.Size = new System.Drawing.Size(50, 20);
            // 
            // chk_RecvSvr_SSL
            // 
            this.chk_RecvSvr_SSL.Location = new System.Drawing.Point(360, 94);
            this.chk_RecvSvr_SSL.Name = "chk_RecvSvr_SSL";
            this.chk_RecvSvr_SSL.Text = "SSL";
            this.chk_RecvSvr_SSL.AutoSize = true;
            // 
            // lbl_mail_account_5
            // 
            this.lbl_mail_account_5.Location = new System.Drawing.Point(10, 125);
            this.lbl_mail_account_5.Name = "lbl_mail_account_5";
            this.lbl_mail_account_5.Text = "送信サーバー";
            this.lbl_mail_account_5.AutoSize = true;
            // 
            // txt_SendSvr_Addr
            // 
            this.txt_SendSvr_Addr.Location = new System.Drawing.Point(150, 122);
            this.txt_SendSvr_Addr.Name = "txt_SendSvr_Addr";
            this.txt_SendSvr_Addr.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_SendSvr_Port
            // 
            this.txt_SendSvr_Port.Location = new System.Drawing.Point(305, 122);
            this.txt_SendSvr_Port.Name = "txt_SendSvr_Port";
            this.txt_SendSvr_Port.Size = new System.Drawing.Size(50, 20);
            // 
            // chk_SendSvr_SSL
            // 
            this.chk_SendSvr_SSL.Location = new System.Drawing.Point(360, 122);
            this.chk_SendSvr_SSL.Name = "chk_SendSvr_SSL";
            this.chk_SendSvr_SSL.Text = "SSL";
            this.chk_SendSvr_SSL.AutoSize = true;
            // 
            // lbl_mail_account_6
            // 
            this.lbl_mail_account_6.Location = new System.Drawing.Point(10, 153);
            this.lbl_mail_account_6.Name = "lbl_mail_account_6";
            this.lbl_mail_account_6.Text = "SMTP認証方式";
            this.lbl_mail_account_6.AutoSize = true;
            // 
            // cmb_SMTP_Auth_Houshiki
            // 
            this.cmb_SMTP_Auth_Houshiki.Location = new System.Drawing.Point(150, 150);
            this.cmb_SMTP_Auth_Houshiki.Name = "cmb_SMTP_Auth_Houshiki";
            this.cmb_SMTP_Auth_Houshiki.Size = new System.Drawing.Size(150, 20);
            this.cmb_SMTP_Auth_Houshiki.Items.AddRange(new object[] { "自動", "LOGIN", "PLAIN", "CRAM-MD5" });
            // 
            // chk_SMTP_Auth
            // 
            this.chk_SMTP_Auth.Location = new System.Drawing.Point(310, 150);
            this.chk_SMTP_Auth.Name = "chk_SMTP_Auth";
            this.chk_SMTP_Auth.Text = "SMTP認証";
            this.chk_SMTP_Auth.AutoSize = true;
            // 
            // lbl_mail_account_7
            // 
            this.lbl_mail_account_7.Location = new System.Drawing.Point(10, 181);
            this.lbl_mail_account_7.Name = "lbl_mail_account_7";
            this.lbl_mail_account_7.Text = "アカウント名";
            this.lbl_mail_account_7.AutoSize = true;
            // 
            // txt_AccountNM
            // 
            this.txt_AccountNM.Location = new System.Drawing.Point(150, 178);
            this.txt_AccountNM.Name = "txt_AccountNM";
            this.txt_AccountNM.Size = new System.Drawing.Size(200, 20);
            // 
            // lbl_mail_account_8
            // 
            this.lbl_mail_account_8.Location = new System.Drawing.Point(10, 209);
            this.lbl_mail_account_8.Name = "lbl_mail_account_8";
            this.lbl_mail_account_8.Text = "パスワード";
            this.lbl_mail_account_8.AutoSize = true;
            // 
            // txt_MPasswd
            // 
            this.txt_MPasswd.Location = new System.Drawing.Point(150, 206);
            this.txt_MPasswd.Name = "txt_MPasswd";
            this.txt_MPasswd.Size = new System.Drawing.Size(200, 20);
            this.txt_MPasswd.UseSystemPasswordChar = true;
            // 
            // lbl_imap_account
            // 
            this.lbl_imap_account.Location = new System.Drawing.Point(10, 209);
            this.lbl_imap_account.Name = "lbl_imap_account";
            this.lbl_imap_account.Text = "IMAP4アカウント名";
            this.lbl_imap_account.AutoSize = true;
            // 
            // txt_imap_account
            // 
            this.txt_imap_account.Location = new System.Drawing.Point(150, 234);
            this.txt_imap_account.Name = "txt_imap_account";
            this.txt_imap_account.Size = new System.Drawing.Size(200, 20);
            // 
            // lbl_imap_tyuuigaki
            // 
            this.lbl_imap_tyuuigaki.Location = new System.Drawing.Point(150, 255);
            this.lbl_imap_tyuuigaki.Name = "lbl_imap_tyuuigaki";
            this.lbl_imap_tyuuigaki.Text = "※IMAP4のアカウント名が異なる場合に入力";
            this.lbl_imap_tyuuigaki.AutoSize = true;
            // 
            // lbl_mail_account_9
            // 
            this.lbl_mail_account_9.Location = new System.Drawing.Point(10, 293);
            this.lbl_mail_account_9.Name = "lbl_mail_account_9";
            this.lbl_mail_account_9.Text = "受信間隔（分）";
            this.lbl_mail_account_9.AutoSize = true;
            // 
            // txt_Recv_Poring
            // 
            this.txt_Recv_Poring.Location = new System.Drawing.Point(150, 290);
            this.txt_Recv_Poring.Name = "txt_Recv_Poring";
            this.txt_Recv_Poring.Size = new System.Drawing.Size(60, 20);
            // 
            // chk_Recv_Poring_Flag
            // 
            this.chk_Recv_Poring_Flag.Location = new System.Drawing.Point(10, 318);
            this.chk_Recv_Poring_Flag.Name = "chk_Recv_Poring_Flag";
            this.chk_Recv_Poring_Flag.Text = "受信ポーリング開始";
            this.chk_Recv_Poring_Flag.AutoSize = true;
            // 
            // rbtn_onsei
            // 
            this.rbtn_onsei.Location = new System.Drawing.Point(10, 10);
            this.rbtn_onsei.Name = "rbtn_onsei";
            this.rbtn_onsei.Text = "音声で通知";
            this.rbtn_onsei.AutoSize = true;
            this.rbtn_onsei.CheckedChanged += new System.EventHandler(this.rbtn_onsei_CheckedChanged);
            // 
            // rbtn_oto
            // 
            this.rbtn_oto.Location = new System.Drawing.Point(130, 10);
            this.rbtn_oto.Name = "rbtn_oto";
            this.rbtn_oto.Text = "音で通知";
            this.rbtn_oto.AutoSize = true;
            this.rbtn_oto.CheckedChanged += new System.EventHandler(this.rbtn_oto_CheckedChanged);
            // 
            // rbtn_none
            // 
            this.rbtn_none.Location = new System.Drawing.Point(250, 10);
            this.rbtn_none.Name = "rbtn_none";
            this.rbtn_none.Text = "通知しない";
            this.rbtn_none.AutoSize = true;
            this.rbtn_none.CheckedChanged += new System.EventHandler(this.rbtn_none_CheckedChanged);
            // 
            // pan_onsei
            // 
            this.pan_onsei.Controls.Add(this.lbl_onsei_1);
            this.pan_onsei.Controls.Add(this.txt_tou_mess);
            this.pan_onsei.Controls.Add(this.lbl_onsei_2);
            this.pan_onsei.Controls.Add(this.txt_mitou_mess1);
            this.pan_onsei.Controls.Add(this.lbl_onsei_3);
            this.pan_onsei.Controls.Add(this.txt_mitou_mess2);
            this.pan_onsei.Controls.Add(this.lbl_onsei_4);
            this.pan_onsei.Controls.Add(this.txt_tou_saisei_kaisu);
            this.pan_onsei.Controls.Add(this.txt_mitou_saisei_kaisu);
            this.pan_onsei.Location = new System.Drawing.Point(0, 35);
            this.pan_onsei.Name = "pan_onsei";
            this.pan_onsei.Size = new System.Drawing.Size(440, 115);
            // 
            // pan_oto
            // 
            this.pan_oto.Controls.Add(this.lbl_oto_1);
            this.pan_oto.Controls.Add(this.txt_wav_fname);
            this.pan_oto.Controls.Add(this.btn_wav_select);
            this.pan_oto.Location = new System.Drawing.Point(0, 150);
            this.pan_oto.Name = "pan_oto";
            this.pan_oto.Size = new System.Drawing.Size(440, 30);
            // 
            // lbl_onsei_1
            // 
            this.lbl_onsei_1.Location = new System.Drawing.Point(10, 13);
            this.lbl_onsei_1.Name = "lbl_onsei_1";
            this.lbl_onsei_1.Text = "登録者メッセージ";
            this.lbl_onsei_1.AutoSize = true;
            // 
            // txt_tou_mess
            // 
            this.txt_tou_mess.Location = new System.Drawing.Point(130, 10);
            this.txt_tou_mess.Name = "txt_tou_mess";
            this.txt_tou_mess.Size = new System.Drawing.Size(250, 20);
            // 
            // lbl_onsei_2
            // 
            this.lbl_onsei_2.Location = new System.Drawing.Point(10, 41);
            this.lbl_onsei_2.Name = "lbl_onsei_2";
            this.lbl_onsei_2.Text = "未登録メッセージ１";
            this.lbl_onsei_2.AutoSize = true;
            // 
            // txt_mitou_mess1
            // 
            this.txt_mitou_mess1.Location = new System.Drawing.Point(130, 38);
            this.txt_mitou_mess1.Name = "txt_mitou_mess1";
            this.txt_mitou_mess1.Size = new System.Drawing.Size(250, 20);
            // 
            // lbl_onsei_3
            // 
            this.lbl_onsei_3.Location = new System.Drawing.Point(10, 69);
            this.lbl_onsei_3.Name = "lbl_onsei_3";
            this.lbl_onsei_3.Text = "未登録メッセージ２";
            this.lbl_onsei_3.AutoSize = true;
            // 
            // txt_mitou_mess2
            // 
            this.txt_mitou_mess2.Location = new System.Drawing.Point(130, 66);
            this.txt_mitou_mess2.Name = "txt_mitou_mess2";
            this.txt_mitou_mess2.Size = new System.Drawing.Size(250, 20);
            // 
            // lbl_onsei_4
            // 
            this.lbl_onsei_4.Location = new System.Drawing.Point(10, 97);
            this.lbl_onsei_4.Name = "lbl_onsei_4";
            this.lbl_onsei_4.Text = "再生回数（登録/未登録）";
            this.lbl_onsei_4.AutoSize = true;
            // 
            // txt_tou_saisei_kaisu
            // 
            this.txt_tou_saisei_kaisu.Location = new System.Drawing.Point(170, 94);
            this.txt_tou_saisei_kaisu.Name = "txt_tou_saisei_kaisu";
            this.txt_tou_saisei_kaisu.Size = new System.Drawing.Size(40, 20);
            // 
            // txt_mitou_saisei_kaisu
            // 
            this.txt_mitou_saisei_kaisu.Location = new System.Drawing.Point(220, 94);
            this.txt_mitou_saisei_kaisu.Name = "txt_mitou_saisei_kaisu";
            this.txt_mitou_saisei_kaisu.Size = new System.Drawing.Size(40, 20);
            // 
            // lbl_oto_1
            // 
            this.lbl_oto_1.Location = new System.Drawing.Point(10, 8);
            this.lbl_oto_1.Name = "lbl_oto_1";
            this.lbl_oto_1.Text = "WAVファイル";
            this.lbl_oto_1.AutoSize = true;
            // 
            // txt_wav_fname
            // 
            this.txt_wav_fname.Location = new System.Drawing.Point(130, 5);
            this.txt_wav_fname.Name = "txt_wav_fname";
            this.txt_wav_fname.Size = new System.Drawing.Size(220, 20);
            // 
            // btn_wav_select
            // 
            this.btn_wav_select.Location = new System.Drawing.Point(355, 4);
            this.btn_wav_select.Name = "btn_wav_select";
            this.btn_wav_select.Size = new System.Drawing.Size(75, 23);
            this.btn_wav_select.Text = "参照...";
            this.btn_wav_select.Click += new System.EventHandler(this.btn_wav_select_Click);
            // 
            // rbtn_toast
            // 
            this.rbtn_toast.Location = new System.Drawing.Point(10, 190);
            this.rbtn_toast.Name = "rbtn_toast";
            this.rbtn_toast.Text = "トースト通知する";
            this.rbtn_toast.AutoSize = true;
            this.rbtn_toast.CheckedChanged += new System.EventHandler(this.rbtn_toast_CheckedChanged);
            // 
            // rbtn_toast_off
            // 
            this.rbtn_toast_off.Location = new System.Drawing.Point(150, 190);
            this.rbtn_toast_off.Name = "rbtn_toast_off";
            this.rbtn_toast_off.Text = "トースト通知しない";
            this.rbtn_toast_off.AutoSize = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbtn_toast_kitei);
            this.panel1.Controls.Add(this.txt_toast_title);
            this.panel1.Controls.Add(this.rbtn_toast_customize);
            this.panel1.Controls.Add(this.btn_toast_customize);
            this.panel1.Location = new System.Drawing.Point(0, 215);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(440, 70);
            this.panel1.Enabled = false;
            // 
            // rbtn_toast_kitei
            // 
            this.rbtn_toast_kitei.Location = new System.Drawing.Point(20, 5);
            this.rbtn_toast_kitei.Name = "rbtn_toast_kitei";
            this.rbtn_toast_kitei.Text = "既定のタイトル";
            this.rbtn_toast_kitei.AutoSize = true;
            this.rbtn_toast_kitei.CheckedChanged += new System.EventHandler(this.rbtn_toast_kitei_CheckedChanged);
            // 
            // txt_toast_title
            // 
            this.txt_toast_title.Location = new System.Drawing.Point(150, 5);
            this.txt_toast_title.Name = "txt_toast_title";
            this.txt_toast_title.Size = new System.Drawing.Size(250, 20);
            // 
            // rbtn_toast_customize
            // 
            this.rbtn_toast_customize.Location = new System.Drawing.Point(20, 35);
            this.rbtn_toast_customize.Name = "rbtn_toast_customize";
            this.rbtn_toast_customize.Text = "カスタマイズ";
            this.rbtn_toast_customize.AutoSize = true;
            this.rbtn_toast_customize.CheckedChanged += new System.EventHandler(this.rbtn_toast_customize_CheckedChanged);
            // 
            // btn_toast_customize
            // 
            this.btn_toast_customize.Location = new System.Drawing.Point(150, 33);
            this.btn_toast_customize.Name = "btn_toast_customize";
            this.btn_toast_customize.Size = new System.Drawing.Size(100, 23);
            this.btn_toast_customize.Text = "文面の編集...";
            this.btn_toast_customize.Click += new System.EventHandler(this.btn_toast_customize_Click);
            // 
            // chk_Tsuuchi1
            // 
            this.chk_Tsuuchi1.Location = new System.Drawing.Point(10, 10);
            this.chk_Tsuuchi1.Name = "chk_Tsuuchi1";
            this.chk_Tsuuchi1.Text = "通知1";
            this.chk_Tsuuchi1.AutoSize = true;
            // 
            // txt_Tsuuchi_Maddr_1
            // 
            this.txt_Tsuuchi_Maddr_1.Location = new System.Drawing.Point(80, 10);
            this.txt_Tsuuchi_Maddr_1.Name = "txt_Tsuuchi_Maddr_1";
            this.txt_Tsuuchi_Maddr_1.Size = new System.Drawing.Size(200, 20);
            // 
            // cmb_MojiCode1
            // 
            this.cmb_MojiCode1.Location = new System.Drawing.Point(290, 10);
            this.cmb_MojiCode1.Name = "cmb_MojiCode1";
            this.cmb_MojiCode1.Size = new System.Drawing.Size(90, 20);
            this.cmb_MojiCode1.Items.AddRange(new object[] { "JIS", "Shift_JIS", "UTF-8" });
            // 
            // chk_Tsuuchi2
            // 
            this.chk_Tsuuchi2.Location = new System.Drawing.Point(10, 38);
            this.chk_Tsuuchi2.Name = "chk_Tsuuchi2";
            this.chk_Tsuuchi2.Text = "通知2";
            this.chk_Tsuuchi2.AutoSize = true;
            // 
            // txt_Tsuuchi_Maddr_2
            // 
            this.txt_Tsuuchi_Maddr_2.Location = new System.Drawing.Point(80, 38);
            this.txt_Tsuuchi_Maddr_2.Name = "txt_Tsuuchi_Maddr_2";
            this.txt_Tsuuchi_Maddr_2.Size = new System.Drawing.Size(200, 20);
            // 
            // cmb_MojiCode2
            // 
            this.cmb_MojiCode2.Location = new System.Drawing.Point(290, 38);
            this.cmb_MojiCode2.Name = "cmb_MojiCode2";
            this.cmb_MojiCode2.Size = new System.Drawing.Size(90, 20);
            this.cmb_MojiCode2.Items.AddRange(new object[] { "JIS", "Shift_JIS", "UTF-8" });
            // 
            // chk_Tsuuchi3
            // 
            this.chk_Tsuuchi3.Location = new System.Drawing.Point(10, 66);
            this.chk_Tsuuchi3.Name = "chk_Tsuuchi3";
            this.chk_Tsuuchi3.Text = "通知3";
            this.chk_Tsuuchi3.AutoSize = true;
            // 
            // txt_Tsuuchi_Maddr_3
            // 
            this.txt_Tsuuchi_Maddr_3.Location = new System.Drawing.Point(80, 66);
            this.txt_Tsuuchi_Maddr_3.Name = "txt_Tsuuchi_Maddr_3";
            this.txt_Tsuuchi_Maddr_3.Size = new System.Drawing.Size(200, 20);
            // 
            // cmb_MojiCode3
            // 
            this.cmb_MojiCode3.Location = new System.Drawing.Point(290, 66);
            this.cmb_MojiCode3.Name = "cmb_MojiCode3";
            this.cmb_MojiCode3.Size = new System.Drawing.Size(90, 20);
            this.cmb_MojiCode3.Items.AddRange(new object[] { "JIS", "Shift_JIS", "UTF-8" });
            // 
            // rbtn_kitei
            // 
            this.rbtn_kitei.Location = new System.Drawing.Point(10, 94);
            this.rbtn_kitei.Name = "rbtn_kitei";
            this.rbtn_kitei.Text = "既定の文面";
            this.rbtn_kitei.AutoSize = true;
            this.rbtn_kitei.Click += new System.EventHandler(this.rbtn_kitei_Click);
            // 
            // lbl_mail_title
            // 
            this.lbl_mail_title.Location = new System.Drawing.Point(30, 125);
            this.lbl_mail_title.Name = "lbl_mail_title";
            this.lbl_mail_title.Text = "件名";
            this.lbl_mail_title.AutoSize = true;
            // 
            // txt_mail_title
            // 
            this.txt_mail_title.Location = new System.Drawing.Point(80, 122);
            this.txt_mail_title.Name = "txt_mail_title";
            this.txt_mail_title.Size = new System.Drawing.Size(300, 20);
            // 
            // lbl_tyakushin_1
            // 
            this.lbl_tyakushin_1.Location = new System.Drawing.Point(30, 150);
            this.lbl_tyakushin_1.Name = "lbl_tyakushin_1";
            this.lbl_tyakushin_1.Text = "お知らせ";
            this.lbl_tyakushin_1.AutoSize = true;
            // 
            // txt_Oshirase
            // 
            this.txt_Oshirase.Location = new System.Drawing.Point(80, 150);
            this.txt_Oshirase.Name = "txt_Oshirase";
            this.txt_Oshirase.Size = new System.Drawing.Size(300, 60);
            this.txt_Oshirase.Multiline = true;
            // 
            // rbtn_customize
            // 
            this.rbtn_customize.Location = new System.Drawing.Point(10, 220);
            this.rbtn_customize.Name = "rbtn_customize";
            this.rbtn_customize.Text = "カスタマイズした文面";
            this.rbtn_customize.AutoSize = true;
            this.rbtn_customize.Click += new System.EventHandler(this.rbtn_customize_Click);
            // 
            // lbl_tyakushin_2
            // 
            this.lbl_tyakushin_2.Location = new System.Drawing.Point(30, 250);
            this.lbl_tyakushin_2.Name = "lbl_tyakushin_2";
            this.lbl_tyakushin_2.Text = "件名と本文を編集します";
            this.lbl_tyakushin_2.AutoSize = true;
            // 
            // btn_customize
            // 
            this.btn_customize.Location = new System.Drawing.Point(200, 245);
            this.btn_customize.Name = "btn_customize";
            this.btn_customize.Size = new System.Drawing.Size(100, 23);
            this.btn_customize.Text = "文面の編集...";
            this.btn_customize.Click += new System.EventHandler(this.btn_customize_Click);
            // 
            // chk_web_1
            // 
            this.chk_web_1.Location = new System.Drawing.Point(10, 10);
            this.chk_web_1.Name = "chk_web_1";
            this.chk_web_1.Text = "";
            this.chk_web_1.AutoSize = true;
            // 
            // txt_site_1
            // 
            this.txt_site_1.Location = new System.Drawing.Point(30, 10);
            this.txt_site_1.Name = "txt_site_1";
            this.txt_site_1.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_url_str_1
            // 
            this.txt_url_str_1.Location = new System.Drawing.Point(30, 38);
            this.txt_url_str_1.Name = "txt_url_str_1";
            this.txt_url_str_1.Size = new System.Drawing.Size(390, 20);
            // 
            // chk_web_2
            // 
            this.chk_web_2.Location = new System.Drawing.Point(10, 66);
            this.chk_web_2.Name = "chk_web_2";
            this.chk_web_2.Text = "";
            this.chk_web_2.AutoSize = true;
            // 
            // txt_site_2
            // 
            this.txt_site_2.Location = new System.Drawing.Point(30, 66);
            this.txt_site_2.Name = "txt_site_2";
            this.txt_site_2.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_url_str_2
            // 
            this.txt_url_str_2.Location = new System.Drawing.Point(30, 94);
            this.txt_url_str_2.Name = "txt_url_str_2";
            this.txt_url_str_2.Size = new System.Drawing.Size(390, 20);
            // 
            // chk_web_3
            // 
            this.chk_web_3.Location = new System.Drawing.Point(10, 122);
            this.chk_web_3.Name = "chk_web_3";
            this.chk_web_3.Text = "";
            this.chk_web_3.AutoSize = true;
            // 
            // txt_site_3
            // 
            this.txt_site_3.Location = new System.Drawing.Point(30, 122);
            this.txt_site_3.Name = "txt_site_3";
            this.txt_site_3.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_url_str_3
            // 
            this.txt_url_str_3.Location = new System.Drawing.Point(30, 150);
            this.txt_url_str_3.Name = "txt_url_str_3";
            this.txt_url_str_3.Size = new System.Drawing.Size(390, 20);
            // 
            // chk_web_4
            // 
            this.chk_web_4.Location = new System.Drawing.Point(10, 178);
            this.chk_web_4.Name = "chk_web_4";
            this.chk_web_4.Text = "";
            this.chk_web_4.AutoSize = true;
            // 
            // txt_site_4
            // 
            this.txt_site_4.Location = new System.Drawing.Point(30, 178);
            this.txt_site_4.Name = "txt_site_4";
            this.txt_site_4.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_url_str_4
            // 
            this.txt_url_str_4.Location = new System.Drawing.Point(30, 206);
            this.txt_url_str_4.Name = "txt_url_str_4";
            this.txt_url_str_4.Size = new System.Drawing.Size(390, 20);
            // 
            // chk_web_5
            // 
            this.chk_web_5.Location = new System.Drawing.Point(10, 234);
            this.chk_web_5.Name = "chk_web_5";
            this.chk_web_5.Text = "";
            this.chk_web_5.AutoSize = true;
            // 
            // txt_site_5
            // 
            this.txt_site_5.Location = new System.Drawing.Point(30, 234);
            this.txt_site_5.Name = "txt_site_5";
            this.txt_site_5.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_url_str_5
            // 
            this.txt_url_str_5.Location = new System.Drawing.Point(30, 262);
            this.txt_url_str_5.Name = "txt_url_str_5";
            this.txt_url_str_5.Size = new System.Drawing.Size(390, 20);
            // 
            // chk_prog1
            // 
            this.chk_prog1.Location = new System.Drawing.Point(10, 10);
            this.chk_prog1.Name = "chk_prog1";
            this.chk_prog1.Text = "";
            this.chk_prog1.AutoSize = true;
            // 
            // cmb_prog_jikyoku1
            // 
            this.cmb_prog_jikyoku1.Location = new System.Drawing.Point(30, 10);
            this.cmb_prog_jikyoku1.Name = "cmb_prog_jikyoku1";
            this.cmb_prog_jikyoku1.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_prog_path1
            // 
            this.txt_prog_path1.Location = new System.Drawing.Point(30, 38);
            this.txt_prog_path1.Name = "txt_prog_path1";
            this.txt_prog_path1.Size = new System.Drawing.Size(310, 20);
            // 
            // btn_prog1
            // 
            this.btn_prog1.Location = new System.Drawing.Point(345, 38);
            this.btn_prog1.Name = "btn_prog1";
            this.btn_prog1.Size = new System.Drawing.Size(75, 23);
            this.btn_prog1.Text = "参照...";
            this.btn_prog1.Click += new System.EventHandler(this.btn_prog1_Click);
            // 
            // chk_prog2
            // 
            this.chk_prog2.Location = new System.Drawing.Point(10, 66);
            this.chk_prog2.Name = "chk_prog2";
            this.chk_prog2.Text = "";
            this.chk_prog2.AutoSize = true;
            // 
            // cmb_prog_jikyoku2
            // 
            this.cmb_prog_jikyoku2.Location = new System.Drawing.Point(30, 66);
            this.cmb_prog_jikyoku2.Name = "cmb_prog_jikyoku2";
            this.cmb_prog_jikyoku2.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_prog_path2
            // 
            this.txt_prog_path2.Location = new System.Drawing.Point(30, 94);
            this.txt_prog_path2.Name = "txt_prog_path2";
            this.txt_prog_path2.Size = new System.Drawing.Size(310, 20);
            // 
            // btn_prog2
            // 
            this.btn_prog2.Location = new System.Drawing.Point(345, 94);
            this.btn_prog2.Name = "btn_prog2";
            this.btn_prog2.Size = new System.Drawing.Size(75, 23);
            this.btn_prog2.Text = "参照...";
            this.btn_prog2.Click += new System.EventHandler(this.btn_prog2_Click);
            // 
            // chk_prog3
            // 
            this.chk_prog3.Location = new System.Drawing.Point(10, 122);
            this.chk_prog3.Name = "chk_prog3";
            this.chk_prog3.Text = "";
            this.chk_prog3.AutoSize = true;
            // 
            // cmb_prog_jikyoku3
            // 
            this.cmb_prog_jikyoku3.Location = new System.Drawing.Point(30, 122);
            this.cmb_prog_jikyoku3.Name = "cmb_prog_jikyoku3";
            this.cmb_prog_jikyoku3.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_prog_path3
            // 
            this.txt_prog_path3.Location = new System.Drawing.Point(30, 150);
            this.txt_prog_path3.Name = "txt_prog_path3";
            this.txt_prog_path3.Size = new System.Drawing.Size(310, 20);
            // 
            // btn_prog3
            // 
            this.btn_prog3.Location = new System.Drawing.Point(345, 150);
            this.btn_prog3.Name = "btn_prog3";
            this.btn_prog3.Size = new System.Drawing.Size(75, 23);
            this.btn_prog3.Text = "参照...";
            this.btn_prog3.Click += new System.EventHandler(this.btn_prog3_Click);
            // 
            // chk_prog4
            // 
            this.chk_prog4.Location = new System.Drawing.Point(10, 178);
            this.chk_prog4.Name = "chk_prog4";
            this.chk_prog4.Text = "";
            this.chk_prog4.AutoSize = true;
            // 
            // cmb_prog_jikyoku4
            // 
            this.cmb_prog_jikyoku4.Location = new System.Drawing.Point(30, 178);
            this.cmb_prog_jikyoku4.Name = "cmb_prog_jikyoku4";
            this.cmb_prog_jikyoku4.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_prog_path4
            // 
            this.txt_prog_path4.Location = new System.Drawing.Point(30, 206);
            this.txt_prog_path4.Name = "txt_prog_path4";
            this.txt_prog_path4.Size = new System.Drawing.Size(310, 20);
            // 
            // btn_prog4
            // 
            this.btn_prog4.Location = new System.Drawing.Point(345, 206);
            this.btn_prog4.Name = "btn_prog4";
            this.btn_prog4.Size = new System.Drawing.Size(75, 23);
            this.btn_prog4.Text = "参照...";
            this.btn_prog4.Click += new System.EventHandler(this.btn_prog4_Click);
            // 
            // chk_prog5
            // 
            this.chk_prog5.Location = new System.Drawing.Point(10, 234);
            this.chk_prog5.Name = "chk_prog5";
            this.chk_prog5.Text = "";
            this.chk_prog5.AutoSize = true;
            // 
            // cmb_prog_jikyoku5
            // 
            this.cmb_prog_jikyoku5.Location = new System.Drawing.Point(30, 234);
            this.cmb_prog_jikyoku5.Name = "cmb_prog_jikyoku5";
            this.cmb_prog_jikyoku5.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_prog_path5
            // 
            this.txt_prog_path5.Location = new System.Drawing.Point(30, 262);
            this.txt_prog_path5.Name = "txt_prog_path5";
            this.txt_prog_path5.Size = new System.Drawing.Size(310, 20);
            // 
            // btn_prog5
            // 
            this.btn_prog5.Location = new System.Drawing.Point(345, 262);
            this.btn_prog5.Name = "btn_prog5";
            this.btn_prog5.Size = new System.Drawing.Size(75, 23);
            this.btn_prog5.Text = "参照...";
            this.btn_prog5.Click += new System.EventHandler(this.btn_prog5_Click);
            // 
            // chk_brow1
            // 
            this.chk_brow1.Location = new System.Drawing.Point(10, 10);
            this.chk_brow1.Name = "chk_brow1";
            this.chk_brow1.Text = "";
            this.chk_brow1.AutoSize = true;
            // 
            // cmb_brow_jikyoku1
            // 
            this.cmb_brow_jikyoku1.Location = new System.Drawing.Point(30, 10);
            this.cmb_brow_jikyoku1.Name = "cmb_brow_jikyoku1";
            this.cmb_brow_jikyoku1.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_brow_url1
            // 
            this.txt_brow_url1.Location = new System.Drawing.Point(30, 38);
            this.txt_brow_url1.Name = "txt_brow_url1";
            this.txt_brow_url1.Size = new System.Drawing.Size(390, 20);
            // 
            // chk_brow2
            // 
            this.chk_brow2.Location = new System.Drawing.Point(10, 66);
            this.chk_brow2.Name = "chk_brow2";
            this.chk_brow2.Text = "";
            this.chk_brow2.AutoSize = true;
            // 
            // cmb_brow_jikyoku2
            // 
            this.cmb_brow_jikyoku2.Location = new System.Drawing.Point(30, 66);
            this.cmb_brow_jikyoku2.Name = "cmb_brow_jikyoku2";
            this.cmb_brow_jikyoku2.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_brow_url2
            // 
            this.txt_brow_url2.Location = new System.Drawing.Point(30, 94);
            this.txt_brow_url2.Name = "txt_brow_url2";
            this.txt_brow_url2.Size = new System.Drawing.Size(390, 20);
            // 
            // chk_brow3
            // 
            this.chk_brow3.Location = new System.Drawing.Point(10, 122);
            this.chk_brow3.Name = "chk_brow3";
            this.chk_brow3.Text = "";
            this.chk_brow3.AutoSize = true;
            // 
            // cmb_brow_jikyoku3
            // 
            this.cmb_brow_jikyoku3.Location = new System.Drawing.Point(30, 122);
            this.cmb_brow_jikyoku3.Name = "cmb_brow_jikyoku3";
            this.cmb_brow_jikyoku3.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_brow_url3
            // 
            this.txt_brow_url3.Location = new System.Drawing.Point(30, 150);
            this.txt_brow_url3.Name = "txt_brow_url3";
            this.txt_brow_url3.Size = new System.Drawing.Size(390, 20);
            // 
            // chk_brow4
            // 
            this.chk_brow4.Location = new System.Drawing.Point(10, 178);
            this.chk_brow4.Name = "chk_brow4";
            this.chk_brow4.Text = "";
            this.chk_brow4.AutoSize = true;
            // 
            // cmb_brow_jikyoku4
            // 
            this.cmb_brow_jikyoku4.Location = new System.Drawing.Point(30, 178);
            this.cmb_brow_jikyoku4.Name = "cmb_brow_jikyoku4";
            this.cmb_brow_jikyoku4.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_brow_url4
            // 
            this.txt_brow_url4.Location = new System.Drawing.Point(30, 206);
            this.txt_brow_url4.Name = "txt_brow_url4";
            this.txt_brow_url4.Size = new System.Drawing.Size(390, 20);
            // 
            // chk_brow5
            // 
            this.chk_brow5.Location = new System.Drawing.Point(10, 234);
            this.chk_brow5.Name = "chk_brow5";
            this.chk_brow5.Text = "";
            this.chk_brow5.AutoSize = true;
            // 
            // cmb_brow_jikyoku5
            // 
            this.cmb_brow_jikyoku5.Location = new System.Drawing.Point(30, 234);
            this.cmb_brow_jikyoku5.Name = "cmb_brow_jikyoku5";
            this.cmb_brow_jikyoku5.Size = new System.Drawing.Size(150, 20);
            // 
            // txt_brow_url5
            // 
            this.txt_brow_url5.Location = new System.Drawing.Point(30, 262);
            this.txt_brow_url5.Name = "txt_brow_url5";
            this.txt_brow_url5.Size = new System.Drawing.Size(390, 20);
            // 
            // lbl_mainte_1
            // 
            this.lbl_mainte_1.Location = new System.Drawing.Point(10, 13);
            this.lbl_mainte_1.Name = "lbl_mainte_1";
            this.lbl_mainte_1.Text = "稼働状態";
            this.lbl_mainte_1.AutoSize = true;
            // 
            // txt_kadou_jyoutai
            // 
            this.txt_kadou_jyoutai.Location = new System.Drawing.Point(150, 10);
            this.txt_kadou_jyoutai.Name = "txt_kadou_jyoutai";
            this.txt_kadou_jyoutai.Size = new System.Drawing.Size(100, 20);
            this.txt_kadou_jyoutai.ReadOnly = true;
            // 
            // btn_start
            // 
            this.btn_start.Location = new System.Drawing.Point(260, 9);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(75, 23);
            this.btn_start.Text = "開始";
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // btn_stop
            // 
            this.btn_stop.Location = new System.Drawing.Point(345, 9);
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.Size = new System.Drawing.Size(75, 23);
            this.btn_stop.Text = "停止";
            this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
            // 
            // btn_data_log
            // 
            this.btn_data_log.Location = new System.Drawing.Point(150, 60);
            this.btn_data_log.Name = "btn_data_log";
            this.btn_data_log.Size = new System.Drawing.Size(130, 23);
            this.btn_data_log.Text = "受信データログ";
            this.btn_data_log.Click += new System.EventHandler(this.btn_data_log_Click);
            // 
            // btn_system_log
            // 
            this.btn_system_log.Location = new System.Drawing.Point(150, 90);
            this.btn_system_log.Name = "btn_system_log";
            this.btn_system_log.Size = new System.Drawing.Size(130, 23);
            this.btn_system_log.Text = "システムログ";
            this.btn_system_log.Click += new System.EventHandler(this.btn_system_log_Click);
            // 
            // btn_trace_log
            // 
            this.btn_trace_log.Location = new System.Drawing.Point(150, 120);
            this.btn_trace_log.Name = "btn_trace_log";
            this.btn_trace_log.Size = new System.Drawing.Size(130, 23);
            this.btn_trace_log.Text = "トレースログ";
            this.btn_trace_log.Click += new System.EventHandler(this.btn_trace_log_Click);
            // 
            // btn_tyakureki_convert
            // 
            this.btn_tyakureki_convert.Location = new System.Drawing.Point(150, 170);
            this.btn_tyakureki_convert.Name = "btn_tyakureki_convert";
            this.btn_tyakureki_convert.Size = new System.Drawing.Size(130, 23);
            this.btn_tyakureki_convert.Text = "着信履歴の変換";
            this.btn_tyakureki_convert.Click += new System.EventHandler(this.btn_tyakureki_convert_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(470, 420);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.Text = "OK";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(555, 420);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.Text = "キャンセル";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // openFileDialog1
            // 
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // Settei
            // 
            this.ClientSize = new System.Drawing.Size(644, 455);
            this.Controls.Add(this.lst_selector);
            this.Controls.Add(this.pan_setsuzoku);
            this.Controls.Add(this.pan_popup);
            this.Controls.Add(this.pan_mail_account);
            this.Controls.Add(this.pan_tyakushin_tsuchi);
            this.Controls.Add(this.pan_mail_fax_tsuuchi);
            this.Controls.Add(this.pan_tel_kensaku);
            this.Controls.Add(this.pan_program);
            this.Controls.Add(this.pan_browser);
            this.Controls.Add(this.pan_mainte);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "Settei";
            this.Text = "設定";
            this.Load += new System.EventHandler(this.Settei_Load);
            this.Shown += new System.EventHandler(this.Settei_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Settei_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        internal System.Windows.Forms.ListBox lst_selector;
        internal System.Windows.Forms.Panel pan_setsuzoku;
        internal System.Windows.Forms.Panel pan_popup;
        internal System.Windows.Forms.Panel pan_mail_account;
        internal System.Windows.Forms.Panel pan_tyakushin_tsuchi;
        internal System.Windows.Forms.Panel pan_mail_fax_tsuuchi;
        internal System.Windows.Forms.Panel pan_tel_kensaku;
        internal System.Windows.Forms.Panel pan_program;
        internal System.Windows.Forms.Panel pan_browser;
        internal System.Windows.Forms.Panel pan_mainte;
        private System.Windows.Forms.Label lbl_setsuzoku_1;
        internal System.Windows.Forms.TextBox txt_cti_svr_addr;
        private System.Windows.Forms.Label lbl_setsuzoku_2;
        internal System.Windows.Forms.TextBox txt_listen_port;
        private System.Windows.Forms.Label lbl_setsuzoku_3;
        internal System.Windows.Forms.TextBox txt_smart_connect_port;
        internal System.Windows.Forms.CheckBox chk_auto_douki;
        private System.Windows.Forms.Label lbl_setsuzoku_4;
        internal System.Windows.Forms.ComboBox cmb_douki_kokyaku;
        private System.Windows.Forms.Label lbl_setsuzoku_5;
        internal System.Windows.Forms.ComboBox cmb_douki_tyakushin;
        private System.Windows.Forms.Label lbl_setsuzoku_6;
        internal System.Windows.Forms.ComboBox cmb_douki_settei;
        internal System.Windows.Forms.CheckBox chk_popup;
        internal System.Windows.Forms.CheckBox chk_tyakushin;
        internal System.Windows.Forms.CheckBox chk_telno_kensaku;
        internal System.Windows.Forms.CheckBox chk_mail_account;
        internal System.Windows.Forms.CheckBox chk_tyakushin_mail;
        internal System.Windows.Forms.RadioButton rbtn_popup_normal;
        internal System.Windows.Forms.RadioButton rbtn_popup_mini;
        private System.Windows.Forms.Label lbl_popup_1;
        internal System.Windows.Forms.ComboBox cmb_disp_posi_normal;
        private System.Windows.Forms.Label lbl_popup_2;
        internal System.Windows.Forms.ComboBox cmb_disp_poji_mini;
        private System.Windows.Forms.Label lbl_popup_3;
        internal System.Windows.Forms.TextBox txt_foreColor;
        internal System.Windows.Forms.Button btn_foreColor;
        private System.Windows.Forms.Label lbl_popup_4;
        internal System.Windows.Forms.TextBox txt_backColor;
        internal System.Windows.Forms.Button btn_backColor;
        private System.Windows.Forms.Label lbl_popup_5;
        internal System.Windows.Forms.TrackBar trb_toumeido;
        internal System.Windows.Forms.Button btn_sampleColor;
        private System.Windows.Forms.Label lbl_popup_6;
        internal System.Windows.Forms.TextBox txt_disp_timer;
        internal System.Windows.Forms.CheckBox chk_no_disp_on_fax;
        private System.Windows.Forms.Label lbl_mail_account_1;
        internal System.Windows.Forms.TextBox txt_USER_NM;
        private System.Windows.Forms.Label lbl_mail_account_2;
        internal System.Windows.Forms.TextBox txt_Mail;
        private System.Windows.Forms.Label lbl_mail_account_3;
        internal System.Windows.Forms.ComboBox Cmb_AccountKbn;
        private System.Windows.Forms.Label lbl_mail_account_4;
        internal System.Windows.Forms.TextBox txt_RecvSvr_Addr;
        internal System.Windows.Forms.TextBox txt_RecvSvr_Port;
        internal System.Windows.Forms.CheckBox chk_RecvSvr_SSL;
        private System.Windows.Forms.Label lbl_mail_account_5;
        internal System.Windows.Forms.TextBox txt_SendSvr_Addr;
        internal System.Windows.Forms.TextBox txt_SendSvr_Port;
        internal System.Windows.Forms.CheckBox chk_SendSvr_SSL;
        private System.Windows.Forms.Label lbl_mail_account_6;
        internal System.Windows.Forms.ComboBox cmb_SMTP_Auth_Houshiki;
        internal System.Windows.Forms.CheckBox chk_SMTP_Auth;
        private System.Windows.Forms.Label lbl_mail_account_7;
        internal System.Windows.Forms.TextBox txt_AccountNM;
        private System.Windows.Forms.Label lbl_mail_account_8;
        internal System.Windows.Forms.TextBox txt_MPasswd;
        internal System.Windows.Forms.Label lbl_imap_account;
        internal System.Windows.Forms.TextBox txt_imap_account;
        internal System.Windows.Forms.Label lbl_imap_tyuuigaki;
        private System.Windows.Forms.Label lbl_mail_account_9;
        internal System.Windows.Forms.TextBox txt_Recv_Poring;
        internal System.Windows.Forms.CheckBox chk_Recv_Poring_Flag;
        internal System.Windows.Forms.RadioButton rbtn_onsei;
        internal System.Windows.Forms.RadioButton rbtn_oto;
        internal System.Windows.Forms.RadioButton rbtn_none;
        internal System.Windows.Forms.Panel pan_onsei;
        internal System.Windows.Forms.Panel pan_oto;
        private System.Windows.Forms.Label lbl_onsei_1;
        internal System.Windows.Forms.TextBox txt_tou_mess;
        private System.Windows.Forms.Label lbl_onsei_2;
        internal System.Windows.Forms.TextBox txt_mitou_mess1;
        private System.Windows.Forms.Label lbl_onsei_3;
        internal System.Windows.Forms.TextBox txt_mitou_mess2;
        private System.Windows.Forms.Label lbl_onsei_4;
        internal System.Windows.Forms.TextBox txt_tou_saisei_kaisu;
        internal System.Windows.Forms.TextBox txt_mitou_saisei_kaisu;
        private System.Windows.Forms.Label lbl_oto_1;
        internal System.Windows.Forms.TextBox txt_wav_fname;
        internal System.Windows.Forms.Button btn_wav_select;
        internal System.Windows.Forms.RadioButton rbtn_toast;
        internal System.Windows.Forms.RadioButton rbtn_toast_off;
        internal System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.RadioButton rbtn_toast_kitei;
        internal System.Windows.Forms.TextBox txt_toast_title;
        internal System.Windows.Forms.RadioButton rbtn_toast_customize;
        internal System.Windows.Forms.Button btn_toast_customize;
        internal System.Windows.Forms.CheckBox chk_Tsuuchi1;
        internal System.Windows.Forms.TextBox txt_Tsuuchi_Maddr_1;
        internal System.Windows.Forms.ComboBox cmb_MojiCode1;
        internal System.Windows.Forms.CheckBox chk_Tsuuchi2;
        internal System.Windows.Forms.TextBox txt_Tsuuchi_Maddr_2;
        internal System.Windows.Forms.ComboBox cmb_MojiCode2;
        internal System.Windows.Forms.CheckBox chk_Tsuuchi3;
        internal System.Windows.Forms.TextBox txt_Tsuuchi_Maddr_3;
        internal System.Windows.Forms.ComboBox cmb_MojiCode3;
        internal System.Windows.Forms.RadioButton rbtn_kitei;
        internal System.Windows.Forms.Label lbl_mail_title;
        internal System.Windows.Forms.TextBox txt_mail_title;
        internal System.Windows.Forms.Label lbl_tyakushin_1;
        internal System.Windows.Forms.TextBox txt_Oshirase;
        internal System.Windows.Forms.RadioButton rbtn_customize;
        internal System.Windows.Forms.Label lbl_tyakushin_2;
        internal System.Windows.Forms.Button btn_customize;
        internal System.Windows.Forms.CheckBox chk_web_1;
        internal System.Windows.Forms.TextBox txt_site_1;
        internal System.Windows.Forms.TextBox txt_url_str_1;
        internal System.Windows.Forms.CheckBox chk_web_2;
        internal System.Windows.Forms.TextBox txt_site_2;
        internal System.Windows.Forms.TextBox txt_url_str_2;
        internal System.Windows.Forms.CheckBox chk_web_3;
        internal System.Windows.Forms.TextBox txt_site_3;
        internal System.Windows.Forms.TextBox txt_url_str_3;
        internal System.Windows.Forms.CheckBox chk_web_4;
        internal System.Windows.Forms.TextBox txt_site_4;
        internal System.Windows.Forms.TextBox txt_url_str_4;
        internal System.Windows.Forms.CheckBox chk_web_5;
        internal System.Windows.Forms.TextBox txt_site_5;
        internal System.Windows.Forms.TextBox txt_url_str_5;
        internal System.Windows.Forms.CheckBox chk_prog1;
        internal System.Windows.Forms.ComboBox cmb_prog_jikyoku1;
        internal System.Windows.Forms.TextBox txt_prog_path1;
        internal System.Windows.Forms.Button btn_prog1;
        internal System.Windows.Forms.CheckBox chk_prog2;
        internal System.Windows.Forms.ComboBox cmb_prog_jikyoku2;
        internal System.Windows.Forms.TextBox txt_prog_path2;
        internal System.Windows.Forms.Button btn_prog2;
        internal System.Windows.Forms.CheckBox chk_prog3;
        internal System.Windows.Forms.ComboBox cmb_prog_jikyoku3;
        internal System.Windows.Forms.TextBox txt_prog_path3;
        internal System.Windows.Forms.Button btn_prog3;
        internal System.Windows.Forms.CheckBox chk_prog4;
        internal System.Windows.Forms.ComboBox cmb_prog_jikyoku4;
        internal System.Windows.Forms.TextBox txt_prog_path4;
        internal System.Windows.Forms.Button btn_prog4;
        internal System.Windows.Forms.CheckBox chk_prog5;
        internal System.Windows.Forms.ComboBox cmb_prog_jikyoku5;
        internal System.Windows.Forms.TextBox txt_prog_path5;
        internal System.Windows.Forms.Button btn_prog5;
        internal System.Windows.Forms.CheckBox chk_brow1;
        internal System.Windows.Forms.ComboBox cmb_brow_jikyoku1;
        internal System.Windows.Forms.TextBox txt_brow_url1;
        internal System.Windows.Forms.CheckBox chk_brow2;
        internal System.Windows.Forms.ComboBox cmb_brow_jikyoku2;
        internal System.Windows.Forms.TextBox txt_brow_url2;
        internal System.Windows.Forms.CheckBox chk_brow3;
        internal System.Windows.Forms.ComboBox cmb_brow_jikyoku3;
        internal System.Windows.Forms.TextBox txt_brow_url3;
        internal System.Windows.Forms.CheckBox chk_brow4;
        internal System.Windows.Forms.ComboBox cmb_brow_jikyoku4;
        internal System.Windows.Forms.TextBox txt_brow_url4;
        internal System.Windows.Forms.CheckBox chk_brow5;
        internal System.Windows.Forms.ComboBox cmb_brow_jikyoku5;
        internal System.Windows.Forms.TextBox txt_brow_url5;
        private System.Windows.Forms.Label lbl_mainte_1;
        internal System.Windows.Forms.TextBox txt_kadou_jyoutai;
        internal System.Windows.Forms.Button btn_start;
        internal System.Windows.Forms.Button btn_stop;
        internal System.Windows.Forms.Button btn_data_log;
        internal System.Windows.Forms.Button btn_system_log;
        internal System.Windows.Forms.Button btn_trace_log;
        internal System.Windows.Forms.Button btn_tyakureki_convert;
        internal System.Windows.Forms.Button btn_ok;
        internal System.Windows.Forms.Button btn_cancel;
        internal System.Windows.Forms.Timer timer1;
        internal System.Windows.Forms.OpenFileDialog openFileDialog1;
        internal System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}

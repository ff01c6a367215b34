//------------------------------------------------------------------------------
// ユーザー設定（ユーザー スコープ）
//------------------------------------------------------------------------------
using System.Configuration;

namespace Hikari_Denwa_CTI_Client.Properties
{
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        // Mono は読み込まれていない設定を空で保存するので、保存の前に全ての設定を読み込む
        public override void Save()
        {
            foreach (SettingsProperty p in Properties)
            {
                object value = this[p.Name];
            }
            base.Save();
        }

        [UserScopedSetting, DefaultSettingValue("")] public string AccountKbn { get { return (string)this["AccountKbn"]; } set { this["AccountKbn"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string AccountNM { get { return (string)this["AccountNM"]; } set { this["AccountNM"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string App_Data { get { return (string)this["App_Data"]; } set { this["App_Data"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string IDBR_cti_svr_addr { get { return (string)this["IDBR_cti_svr_addr"]; } set { this["IDBR_cti_svr_addr"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string IDBR_listen_port { get { return (string)this["IDBR_listen_port"]; } set { this["IDBR_listen_port"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string IMAP4_AccountNM { get { return (string)this["IMAP4_AccountNM"]; } set { this["IMAP4_AccountNM"] = value; } }
        [UserScopedSetting, DefaultSettingValue("OFF")] public string InnorDB_Restore { get { return (string)this["InnorDB_Restore"]; } set { this["InnorDB_Restore"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string InnorDB_Restore_FPash { get { return (string)this["InnorDB_Restore_FPash"]; } set { this["InnorDB_Restore_FPash"] = value; } }
        [UserScopedSetting, DefaultSettingValue("OFF")] public string InnorDB_Syokika { get { return (string)this["InnorDB_Syokika"]; } set { this["InnorDB_Syokika"] = value; } }
        [UserScopedSetting, DefaultSettingValue("http://127.0.0.1:54216/license/")] public string License_Url { get { return (string)this["License_Url"]; } set { this["License_Url"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string MPasswd { get { return (string)this["MPasswd"]; } set { this["MPasswd"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string Mail { get { return (string)this["Mail"]; } set { this["Mail"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string Mail_Title { get { return (string)this["Mail_Title"]; } set { this["Mail_Title"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string MojiCode1 { get { return (string)this["MojiCode1"]; } set { this["MojiCode1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string MojiCode2 { get { return (string)this["MojiCode2"]; } set { this["MojiCode2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string MojiCode3 { get { return (string)this["MojiCode3"]; } set { this["MojiCode3"] = value; } }
        [UserScopedSetting, DefaultSettingValue("30")] public string NK { get { return (string)this["NK"]; } set { this["NK"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string Oshirase { get { return (string)this["Oshirase"]; } set { this["Oshirase"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string RecvSvr_Addr { get { return (string)this["RecvSvr_Addr"]; } set { this["RecvSvr_Addr"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string RecvSvr_Port { get { return (string)this["RecvSvr_Port"]; } set { this["RecvSvr_Port"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string RecvSvr_SSL { get { return (string)this["RecvSvr_SSL"]; } set { this["RecvSvr_SSL"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string Recv_Poring { get { return (string)this["Recv_Poring"]; } set { this["Recv_Poring"] = value; } }
        [UserScopedSetting, DefaultSettingValue("OFF")] public string Recv_Poring_Flag { get { return (string)this["Recv_Poring_Flag"]; } set { this["Recv_Poring_Flag"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string SMTP_Auth { get { return (string)this["SMTP_Auth"]; } set { this["SMTP_Auth"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string SMTP_Auth_Houshiki { get { return (string)this["SMTP_Auth_Houshiki"]; } set { this["SMTP_Auth_Houshiki"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string SendSvr_Addr { get { return (string)this["SendSvr_Addr"]; } set { this["SendSvr_Addr"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string SendSvr_Port { get { return (string)this["SendSvr_Port"]; } set { this["SendSvr_Port"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string SendSvr_SSL { get { return (string)this["SendSvr_SSL"]; } set { this["SendSvr_SSL"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string TM { get { return (string)this["TM"]; } set { this["TM"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string Toast_Title { get { return (string)this["Toast_Title"]; } set { this["Toast_Title"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string Toast_tuuchi { get { return (string)this["Toast_tuuchi"]; } set { this["Toast_tuuchi"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string Tsuuchi1 { get { return (string)this["Tsuuchi1"]; } set { this["Tsuuchi1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string Tsuuchi2 { get { return (string)this["Tsuuchi2"]; } set { this["Tsuuchi2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string Tsuuchi3 { get { return (string)this["Tsuuchi3"]; } set { this["Tsuuchi3"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string Tsuuchi_Maddr_1 { get { return (string)this["Tsuuchi_Maddr_1"]; } set { this["Tsuuchi_Maddr_1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string Tsuuchi_Maddr_2 { get { return (string)this["Tsuuchi_Maddr_2"]; } set { this["Tsuuchi_Maddr_2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string Tsuuchi_Maddr_3 { get { return (string)this["Tsuuchi_Maddr_3"]; } set { this["Tsuuchi_Maddr_3"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string USER_NM { get { return (string)this["USER_NM"]; } set { this["USER_NM"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_auto_douki { get { return (string)this["chk_auto_douki"]; } set { this["chk_auto_douki"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_brow1 { get { return (string)this["chk_brow1"]; } set { this["chk_brow1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_brow2 { get { return (string)this["chk_brow2"]; } set { this["chk_brow2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_brow3 { get { return (string)this["chk_brow3"]; } set { this["chk_brow3"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_brow4 { get { return (string)this["chk_brow4"]; } set { this["chk_brow4"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_brow5 { get { return (string)this["chk_brow5"]; } set { this["chk_brow5"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_mail_account { get { return (string)this["chk_mail_account"]; } set { this["chk_mail_account"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_mail_tsuuchi_houhou { get { return (string)this["chk_mail_tsuuchi_houhou"]; } set { this["chk_mail_tsuuchi_houhou"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_no_disp_on_fax { get { return (string)this["chk_no_disp_on_fax"]; } set { this["chk_no_disp_on_fax"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_popup { get { return (string)this["chk_popup"]; } set { this["chk_popup"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_prog1 { get { return (string)this["chk_prog1"]; } set { this["chk_prog1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_prog2 { get { return (string)this["chk_prog2"]; } set { this["chk_prog2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_prog3 { get { return (string)this["chk_prog3"]; } set { this["chk_prog3"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_prog4 { get { return (string)this["chk_prog4"]; } set { this["chk_prog4"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_prog5 { get { return (string)this["chk_prog5"]; } set { this["chk_prog5"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_telno_kensaku { get { return (string)this["chk_telno_kensaku"]; } set { this["chk_telno_kensaku"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_tyakushin { get { return (string)this["chk_tyakushin"]; } set { this["chk_tyakushin"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_tyakushin_mail { get { return (string)this["chk_tyakushin_mail"]; } set { this["chk_tyakushin_mail"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_web_1 { get { return (string)this["chk_web_1"]; } set { this["chk_web_1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_web_2 { get { return (string)this["chk_web_2"]; } set { this["chk_web_2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_web_3 { get { return (string)this["chk_web_3"]; } set { this["chk_web_3"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_web_4 { get { return (string)this["chk_web_4"]; } set { this["chk_web_4"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string chk_web_5 { get { return (string)this["chk_web_5"]; } set { this["chk_web_5"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string cmb_brow_jikyoku1 { get { return (string)this["cmb_brow_jikyoku1"]; } set { this["cmb_brow_jikyoku1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string cmb_brow_jikyoku2 { get { return (string)this["cmb_brow_jikyoku2"]; } set { this["cmb_brow_jikyoku2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string cmb_brow_jikyoku3 { get { return (string)this["cmb_brow_jikyoku3"]; } set { this["cmb_brow_jikyoku3"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string cmb_brow_jikyoku4 { get { return (string)this["cmb_brow_jikyoku4"]; } set { this["cmb_brow_jikyoku4"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string cmb_brow_jikyoku5 { get { return (string)this["cmb_brow_jikyoku5"]; } set { this["cmb_brow_jikyoku5"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string cmb_douki_kokyaku { get { return (string)this["cmb_douki_kokyaku"]; } set { this["cmb_douki_kokyaku"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string cmb_douki_settei { get { return (string)this["cmb_douki_settei"]; } set { this["cmb_douki_settei"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string cmb_douki_tyakushin { get { return (string)this["cmb_douki_tyakushin"]; } set { this["cmb_douki_tyakushin"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string cmb_prog_jikyoku1 { get { return (string)this["cmb_prog_jikyoku1"]; } set { this["cmb_prog_jikyoku1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string cmb_prog_jikyoku2 { get { return (string)this["cmb_prog_jikyoku2"]; } set { this["cmb_prog_jikyoku2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string cmb_prog_jikyoku3 { get { return (string)this["cmb_prog_jikyoku3"]; } set { this["cmb_prog_jikyoku3"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string cmb_prog_jikyoku4 { get { return (string)this["cmb_prog_jikyoku4"]; } set { this["cmb_prog_jikyoku4"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string cmb_prog_jikyoku5 { get { return (string)this["cmb_prog_jikyoku5"]; } set { this["cmb_prog_jikyoku5"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string cti_svr_addr { get { return (string)this["cti_svr_addr"]; } set { this["cti_svr_addr"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string disp_poji_mini { get { return (string)this["disp_poji_mini"]; } set { this["disp_poji_mini"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string disp_posi_normal { get { return (string)this["disp_posi_normal"]; } set { this["disp_posi_normal"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string disp_timer { get { return (string)this["disp_timer"]; } set { this["disp_timer"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string gw_addr { get { return (string)this["gw_addr"]; } set { this["gw_addr"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string line { get { return (string)this["line"]; } set { this["line"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string listen_port { get { return (string)this["listen_port"]; } set { this["listen_port"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string mac_addr { get { return (string)this["mac_addr"]; } set { this["mac_addr"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string mitou_mess1 { get { return (string)this["mitou_mess1"]; } set { this["mitou_mess1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string mitou_mess2 { get { return (string)this["mitou_mess2"]; } set { this["mitou_mess2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string mitou_saisei_kaisu { get { return (string)this["mitou_saisei_kaisu"]; } set { this["mitou_saisei_kaisu"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string pc_name { get { return (string)this["pc_name"]; } set { this["pc_name"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string popupMini_back_argb { get { return (string)this["popupMini_back_argb"]; } set { this["popupMini_back_argb"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string popupMini_box_argb { get { return (string)this["popupMini_box_argb"]; } set { this["popupMini_box_argb"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string popup_disp { get { return (string)this["popup_disp"]; } set { this["popup_disp"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string site_1 { get { return (string)this["site_1"]; } set { this["site_1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string site_2 { get { return (string)this["site_2"]; } set { this["site_2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string site_3 { get { return (string)this["site_3"]; } set { this["site_3"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string site_4 { get { return (string)this["site_4"]; } set { this["site_4"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string site_5 { get { return (string)this["site_5"]; } set { this["site_5"] = value; } }
        [UserScopedSetting, DefaultSettingValue("OFF")] public string top_most { get { return (string)this["top_most"]; } set { this["top_most"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string tou_mess { get { return (string)this["tou_mess"]; } set { this["tou_mess"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string tou_saisei_kaisu { get { return (string)this["tou_saisei_kaisu"]; } set { this["tou_saisei_kaisu"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string txt_brow_url1 { get { return (string)this["txt_brow_url1"]; } set { this["txt_brow_url1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string txt_brow_url2 { get { return (string)this["txt_brow_url2"]; } set { this["txt_brow_url2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string txt_brow_url3 { get { return (string)this["txt_brow_url3"]; } set { this["txt_brow_url3"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string txt_brow_url4 { get { return (string)this["txt_brow_url4"]; } set { this["txt_brow_url4"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string txt_brow_url5 { get { return (string)this["txt_brow_url5"]; } set { this["txt_brow_url5"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string txt_prog_path1 { get { return (string)this["txt_prog_path1"]; } set { this["txt_prog_path1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string txt_prog_path2 { get { return (string)this["txt_prog_path2"]; } set { this["txt_prog_path2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string txt_prog_path3 { get { return (string)this["txt_prog_path3"]; } set { this["txt_prog_path3"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string txt_prog_path4 { get { return (string)this["txt_prog_path4"]; } set { this["txt_prog_path4"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string txt_prog_path5 { get { return (string)this["txt_prog_path5"]; } set { this["txt_prog_path5"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string txt_smart_connect_port { get { return (string)this["txt_smart_connect_port"]; } set { this["txt_smart_connect_port"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string tyakushin_dousa { get { return (string)this["tyakushin_dousa"]; } set { this["tyakushin_dousa"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string url_str_1 { get { return (string)this["url_str_1"]; } set { this["url_str_1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string url_str_2 { get { return (string)this["url_str_2"]; } set { this["url_str_2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string url_str_3 { get { return (string)this["url_str_3"]; } set { this["url_str_3"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string url_str_4 { get { return (string)this["url_str_4"]; } set { this["url_str_4"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string url_str_5 { get { return (string)this["url_str_5"]; } set { this["url_str_5"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string wav_file { get { return (string)this["wav_file"]; } set { this["wav_file"] = value; } }
        [UserScopedSetting, DefaultSettingValue("100")] public int trb_toumeido { get { return (int)this["trb_toumeido"]; } set { this["trb_toumeido"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")] public bool IsUpgrated { get { return (bool)this["IsUpgrated"]; } set { this["IsUpgrated"] = value; } }
    }
}

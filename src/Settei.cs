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
        /// <summary>
        /// Shows exactly one of the nine section panels and hides the other eight, chosen by the
        /// section title passed in. Each case sets all nine panels, so a panel's state never
        /// depends on which section was shown before. A new panel must be hidden in every case or
        /// it stays visible beside the others.
        /// </summary>
        private void select_gamen(string title)
        {
            // The titles are matched exactly, so a title with a different spelling or stray
            // whitespace falls through to the default branch and the connection panel appears
            // instead of the wanted one.
            switch (title)
            {
                // A renamed section title has to be changed in this case label as well. Otherwise
                // selecting that section quietly shows the connection panel.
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

                // The maintenance panel is the last of the nine. A new section also needs its own
                // case here, with its panel set to true and all the others set to false.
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

                // An unknown, empty or null title ends up here and shows the connection panel, the
                // same as "接続設定". Because of this fallback the window always has exactly one panel
                // visible, whatever title it is given.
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

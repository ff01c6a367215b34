/*
 * Reuses the base editor for the toast table's '01' row and shows the seconds box, so saving also
 * writes byou.
 */
namespace Hikari_Denwa_CTI_Client
{
    // トースト通知の文面（M_SOUSHIN_BUNSHO_TOAST の '01'）の編集
    public class message_customize_toast : message_customize
    {
        public message_customize_toast()
        {
            this.Text = "トースト通知の文面";
            lbl_byou.Visible = true;
            txt_byou.Visible = true;
        }

        protected override string table_name
        {
            get { return "M_SOUSHIN_BUNSHO_TOAST"; }
        }
    }
}

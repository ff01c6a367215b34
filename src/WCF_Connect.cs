using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Client
{
    public partial class WCF_Connect : Form
    {
        public void chk_cti_folder_callback() { }
        public void sql_query_callback() { }
    }
}

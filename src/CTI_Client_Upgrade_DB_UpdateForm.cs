using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Client
{
    public partial class CTI_Client_Upgrade_DB_UpdateForm : Form
    {
    }
}

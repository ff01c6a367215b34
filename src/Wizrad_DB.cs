using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Client
{
    public partial class Wizrad_DB : Form
    {
    }
}

/*
 * On load, fills the dialog with the running application's name and version and with the VERSION
 * value of the '01' row of M_DB_VER. The application labels are set before the query, so they
 * still show if it fails; a missing row leaves only the database label's prefix, and a failed
 * query shows an error box and leaves that label empty.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Client
{
    // バージョン情報
    public partial class version_info : Form
    {
        public version_info()
        {
            InitializeComponent();
        }

        private void version_info_Load(object sender, EventArgs e)
        {
            lbl_product.Text = Application.ProductName;
            lbl_version.Text = "バージョン　" + Application.ProductVersion;
            try
            {
                DataTable dt = new DataTable();
                using (SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data))
                {
                    cn.Open();
                    new SqlCeDataAdapter("SELECT VERSION FROM M_DB_VER WHERE ID = '01'", cn).Fill(dt);
                }
                lbl_db_version.Text = "データベース　" + (dt.Rows.Count > 0 ? dt.Rows[0]["VERSION"].ToString() : "");
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

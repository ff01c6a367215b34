/*
 * Loads the subject, body and, where the table has a byou column, the seconds value of the '01'
 * row of the table named by table_name into the text boxes when the form loads, and writes them
 * back with the current time when Save is clicked. The save statement sets byou only while
 * txt_byou is visible, so a subclass that shows that box also saves it. A successful save sets
 * DialogResult to OK, which closes a form shown with ShowDialog; any failure shows a message box
 * and leaves the form open.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Client
{
    // 着信通知メールの文面（M_SOUSHIN_BUNSHO の '01'）の編集
    public partial class message_customize : Form
    {
        public message_customize()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Virtual so that a subclass can point the same load and save code at another table.
        /// </summary>
        protected virtual string table_name
        {
            get { return "M_SOUSHIN_BUNSHO"; }
        }

        private void message_customize_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                using (SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data))
                {
                    cn.Open();
                    new SqlCeDataAdapter("SELECT * FROM " + table_name + " WHERE BUNSHO_ID = '01'", cn).Fill(dt);
                }
                if (dt.Rows.Count > 0)
                {
                    txt_kenmei.Text = dt.Rows[0]["Kenmei"].ToString();
                    txt_honbun.Text = dt.Rows[0]["Honbun"].ToString();
                    // A table without a byou column leaves txt_byou unchanged instead of throwing.
                    if (dt.Columns.Contains("byou")) txt_byou.Text = dt.Rows[0]["byou"].ToString();
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                using (SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data))
                {
                    cn.Open();
                    SqlCeCommand cmd = cn.CreateCommand();
                    cmd.CommandText = "UPDATE " + table_name + " SET Kenmei = @p0, Honbun = @p1, Upd_Date = @p2" + (txt_byou.Visible ? ", byou = @p3" : "") + " WHERE BUNSHO_ID = '01'";
                    cmd.Parameters.AddWithValue("@p0", txt_kenmei.Text);
                    cmd.Parameters.AddWithValue("@p1", txt_honbun.Text);
                    cmd.Parameters.AddWithValue("@p2", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@p3", txt_byou.Text.Trim());
                    cmd.ExecuteNonQuery();
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

/*
 * Lists the mail history from the inner database, newest first, with the matching customer beside
 * each mail, and opens a mail's saved .eml file on double-click. Load fills a DataTable and binds
 * it to the grid. The double-click handler reads mail_box and uid back from the bound row to build
 * a path under Program.Data_Folder. Errors in either step go to Logs_MessageBox, which logs them
 * and shows them.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Client
{
    // メール履歴一覧（内部データベース、新しい順）
    public partial class MailRireki : Form
    {
        public MailRireki()
        {
            InitializeComponent();
        }

        private void MailRireki_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                using (SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data))
                {
                    cn.Open();
                    // A kbn of '1' is shown as received, and any other value, NULL included, as
                    // sent. The LEFT JOIN keeps mails with no matching customer and leaves their
                    // name columns empty. mail_box and uid are selected only to build the file
                    // path.
                    string sql = "SELECT m.mail_bi AS 日時, CASE m.kbn WHEN '1' THEN '受信' ELSE '送信' END AS 種別, m.kenmei AS 件名,\r\n" +
                                 "m.SX_MailAddr AS 差出人, m.RX_MailAddr AS 宛先, k.name AS 担当者名, k.corp_name AS 会社名, m.mail_box, m.uid\r\n" +
                                 "FROM mail_rireki m LEFT JOIN m_kokyaku k ON k.id = m.id\r\n" +
                                 "ORDER BY m.mail_bi DESC";
                    new SqlCeDataAdapter(sql, cn).Fill(dt);
                }
                // Binding the table gives each grid row a DataRowView, which the double-click
                // handler reads.
                dgv_rireki.DataSource = dt;
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 保存したメール（.eml）を開く
        private void dgv_rireki_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives RowIndex -1, which is ignored.
            if (e.RowIndex < 0) return;
            try
            {
                DataRowView row = (DataRowView)dgv_rireki.Rows[e.RowIndex].DataBoundItem;
                // For example, mail_box INBOX and uid 42 give Data_Folder\mail\INBOX\42.eml.
                string eml_path = System.IO.Path.Combine(Program.Data_Folder, "mail", row["mail_box"].ToString(), row["uid"] + ".eml");
                // The file opens in the program associated with .eml. A missing file or
                // association throws and ends in the error box.
                Process.Start(eml_path);
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

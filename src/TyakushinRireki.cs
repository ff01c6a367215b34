/*
 * Shows the incoming-call history in a grid: on load it reads tyakushin_rireki from the internal
 * SQL Server Compact database, newest first, and joins m_kokyaku on id to add the contact and
 * company names.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Client
{
    // 着信履歴一覧（内部データベース、新しい順）
    public partial class TyakushinRireki : Form
    {
        public TyakushinRireki()
        {
            InitializeComponent();
        }

        private void TyakushinRireki_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                using (SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data))
                {
                    cn.Open();
                    // The LEFT JOIN keeps calls whose id has no customer row; their name columns
                    // come back as DBNull.
                    string sql = "SELECT t.taiou_bi AS 着信日時, t.tel_no AS 電話番号, t.jikyoku_no AS 自局番号, t.id AS 顧客ID, k.name AS 担当者名, k.corp_name AS 会社名\r\n" +
                                 "FROM tyakushin_rireki t LEFT JOIN m_kokyaku k ON k.id = t.id\r\n" +
                                 "ORDER BY t.taiou_bi DESC";
                    new SqlCeDataAdapter(sql, cn).Fill(dt);
                }
                dgv_rireki.DataSource = dt;
            }
            catch (Exception ex)
            {
                // Any failure to open or read leaves the grid unbound and only shows the message.
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

/*
 * When shown, the form reads every call-history row with no customer id and updates each one with
 * the lowest customer id whose phone, mobile, IP phone or fax field matches the row's number. The
 * progress bar advances once per row. Any exception is shown in an error box, and the form closes
 * either way.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Hikari_Denwa_CTI_Client
{
    // 着信履歴の変換（2020年）：顧客IDの無い着信履歴に、電話番号が一致する顧客のIDを入れる
    public partial class CTI_Client_Upgrade_DB_UpdateForm : Form
    {
        public CTI_Client_Upgrade_DB_UpdateForm()
        {
            InitializeComponent();
        }

        private void CTI_Client_Upgrade_DB_UpdateForm_Shown(object sender, EventArgs e)
        {
            try
            {
                using (SqlCeConnection cn = new SqlCeConnection(Properties.Settings.Default.App_Data))
                {
                    cn.Open();
                    DataTable dt = new DataTable();
                    new SqlCeDataAdapter("SELECT taiou_bi, tel_no FROM tyakushin_rireki WHERE id IS NULL", cn).Fill(dt);
                    // Math.Max keeps Maximum at 1 when no rows are found; with 3 rows, Value ends
                    // at 3.
                    prg_henkan.Maximum = Math.Max(1, dt.Rows.Count);
                    foreach (DataRow row in dt.Rows)
                    {
                        SqlCeCommand cmd = cn.CreateCommand();
                        // With customers 5 and 9 sharing a number, MIN picks 5. With no match, id
                        // stays NULL.
                        cmd.CommandText = "UPDATE tyakushin_rireki SET id = (SELECT MIN(id) FROM m_kokyaku WHERE @p0 IN (tel1, tel2, tel3, mobile, ip_tel, fax))\r\n" +
                                          "WHERE id IS NULL AND taiou_bi = @p1 AND tel_no = @p0";
                        cmd.Parameters.AddWithValue("@p0", row["tel_no"].ToString());
                        cmd.Parameters.AddWithValue("@p1", row["taiou_bi"].ToString());
                        cmd.ExecuteNonQuery();
                        prg_henkan.Value++;
                        // This lets the bar repaint while the loop runs on the UI thread inside
                        // Shown.
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Close();
        }
    }
}

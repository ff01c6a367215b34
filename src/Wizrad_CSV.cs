/*
 * Moves the CTI server's m_kokyaku or m_gaisen table to or from a Shift_JIS CSV file, as chosen by
 * the radio buttons. The run button opens a CtiServerDB and hands it to export_csv or import_csv.
 * Each returns a row count, or -1 when import stops after its own warning, and only counts of zero
 * or more are reported. export_csv writes a header of column names, then one line per row ordered
 * by id. import_csv checks the header against the table's columns before replacing rows by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace Hikari_Denwa_CTI_Client
{
    // データ インポート/エクスポート ウイザード（CTIサーバーの顧客情報・外線情報と Shift_JIS の CSV）
    public partial class Wizrad_CSV : Form
    {
        public Wizrad_CSV()
        {
            InitializeComponent();
        }

        // 選んだデータのテーブル
        private string table_name()
        {
            // Any state other than customers checked gives m_gaisen.
            return rbtn_kokyaku.Checked ? "m_kokyaku" : "m_gaisen";
        }

        private void btn_sansyou_Click(object sender, EventArgs e)
        {
            // Import picks an existing file and export picks a save target; the current text is
            // offered as the starting name.
            FileDialog dlg = rbtn_import.Checked ? new OpenFileDialog() : new SaveFileDialog();
            dlg.Filter = "CSVファイル|*.csv|すべてのファイル|*.*";
            dlg.FileName = txt_file_path.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txt_file_path.Text = dlg.FileName;
            }
            dlg.Dispose();
        }

        private void btn_jikkou_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txt_file_path.Text))
            {
                Logs_MessageBox.Show("CSVファイルを指定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                CtiServerDB db = new CtiServerDB();
                // A missing proxy ends the run here with no message from this form.
                if (db.proxy == null)
                {
                    return;
                }
                int count = rbtn_import.Checked ? import_csv(db) : export_csv(db);
                db.close();
                // -1 means the import was stopped and its reason has already been shown.
                if (count >= 0)
                {
                    Logs_MessageBox.Show(count + "件を" + (rbtn_import.Checked ? "取り込みました。" : "書き出しました。"), "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 書出：見出し行（列名）とデータ行、必要な項目は " で囲む
        private int export_csv(CtiServerDB db)
        {
            DataTable dt = db.query("SELECT * FROM " + table_name() + " ORDER BY id");
            using (StreamWriter sw = new StreamWriter(txt_file_path.Text, false, Encoding.GetEncoding("Shift_JIS")))
            {
                List<string> fields = new List<string>();
                foreach (DataColumn col in dt.Columns)
                {
                    fields.Add(csv_field(col.ColumnName));
                }
                sw.Write(String.Join(",", fields) + "\r\n");
                foreach (DataRow row in dt.Rows)
                {
                    fields.Clear();
                    foreach (DataColumn col in dt.Columns)
                    {
                        // Every value goes through ToString, so DBNull is written as an empty
                        // field.
                        fields.Add(csv_field(row[col].ToString()));
                    }
                    sw.Write(String.Join(",", fields) + "\r\n");
                }
            }
            return dt.Rows.Count;
        }

        private static string csv_field(string value)
        {
            // Only values containing a comma, quote or line break are quoted, with inner quotes
            // doubled: a"b,c becomes "a""b,c".
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }

        // 取込：見出し行の列がすべてテーブルにあるときだけ、同じ id の行を置き換える
        private int import_csv(CtiServerDB db)
        {
            // WHERE 1 = 0 returns no rows, only the table's columns, which are used to check the
            // CSV header.
            DataTable cols = db.query("SELECT * FROM " + table_name() + " WHERE 1 = 0");
            List<string[]> rows = new List<string[]>();
            string[] header;
            using (TextFieldParser parser = new TextFieldParser(txt_file_path.Text, Encoding.GetEncoding("Shift_JIS")))
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                // The first record is the header; an empty file leaves it null, which then fails
                // the id check below.
                header = parser.ReadFields();
                while (!parser.EndOfData)
                {
                    rows.Add(parser.ReadFields());
                }
            }
            int id_index = -1;
            for (int i = 0; header != null && i < header.Length; i++)
            {
                // Stops at the first header name that is not a table column, before anything is
                // changed.
                if (!cols.Columns.Contains(header[i]))
                {
                    Logs_MessageBox.Show("CSVファイルに不明な列があります：" + header[i] + "\r\n取り込みを中止しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }
                // The id column locates the row each record replaces; the == comparison is exact
                // and case-sensitive.
                if (header[i] == "id") id_index = i;
            }
            if (id_index < 0)
            {
                Logs_MessageBox.Show("CSVファイルに id の列がありません。\r\n取り込みを中止しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }

            foreach (string[] row in rows)
            {
                List<string> values = new List<string>();
                for (int i = 0; i < header.Length; i++)
                {
                    // Records shorter than the header get empty strings for the missing fields,
                    // and fields past the header are ignored.
                    values.Add(Kokyaku.sql_atai(i < row.Length ? row[i] : "", 1));
                }
                // Deleting and then inserting each record replaces a row with the same id or adds
                // a new one; the returned count is every record read.
                db.exec_nonquery("DELETE FROM " + table_name() + " WHERE id = " + Kokyaku.sql_atai(row[id_index], 2));
                db.exec_nonquery("INSERT INTO " + table_name() + " (" + String.Join(", ", header) + ") VALUES (" + String.Join(", ", values) + ")");
            }
            return rows.Count;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

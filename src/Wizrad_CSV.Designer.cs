namespace Hikari_Denwa_CTI_Client
{
    partial class Wizrad_CSV
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード
        private void InitializeComponent()
        {
            this.grp_syori = new System.Windows.Forms.GroupBox();
            this.rbtn_import = new System.Windows.Forms.RadioButton();
            this.rbtn_export = new System.Windows.Forms.RadioButton();
            this.grp_data = new System.Windows.Forms.GroupBox();
            this.rbtn_kokyaku = new System.Windows.Forms.RadioButton();
            this.rbtn_gaisen = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_file_path = new System.Windows.Forms.TextBox();
            this.btn_sansyou = new System.Windows.Forms.Button();
            this.btn_jikkou = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.grp_syori.SuspendLayout();
            this.grp_data.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_syori
            // 
            this.grp_syori.Controls.Add(this.rbtn_import);
            this.grp_syori.Controls.Add(this.rbtn_export);
            this.grp_syori.Location = new System.Drawing.Point(12, 12);
            this.grp_syori.Name = "grp_syori";
            this.grp_syori.Size = new System.Drawing.Size(170, 70);
            this.grp_syori.Text = "処理";
            // 
            // rbtn_import
            // 
            this.rbtn_import.Checked = true;
            this.rbtn_import.Location = new System.Drawing.Point(12, 18);
            this.rbtn_import.Name = "rbtn_import";
            this.rbtn_import.Size = new System.Drawing.Size(150, 20);
            this.rbtn_import.TabIndex = 0;
            this.rbtn_import.TabStop = true;
            this.rbtn_import.Text = "取込";
            // 
            // rbtn_export
            // 
            this.rbtn_export.Location = new System.Drawing.Point(12, 42);
            this.rbtn_export.Name = "rbtn_export";
            this.rbtn_export.Size = new System.Drawing.Size(150, 20);
            this.rbtn_export.TabIndex = 1;
            this.rbtn_export.Text = "書出";
            // 
            // grp_data
            // 
            this.grp_data.Controls.Add(this.rbtn_kokyaku);
            this.grp_data.Controls.Add(this.rbtn_gaisen);
            this.grp_data.Location = new System.Drawing.Point(192, 12);
            this.grp_data.Name = "grp_data";
            this.grp_data.Size = new System.Drawing.Size(170, 70);
            this.grp_data.Text = "データ";
            // 
            // rbtn_kokyaku
            // 
            this.rbtn_kokyaku.Checked = true;
            this.rbtn_kokyaku.Location = new System.Drawing.Point(12, 18);
            this.rbtn_kokyaku.Name = "rbtn_kokyaku";
            this.rbtn_kokyaku.Size = new System.Drawing.Size(150, 20);
            this.rbtn_kokyaku.TabIndex = 0;
            this.rbtn_kokyaku.TabStop = true;
            this.rbtn_kokyaku.Text = "顧客情報";
            // 
            // rbtn_gaisen
            // 
            this.rbtn_gaisen.Location = new System.Drawing.Point(12, 42);
            this.rbtn_gaisen.Name = "rbtn_gaisen";
            this.rbtn_gaisen.Size = new System.Drawing.Size(150, 20);
            this.rbtn_gaisen.TabIndex = 1;
            this.rbtn_gaisen.Text = "外線情報";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 95);
            this.label1.Name = "label1";
            this.label1.Text = "CSVファイル";
            // 
            // txt_file_path
            // 
            this.txt_file_path.Location = new System.Drawing.Point(90, 92);
            this.txt_file_path.Name = "txt_file_path";
            this.txt_file_path.Size = new System.Drawing.Size(200, 19);
            this.txt_file_path.TabIndex = 2;
            // 
            // btn_sansyou
            // 
            this.btn_sansyou.Location = new System.Drawing.Point(296, 90);
            this.btn_sansyou.Name = "btn_sansyou";
            this.btn_sansyou.Size = new System.Drawing.Size(66, 23);
            this.btn_sansyou.TabIndex = 3;
            this.btn_sansyou.Text = "参照...";
            this.btn_sansyou.Click += new System.EventHandler(this.btn_sansyou_Click);
            // 
            // btn_jikkou
            // 
            this.btn_jikkou.Location = new System.Drawing.Point(206, 125);
            this.btn_jikkou.Name = "btn_jikkou";
            this.btn_jikkou.Size = new System.Drawing.Size(75, 25);
            this.btn_jikkou.TabIndex = 4;
            this.btn_jikkou.Text = "実行";
            this.btn_jikkou.Click += new System.EventHandler(this.btn_jikkou_Click);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(287, 125);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 25);
            this.btn_close.TabIndex = 5;
            this.btn_close.Text = "閉じる";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // Wizrad_CSV
            // 
            this.ClientSize = new System.Drawing.Size(376, 162);
            this.Controls.Add(this.grp_syori);
            this.Controls.Add(this.grp_data);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_file_path);
            this.Controls.Add(this.btn_sansyou);
            this.Controls.Add(this.btn_jikkou);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Wizrad_CSV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ インポート/エクスポート ウイザード";
            this.grp_syori.ResumeLayout(false);
            this.grp_data.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.GroupBox grp_syori;
        internal System.Windows.Forms.RadioButton rbtn_import;
        internal System.Windows.Forms.RadioButton rbtn_export;
        private System.Windows.Forms.GroupBox grp_data;
        internal System.Windows.Forms.RadioButton rbtn_kokyaku;
        internal System.Windows.Forms.RadioButton rbtn_gaisen;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txt_file_path;
        private System.Windows.Forms.Button btn_sansyou;
        internal System.Windows.Forms.Button btn_jikkou;
        private System.Windows.Forms.Button btn_close;
    }
}

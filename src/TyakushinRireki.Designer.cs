namespace Hikari_Denwa_CTI_Client
{
    partial class TyakushinRireki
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
            this.dgv_rireki = new System.Windows.Forms.DataGridView();
            this.btn_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_rireki)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_rireki
            // 
            this.dgv_rireki.AllowUserToAddRows = false;
            this.dgv_rireki.AllowUserToDeleteRows = false;
            this.dgv_rireki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_rireki.Location = new System.Drawing.Point(12, 12);
            this.dgv_rireki.Name = "dgv_rireki";
            this.dgv_rireki.ReadOnly = true;
            this.dgv_rireki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_rireki.Size = new System.Drawing.Size(660, 400);
            this.dgv_rireki.TabIndex = 0;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Location = new System.Drawing.Point(597, 420);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 25);
            this.btn_close.TabIndex = 1;
            this.btn_close.Text = "閉じる";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // TyakushinRireki
            // 
            this.ClientSize = new System.Drawing.Size(684, 457);
            this.Controls.Add(this.dgv_rireki);
            this.Controls.Add(this.btn_close);
            this.Name = "TyakushinRireki";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "着信履歴一覧";
            this.Load += new System.EventHandler(this.TyakushinRireki_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_rireki)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        internal System.Windows.Forms.DataGridView dgv_rireki;
        private System.Windows.Forms.Button btn_close;
    }
}

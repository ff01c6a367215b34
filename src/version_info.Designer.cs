namespace Hikari_Denwa_CTI_Client
{
    partial class version_info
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
            this.lbl_product = new System.Windows.Forms.Label();
            this.lbl_version = new System.Windows.Forms.Label();
            this.lbl_db_version = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_product
            // 
            this.lbl_product.AutoSize = true;
            this.lbl_product.Location = new System.Drawing.Point(20, 20);
            this.lbl_product.Name = "lbl_product";
            // 
            // lbl_version
            // 
            this.lbl_version.AutoSize = true;
            this.lbl_version.Location = new System.Drawing.Point(20, 50);
            this.lbl_version.Name = "lbl_version";
            // 
            // lbl_db_version
            // 
            this.lbl_db_version.AutoSize = true;
            this.lbl_db_version.Location = new System.Drawing.Point(20, 80);
            this.lbl_db_version.Name = "lbl_db_version";
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(227, 110);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 25);
            this.btn_ok.Text = "OK";
            // 
            // version_info
            // 
            this.AcceptButton = this.btn_ok;
            this.ClientSize = new System.Drawing.Size(314, 147);
            this.Controls.Add(this.lbl_product);
            this.Controls.Add(this.lbl_version);
            this.Controls.Add(this.lbl_db_version);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "version_info";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "バージョン情報";
            this.Load += new System.EventHandler(this.version_info_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        internal System.Windows.Forms.Label lbl_product;
        internal System.Windows.Forms.Label lbl_version;
        internal System.Windows.Forms.Label lbl_db_version;
        private System.Windows.Forms.Button btn_ok;
    }
}

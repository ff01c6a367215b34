namespace Hikari_Denwa_CTI_Client
{
    partial class License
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
            this.label1 = new System.Windows.Forms.Label();
            this.txt_license_key = new System.Windows.Forms.TextBox();
            this.btn_touroku = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "ライセンスキー";
            // 
            // txt_license_key
            // 
            this.txt_license_key.Location = new System.Drawing.Point(100, 12);
            this.txt_license_key.Name = "txt_license_key";
            this.txt_license_key.Size = new System.Drawing.Size(260, 19);
            this.txt_license_key.TabIndex = 0;
            // 
            // btn_touroku
            // 
            this.btn_touroku.Location = new System.Drawing.Point(204, 45);
            this.btn_touroku.Name = "btn_touroku";
            this.btn_touroku.Size = new System.Drawing.Size(75, 25);
            this.btn_touroku.TabIndex = 1;
            this.btn_touroku.Text = "登録";
            this.btn_touroku.Click += new System.EventHandler(this.btn_touroku_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(285, 45);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_cancel.TabIndex = 2;
            this.btn_cancel.Text = "キャンセル";
            // 
            // License
            // 
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(374, 82);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_license_key);
            this.Controls.Add(this.btn_touroku);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "License";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ライセンス登録";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txt_license_key;
        internal System.Windows.Forms.Button btn_touroku;
        private System.Windows.Forms.Button btn_cancel;
    }
}

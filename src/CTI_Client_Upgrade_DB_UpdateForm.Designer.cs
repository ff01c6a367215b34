namespace Hikari_Denwa_CTI_Client
{
    partial class CTI_Client_Upgrade_DB_UpdateForm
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
            this.lbl_jyoukyou = new System.Windows.Forms.Label();
            this.prg_henkan = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lbl_jyoukyou
            // 
            this.lbl_jyoukyou.Location = new System.Drawing.Point(12, 15);
            this.lbl_jyoukyou.Name = "lbl_jyoukyou";
            this.lbl_jyoukyou.Size = new System.Drawing.Size(360, 20);
            this.lbl_jyoukyou.Text = "着信履歴を変換しています...";
            // 
            // prg_henkan
            // 
            this.prg_henkan.Location = new System.Drawing.Point(12, 40);
            this.prg_henkan.Name = "prg_henkan";
            this.prg_henkan.Size = new System.Drawing.Size(360, 20);
            // 
            // CTI_Client_Upgrade_DB_UpdateForm
            // 
            this.ClientSize = new System.Drawing.Size(384, 75);
            this.Controls.Add(this.lbl_jyoukyou);
            this.Controls.Add(this.prg_henkan);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "CTI_Client_Upgrade_DB_UpdateForm";
            this.Text = "着信履歴の変換";
            this.Shown += new System.EventHandler(this.CTI_Client_Upgrade_DB_UpdateForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        internal System.Windows.Forms.Label lbl_jyoukyou;
        internal System.Windows.Forms.ProgressBar prg_henkan;
    }
}

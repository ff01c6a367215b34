namespace Hikari_Denwa_CTI_Client
{
    partial class PopMini_Sample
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
            this.lbl_sample = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_sample
            // 
            this.lbl_sample.Location = new System.Drawing.Point(10, 10);
            this.lbl_sample.Name = "lbl_sample";
            this.lbl_sample.Size = new System.Drawing.Size(220, 60);
            this.lbl_sample.Text = "ひかり電話ＣＴＩ\r\n03-1234-5678\r\nサンプル株式会社";
            this.lbl_sample.Font = new System.Drawing.Font("IPAGothic", 10F);
            this.lbl_sample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_sample.Click += new System.EventHandler(this.PopMini_Sample_Click);
            // 
            // PopMini_Sample
            // 
            this.ClientSize = new System.Drawing.Size(240, 80);
            this.Controls.Add(this.lbl_sample);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "PopMini_Sample";
            this.Text = "サンプル";
            this.Load += new System.EventHandler(this.PopMini_Sample_Load);
            this.Click += new System.EventHandler(this.PopMini_Sample_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        internal System.Windows.Forms.Label lbl_sample;
    }
}

namespace Hikari_Denwa_CTI_Client
{
    partial class WCF_Connect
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
            this.components = new System.ComponentModel.Container();
            this.lbl_jyoukyou = new System.Windows.Forms.Label();
            this.prg_douki = new System.Windows.Forms.ProgressBar();
            this.timer_timeout = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbl_jyoukyou
            // 
            this.lbl_jyoukyou.Location = new System.Drawing.Point(12, 15);
            this.lbl_jyoukyou.Name = "lbl_jyoukyou";
            this.lbl_jyoukyou.Size = new System.Drawing.Size(360, 20);
            this.lbl_jyoukyou.Text = "CTIサーバーと同期しています...";
            // 
            // prg_douki
            // 
            this.prg_douki.Location = new System.Drawing.Point(12, 40);
            this.prg_douki.Name = "prg_douki";
            this.prg_douki.Size = new System.Drawing.Size(360, 20);
            // 
            // timer_timeout
            // 
            this.timer_timeout.Interval = 1000;
            this.timer_timeout.Tick += new System.EventHandler(this.timer_timeout_Tick);
            // 
            // WCF_Connect
            // 
            this.ClientSize = new System.Drawing.Size(384, 75);
            this.Controls.Add(this.lbl_jyoukyou);
            this.Controls.Add(this.prg_douki);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "WCF_Connect";
            this.Text = "CTIサーバーとの同期処理";
            this.Shown += new System.EventHandler(this.WCF_Connect_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        internal System.Windows.Forms.Label lbl_jyoukyou;
        internal System.Windows.Forms.ProgressBar prg_douki;
        internal System.Windows.Forms.Timer timer_timeout;
    }
}

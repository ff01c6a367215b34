namespace Hikari_Denwa_CTI_Client
{
    partial class message_customize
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
            this.lbl_kenmei = new System.Windows.Forms.Label();
            this.txt_kenmei = new System.Windows.Forms.TextBox();
            this.lbl_honbun = new System.Windows.Forms.Label();
            this.txt_honbun = new System.Windows.Forms.TextBox();
            this.lbl_byou = new System.Windows.Forms.Label();
            this.txt_byou = new System.Windows.Forms.TextBox();
            this.lbl_placeholders = new System.Windows.Forms.Label();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_kenmei
            // 
            this.lbl_kenmei.Location = new System.Drawing.Point(10, 13);
            this.lbl_kenmei.Name = "lbl_kenmei";
            this.lbl_kenmei.Text = "件名";
            this.lbl_kenmei.AutoSize = true;
            // 
            // txt_kenmei
            // 
            this.txt_kenmei.Location = new System.Drawing.Point(60, 10);
            this.txt_kenmei.Name = "txt_kenmei";
            this.txt_kenmei.Size = new System.Drawing.Size(410, 20);
            // 
            // lbl_honbun
            // 
            this.lbl_honbun.Location = new System.Drawing.Point(10, 40);
            this.lbl_honbun.Name = "lbl_honbun";
            this.lbl_honbun.Text = "本文";
            this.lbl_honbun.AutoSize = true;
            // 
            // txt_honbun
            // 
            this.txt_honbun.Location = new System.Drawing.Point(60, 40);
            this.txt_honbun.Name = "txt_honbun";
            this.txt_honbun.Size = new System.Drawing.Size(410, 200);
            this.txt_honbun.Multiline = true;
            this.txt_honbun.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // lbl_byou
            // 
            this.lbl_byou.Location = new System.Drawing.Point(10, 253);
            this.lbl_byou.Name = "lbl_byou";
            this.lbl_byou.Text = "表示秒数";
            this.lbl_byou.AutoSize = true;
            this.lbl_byou.Visible = false;
            // 
            // txt_byou
            // 
            this.txt_byou.Location = new System.Drawing.Point(80, 250);
            this.txt_byou.Name = "txt_byou";
            this.txt_byou.Size = new System.Drawing.Size(50, 20);
            this.txt_byou.Visible = false;
            // 
            // lbl_placeholders
            // 
            this.lbl_placeholders.Location = new System.Drawing.Point(10, 280);
            this.lbl_placeholders.Name = "lbl_placeholders";
            this.lbl_placeholders.Size = new System.Drawing.Size(460, 40);
            this.lbl_placeholders.Text = "差し込み項目：{{着信日時}} {{電話番号}} {{顧客ID}} {{会社名}} {{担当者名}} {{自局番号}} {{種別}} {{電話番号検索サイトのリンク}}";
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(314, 325);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 23);
            this.btn_save.Text = "保存";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(395, 325);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.Text = "キャンセル";
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // message_customize
            // 
            this.ClientSize = new System.Drawing.Size(484, 360);
            this.Controls.Add(this.lbl_kenmei);
            this.Controls.Add(this.txt_kenmei);
            this.Controls.Add(this.lbl_honbun);
            this.Controls.Add(this.txt_honbun);
            this.Controls.Add(this.lbl_byou);
            this.Controls.Add(this.txt_byou);
            this.Controls.Add(this.lbl_placeholders);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.CancelButton = this.btn_cancel;
            this.Name = "message_customize";
            this.Text = "着信通知メールの文面";
            this.Load += new System.EventHandler(this.message_customize_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lbl_kenmei;
        internal System.Windows.Forms.TextBox txt_kenmei;
        private System.Windows.Forms.Label lbl_honbun;
        internal System.Windows.Forms.TextBox txt_honbun;
        internal System.Windows.Forms.Label lbl_byou;
        internal System.Windows.Forms.TextBox txt_byou;
        private System.Windows.Forms.Label lbl_placeholders;
        internal System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_cancel;
    }
}

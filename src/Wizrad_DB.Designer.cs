namespace Hikari_Denwa_CTI_Client
{
    partial class Wizrad_DB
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
            this.btn_backup = new System.Windows.Forms.Button();
            this.btn_restore = new System.Windows.Forms.Button();
            this.btn_syokika = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(350, 40);
            this.label1.Text = "リストアと初期化は、プログラムを再起動して行います。\r\n（接続設定はリストア後も残ります）";
            // 
            // btn_backup
            // 
            this.btn_backup.Location = new System.Drawing.Point(14, 60);
            this.btn_backup.Name = "btn_backup";
            this.btn_backup.Size = new System.Drawing.Size(110, 30);
            this.btn_backup.TabIndex = 0;
            this.btn_backup.Text = "バックアップ";
            this.btn_backup.Click += new System.EventHandler(this.btn_backup_Click);
            // 
            // btn_restore
            // 
            this.btn_restore.Location = new System.Drawing.Point(133, 60);
            this.btn_restore.Name = "btn_restore";
            this.btn_restore.Size = new System.Drawing.Size(110, 30);
            this.btn_restore.TabIndex = 1;
            this.btn_restore.Text = "リストア";
            this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
            // 
            // btn_syokika
            // 
            this.btn_syokika.Location = new System.Drawing.Point(252, 60);
            this.btn_syokika.Name = "btn_syokika";
            this.btn_syokika.Size = new System.Drawing.Size(110, 30);
            this.btn_syokika.TabIndex = 2;
            this.btn_syokika.Text = "初期化";
            this.btn_syokika.Click += new System.EventHandler(this.btn_syokika_Click);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(287, 100);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 25);
            this.btn_close.TabIndex = 3;
            this.btn_close.Text = "閉じる";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // Wizrad_DB
            // 
            this.ClientSize = new System.Drawing.Size(376, 137);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_backup);
            this.Controls.Add(this.btn_restore);
            this.Controls.Add(this.btn_syokika);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Wizrad_DB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "内部データメンテナンス ウイザード";
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_backup;
        private System.Windows.Forms.Button btn_restore;
        private System.Windows.Forms.Button btn_syokika;
        private System.Windows.Forms.Button btn_close;
    }
}

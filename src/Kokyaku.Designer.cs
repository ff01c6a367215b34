namespace Hikari_Denwa_CTI_Client
{
    partial class Kokyaku
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード
        private void InitializeComponent()
        {
            this.dgv_kokyaku = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_id = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_s_date = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_name_kana = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_sex = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_corp_name = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_corp_kana = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmb_busyo = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmb_yakusyoku = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmb_renrakusaki = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmb_renraku_houhou = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_yubin = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_jyusho1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_jyusho2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_tel1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_tel2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_tel3 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_fax = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_mobile = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_ip_tel = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_email = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txt_url = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txt_biko = new System.Windows.Forms.TextBox();
            this.pic_image = new System.Windows.Forms.PictureBox();
            this.txt_filename = new System.Windows.Forms.TextBox();
            this.btn_logo_select = new System.Windows.Forms.Button();
            this.btn_logo_delete = new System.Windows.Forms.Button();
            this.txt_file_name_1 = new System.Windows.Forms.TextBox();
            this.btn_gazou_select_1 = new System.Windows.Forms.Button();
            this.btn_gazou_delete_1 = new System.Windows.Forms.Button();
            this.pic_tegaki_1 = new System.Windows.Forms.PictureBox();
            this.txt_tegaki_file_name_1 = new System.Windows.Forms.TextBox();
            this.btn_tegaki_clear_1 = new System.Windows.Forms.Button();
            this.pic_pdf_1 = new System.Windows.Forms.PictureBox();
            this.txt_pdf_file_name_1 = new System.Windows.Forms.TextBox();
            this.btn_pdf_insert_1 = new System.Windows.Forms.Button();
            this.btn_pdf_delete_1 = new System.Windows.Forms.Button();
            this.btn_pdf_download_1 = new System.Windows.Forms.Button();
            this.txt_file_name_2 = new System.Windows.Forms.TextBox();
            this.btn_gazou_select_2 = new System.Windows.Forms.Button();
            this.btn_gazou_delete_2 = new System.Windows.Forms.Button();
            this.pic_tegaki_2 = new System.Windows.Forms.PictureBox();
            this.txt_tegaki_file_name_2 = new System.Windows.Forms.TextBox();
            this.btn_tegaki_clear_2 = new System.Windows.Forms.Button();
            this.pic_pdf_2 = new System.Windows.Forms.PictureBox();
            this.txt_pdf_file_name_2 = new System.Windows.Forms.TextBox();
            this.btn_pdf_insert_2 = new System.Windows.Forms.Button();
            this.btn_pdf_delete_2 = new System.Windows.Forms.Button();
            this.btn_pdf_download_2 = new System.Windows.Forms.Button();
            this.txt_file_name_3 = new System.Windows.Forms.TextBox();
            this.btn_gazou_select_3 = new System.Windows.Forms.Button();
            this.btn_gazou_delete_3 = new System.Windows.Forms.Button();
            this.pic_tegaki_3 = new System.Windows.Forms.PictureBox();
            this.txt_tegaki_file_name_3 = new System.Windows.Forms.TextBox();
            this.btn_tegaki_clear_3 = new System.Windows.Forms.Button();
            this.pic_pdf_3 = new System.Windows.Forms.PictureBox();
            this.txt_pdf_file_name_3 = new System.Windows.Forms.TextBox();
            this.btn_pdf_insert_3 = new System.Windows.Forms.Button();
            this.btn_pdf_delete_3 = new System.Windows.Forms.Button();
            this.btn_pdf_download_3 = new System.Windows.Forms.Button();
            this.dgv_taiou = new System.Windows.Forms.DataGridView();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_taiou_kenmei = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cmb_taiou_status = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txt_taiou_naiyou = new System.Windows.Forms.TextBox();
            this.btn_taiou_add = new System.Windows.Forms.Button();
            this.btn_taiou_update = new System.Windows.Forms.Button();
            this.btn_taiou_delete = new System.Windows.Forms.Button();
            this.btn_shinki = new System.Windows.Forms.Button();
            this.btn_touroku = new System.Windows.Forms.Button();
            this.btn_sakujyo = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dgv_kokyaku
            // 
            this.dgv_kokyaku.Location = new System.Drawing.Point(10, 10);
            this.dgv_kokyaku.Name = "dgv_kokyaku";
            this.dgv_kokyaku.Size = new System.Drawing.Size(250, 640);
            this.dgv_kokyaku.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_kokyaku.ReadOnly = true;
            this.dgv_kokyaku.AllowUserToAddRows = false;
            this.dgv_kokyaku.AllowUserToDeleteRows = false;
            this.dgv_kokyaku.RowHeadersVisible = false;
            this.dgv_kokyaku.MultiSelect = false;
            this.dgv_kokyaku.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_kokyaku_CellClick);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(270, 13);
            this.label1.Name = "label1";
            this.label1.Text = "顧客ID";
            this.label1.AutoSize = true;
            // 
            // txt_id
            // 
            this.txt_id.Location = new System.Drawing.Point(350, 10);
            this.txt_id.Name = "txt_id";
            this.txt_id.Size = new System.Drawing.Size(180, 20);
            this.txt_id.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(540, 13);
            this.label2.Name = "label2";
            this.label2.Text = "生年月日";
            this.label2.AutoSize = true;
            // 
            // txt_s_date
            // 
            this.txt_s_date.Location = new System.Drawing.Point(620, 10);
            this.txt_s_date.Name = "txt_s_date";
            this.txt_s_date.Size = new System.Drawing.Size(180, 20);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(270, 39);
            this.label3.Name = "label3";
            this.label3.Text = "氏名";
            this.label3.AutoSize = true;
            // 
            // txt_name
            // 
            this.txt_name.Location = new System.Drawing.Point(350, 36);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(180, 20);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(540, 39);
            this.label4.Name = "label4";
            this.label4.Text = "氏名カナ";
            this.label4.AutoSize = true;
            // 
            // txt_name_kana
            // 
            this.txt_name_kana.Location = new System.Drawing.Point(620, 36);
            this.txt_name_kana.Name = "txt_name_kana";
            this.txt_name_kana.Size = new System.Drawing.Size(180, 20);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(270, 65);
            this.label5.Name = "label5";
            this.label5.Text = "性別";
            this.label5.AutoSize = true;
            // 
            // cmb_sex
            // 
            this.cmb_sex.Location = new System.Drawing.Point(350, 62);
            this.cmb_sex.Name = "cmb_sex";
            this.cmb_sex.Size = new System.Drawing.Size(180, 20);
            this.cmb_sex.Items.AddRange(new object[] { "", "男性", "女性" });
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(540, 65);
            this.label6.Name = "label6";
            this.label6.Text = "会社名";
            this.label6.AutoSize = true;
            // 
            // txt_corp_name
            // 
            this.txt_corp_name.Location = new System.Drawing.Point(620, 62);
            this.txt_corp_name.Name = "txt_corp_name";
            this.txt_corp_name.Size = new System.Drawing.Size(180, 20);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(270, 91);
            this.label7.Name = "label7";
            this.label7.Text = "会社名カナ";
            this.label7.AutoSize = true;
            // 
            // txt_corp_kana
            // 
            this.txt_corp_kana.Location = new System.Drawing.Point(350, 88);
            this.txt_corp_kana.Name = "txt_corp_kana";
            this.txt_corp_kana.Size = new System.Drawing.Size(180, 20);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(540, 91);
            this.label8.Name = "label8";
            this.label8.Text = "部署";
            this.label8.AutoSize = true;
            // 
            // cmb_busyo
            // 
            this.cmb_busyo.Location = new System.Drawing.Point(620, 88);
            this.cmb_busyo.Name = "cmb_busyo";
            this.cmb_busyo.Size = new System.Drawing.Size(180, 20);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(270, 117);
            this.label9.Name = "label9";
            this.label9.Text = "役職";
            this.label9.AutoSize = true;
            // 
            // cmb_yakusyoku
            // 
            this.cmb_yakusyoku.Location = new System.Drawing.Point(350, 114);
            this.cmb_yakusyoku.Name = "cmb_yakusyoku";
            this.cmb_yakusyoku.Size = new System.Drawing.Size(180, 20);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(540, 117);
            this.label10.Name = "label10";
            this.label10.Text = "連絡先";
            this.label10.AutoSize = true;
            // 
            // cmb_renrakusaki
            // 
            this.cmb_renrakusaki.Location = new System.Drawing.Point(620, 114);
            this.cmb_renrakusaki.Name = "cmb_renrakusaki";
            this.cmb_renrakusaki.Size = new System.Drawing.Size(180, 20);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(270, 143);
            this.label11.Name = "label11";
            this.label11.Text = "連絡方法";
            this.label11.AutoSize = true;
            // 
            // cmb_renraku_houhou
            // 
            this.cmb_renraku_houhou.Location = new System.Drawing.Point(350, 140);
            this.cmb_renraku_houhou.Name = "cmb_renraku_houhou";
            this.cmb_renraku_houhou.Size = new System.Drawing.Size(180, 20);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(540, 143);
            this.label12.Name = "label12";
            this.label12.Text = "郵便番号";
            this.label12.AutoSize = true;
            // 
            // txt_yubin
            // 
            this.txt_yubin.Location = new System.Drawing.Point(620, 140);
            this.txt_yubin.Name = "txt_yubin";
            this.txt_yubin.Size = new System.Drawing.Size(180, 20);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(270, 169);
            this.label13.Name = "label13";
            this.label13.Text = "住所１";
            this.label13.AutoSize = true;
            // 
            // txt_jyusho1
            // 
            this.txt_jyusho1.Location = new System.Drawing.Point(350, 166);
            this.txt_jyusho1.Name = "txt_jyusho1";
            this.txt_jyusho1.Size = new System.Drawing.Size(180, 20);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(540, 169);
            this.label14.Name = "label14";
            this.label14.Text = "住所２";
            this.label14.AutoSize = true;
            // 
            // txt_jyusho2
            // 
            this.txt_jyusho2.Location = new System.Drawing.Point(620, 166);
            this.txt_jyusho2.Name = "txt_jyusho2";
            this.txt_jyusho2.Size = new System.Drawing.Size(180, 20);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(270, 195);
            this.label15.Name = "label15";
            this.label15.Text = "電話番号１";
            this.label15.AutoSize = true;
            // 
            // txt_tel1
            // 
            this.txt_tel1.Location = new System.Drawing.Point(350, 192);
            this.txt_tel1.Name = "txt_tel1";
            this.txt_tel1.Size = new System.Drawing.Size(180, 20);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(540, 195);
            this.label16.Name = "label16";
            this.label16.Text = "電話番号２";
            this.label16.AutoSize = true;
            // 
            // txt_tel2
            // 
            this.txt_tel2.Location = new System.Drawing.Point(620, 192);
            this.txt_tel2.Name = "txt_tel2";
            this.txt_tel2.Size = new System.Drawing.Size(180, 20);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(270, 221);
            this.label17.Name = "label17";
            this.label17.Text = "電話番号３";
            this.label17.AutoSize = true;
            // 
            // txt_tel3
            // 
            this.txt_tel3.Location = new System.Drawing.Point(350, 218);
            this.txt_tel3.Name = "txt_tel3";
            this.txt_tel3.Size = new System.Drawing.Size(180, 20);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(540, 221);
            this.label18.Name = "label18";
            this.label18.Text = "FAX";
            this.label18.AutoSize = true;
            // 
            // txt_fax
            // 
            this.txt_fax.Location = new System.Drawing.Point(620, 218);
            this.txt_fax.Name = "txt_fax";
            this.txt_fax.Size = new System.Drawing.Size(180, 20);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(270, 247);
            this.label19.Name = "label19";
            this.label19.Text = "携帯電話";
            this.label19.AutoSize = true;
            // 
            // txt_mobile
            // 
            this.txt_mobile.Location = new System.Drawing.Point(350, 244);
            this.txt_mobile.Name = "txt_mobile";
            this.txt_mobile.Size = new System.Drawing.Size(180, 20);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(540, 247);
            this.label20.Name = "label20";
            this.label20.Text = "IP電話";
            this.label20.AutoSize = true;
            // 
            // txt_ip_tel
            // 
            this.txt_ip_tel.Location = new System.Drawing.Point(620, 244);
            this.txt_ip_tel.Name = "txt_ip_tel";
            this.txt_ip_tel.Size = new System.Drawing.Size(180, 20);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(270, 273);
            this.label21.Name = "label21";
            this.label21.Text = "メール";
            this.label21.AutoSize = true;
            // 
            // txt_email
            // 
            this.txt_email.Location = new System.Drawing.Point(350, 270);
            this.txt_email.Name = "txt_email";
            this.txt_email.Size = new System.Drawing.Size(180, 20);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(540, 273);
            this.label22.Name = "label22";
            this.label22.Text = "URL";
            this.label22.AutoSize = true;
            // 
            // txt_url
            // 
            this.txt_url.Location = new System.Drawing.Point(620, 270);
            this.txt_url.Name = "txt_url";
            this.txt_url.Size = new System.Drawing.Size(180, 20);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(270, 299);
            this.label23.Name = "label23";
            this.label23.Text = "備考";
            this.label23.AutoSize = true;
            // 
            // txt_biko
            // 
            this.txt_biko.Location = new System.Drawing.Point(350, 296);
            this.txt_biko.Name = "txt_biko";
            this.txt_biko.Size = new System.Drawing.Size(450, 40);
            this.txt_biko.Multiline = true;
            // 
            // pic_image
            // 
            this.pic_image.Location = new System.Drawing.Point(820, 10);
            this.pic_image.Name = "pic_image";
            this.pic_image.Size = new System.Drawing.Size(160, 100);
            this.pic_image.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // txt_filename
            // 
            this.txt_filename.Location = new System.Drawing.Point(820, 115);
            this.txt_filename.Name = "txt_filename";
            this.txt_filename.Size = new System.Drawing.Size(160, 20);
            this.txt_filename.ReadOnly = true;
            // 
            // btn_logo_select
            // 
            this.btn_logo_select.Location = new System.Drawing.Point(820, 140);
            this.btn_logo_select.Name = "btn_logo_select";
            this.btn_logo_select.Size = new System.Drawing.Size(75, 23);
            this.btn_logo_select.Text = "ロゴ選択";
            this.btn_logo_select.Click += new System.EventHandler(this.btn_logo_select_Click);
            // 
            // btn_logo_delete
            // 
            this.btn_logo_delete.Location = new System.Drawing.Point(905, 140);
            this.btn_logo_delete.Name = "btn_logo_delete";
            this.btn_logo_delete.Size = new System.Drawing.Size(75, 23);
            this.btn_logo_delete.Text = "ロゴ削除";
            this.btn_logo_delete.Click += new System.EventHandler(this.btn_logo_delete_Click);
            // 
            // txt_file_name_1
            // 
            this.txt_file_name_1.Location = new System.Drawing.Point(270, 340);
            this.txt_file_name_1.Name = "txt_file_name_1";
            this.txt_file_name_1.Size = new System.Drawing.Size(130, 20);
            this.txt_file_name_1.ReadOnly = true;
            // 
            // btn_gazou_select_1
            // 
            this.btn_gazou_select_1.Location = new System.Drawing.Point(405, 339);
            this.btn_gazou_select_1.Name = "btn_gazou_select_1";
            this.btn_gazou_select_1.Size = new System.Drawing.Size(45, 23);
            this.btn_gazou_select_1.Text = "画像1";
            this.btn_gazou_select_1.Click += new System.EventHandler(this.btn_gazou_select_1_Click);
            // 
            // btn_gazou_delete_1
            // 
            this.btn_gazou_delete_1.Location = new System.Drawing.Point(452, 339);
            this.btn_gazou_delete_1.Name = "btn_gazou_delete_1";
            this.btn_gazou_delete_1.Size = new System.Drawing.Size(45, 23);
            this.btn_gazou_delete_1.Text = "削除";
            this.btn_gazou_delete_1.Click += new System.EventHandler(this.btn_gazou_delete_1_Click);
            // 
            // pic_tegaki_1
            // 
            this.pic_tegaki_1.Location = new System.Drawing.Point(270, 368);
            this.pic_tegaki_1.Name = "pic_tegaki_1";
            this.pic_tegaki_1.Size = new System.Drawing.Size(225, 110);
            this.pic_tegaki_1.BackColor = System.Drawing.Color.White;
            this.pic_tegaki_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_tegaki_1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_tegaki_MouseDown);
            this.pic_tegaki_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_tegaki_MouseMove);
            // 
            // txt_tegaki_file_name_1
            // 
            this.txt_tegaki_file_name_1.Location = new System.Drawing.Point(270, 481);
            this.txt_tegaki_file_name_1.Name = "txt_tegaki_file_name_1";
            this.txt_tegaki_file_name_1.Size = new System.Drawing.Size(160, 20);
            this.txt_tegaki_file_name_1.ReadOnly = true;
            // 
            // btn_tegaki_clear_1
            // 
            this.btn_tegaki_clear_1.Location = new System.Drawing.Point(435, 480);
            this.btn_tegaki_clear_1.Name = "btn_tegaki_clear_1";
            this.btn_tegaki_clear_1.Size = new System.Drawing.Size(60, 23);
            this.btn_tegaki_clear_1.Text = "消去";
            this.btn_tegaki_clear_1.Click += new System.EventHandler(this.btn_tegaki_clear_1_Click);
            // 
            // pic_pdf_1
            // 
            this.pic_pdf_1.Location = new System.Drawing.Point(270, 510);
            this.pic_pdf_1.Name = "pic_pdf_1";
            this.pic_pdf_1.Size = new System.Drawing.Size(80, 100);
            this.pic_pdf_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_pdf_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_pdf_1.Click += new System.EventHandler(this.pic_pdf_1_Click);
            // 
            // txt_pdf_file_name_1
            // 
            this.txt_pdf_file_name_1.Location = new System.Drawing.Point(355, 510);
            this.txt_pdf_file_name_1.Name = "txt_pdf_file_name_1";
            this.txt_pdf_file_name_1.Size = new System.Drawing.Size(140, 20);
            this.txt_pdf_file_name_1.ReadOnly = true;
            // 
            // btn_pdf_insert_1
            // 
            this.btn_pdf_insert_1.Location = new System.Drawing.Point(355, 535);
            this.btn_pdf_insert_1.Name = "btn_pdf_insert_1";
            this.btn_pdf_insert_1.Size = new System.Drawing.Size(140, 23);
            this.btn_pdf_insert_1.Text = "PDF追加";
            this.btn_pdf_insert_1.Click += new System.EventHandler(this.btn_pdf_insert_1_Click);
            // 
            // btn_pdf_delete_1
            // 
            this.btn_pdf_delete_1.Location = new System.Drawing.Point(355, 560);
            this.btn_pdf_delete_1.Name = "btn_pdf_delete_1";
            this.btn_pdf_delete_1.Size = new System.Drawing.Size(140, 23);
            this.btn_pdf_delete_1.Text = "PDF削除";
            this.btn_pdf_delete_1.Click += new System.EventHandler(this.btn_pdf_delete_1_Click);
            // 
            // btn_pdf_download_1
            // 
            this.btn_pdf_download_1.Location = new System.Drawing.Point(355, 585);
            this.btn_pdf_download_1.Name = "btn_pdf_download_1";
            this.btn_pdf_download_1.Size = new System.Drawing.Size(140, 23);
            this.btn_pdf_download_1.Text = "PDFダウンロード";
            this.btn_pdf_download_1.Click += new System.EventHandler(this.btn_pdf_download_1_Click);
            // 
            // txt_file_name_2
            // 
            this.txt_file_name_2.Location = new System.Drawing.Point(510, 340);
            this.txt_file_name_2.Name = "txt_file_name_2";
            this.txt_file_name_2.Size = new System.Drawing.Size(130, 20);
            this.txt_file_name_2.ReadOnly = true;
            // 
            // btn_gazou_select_2
            // 
            this.btn_gazou_select_2.Location = new System.Drawing.Point(645, 339);
            this.btn_gazou_select_2.Name = "btn_gazou_select_2";
            this.btn_gazou_select_2.Size = new System.Drawing.Size(45, 23);
            this.btn_gazou_select_2.Text = "画像2";
            this.btn_gazou_select_2.Click += new System.EventHandler(this.btn_gazou_select_2_Click);
            // 
            // btn_gazou_delete_2
            // 
            this.btn_gazou_delete_2.Location = new System.Drawing.Point(692, 339);
            this.btn_gazou_delete_2.Name = "btn_gazou_delete_2";
            this.btn_gazou_delete_2.Size = new System.Drawing.Size(45, 23);
            this.btn_gazou_delete_2.Text = "削除";
            this.btn_gazou_delete_2.Click += new System.EventHandler(this.btn_gazou_delete_2_Click);
            // 
            // pic_tegaki_2
            // 
            this.pic_tegaki_2.Location = new System.Drawing.Point(510, 368);
            this.pic_tegaki_2.Name = "pic_tegaki_2";
            this.pic_tegaki_2.Size = new System.Drawing.Size(225, 110);
            this.pic_tegaki_2.BackColor = System.Drawing.Color.White;
            this.pic_tegaki_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_tegaki_2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_tegaki_MouseDown);
            this.pic_tegaki_2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_tegaki_MouseMove);
            // 
            // txt_tegaki_file_name_2
            // 
            this.txt_tegaki_file_name_2.Location = new System.Drawing.Point(510, 481);
            this.txt_tegaki_file_name_2.Name = "txt_tegaki_file_name_2";
            this.txt_tegaki_file_name_2.Size = new System.Drawing.Size(160, 20);
            this.txt_tegaki_file_name_2.ReadOnly = true;
            // 
            // btn_tegaki_clear_2
            // 
            this.btn_tegaki_clear_2.Location = new System.Drawing.Point(675, 480);
            this.btn_tegaki_clear_2.Name = "btn_tegaki_clear_2";
            this.btn_tegaki_clear_2.Size = new System.Drawing.Size(60, 23);
            this.btn_tegaki_clear_2.Text = "消去";
            this.btn_tegaki_clear_2.Click += new System.EventHandler(this.btn_tegaki_clear_2_Click);
            // 
            // pic_pdf_2
            // 
            this.pic_pdf_2.Location = new System.Drawing.Point(510, 510);
            this.pic_pdf_2.Name = "pic_pdf_2";
            this.pic_pdf_2.Size = new System.Drawing.Size(80, 100);
            this.pic_pdf_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_pdf_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_pdf_2.Click += new System.EventHandler(this.pic_pdf_2_Click);
            // 
            // txt_pdf_file_name_2
            // 
            this.txt_pdf_file_name_2.Location = new System.Drawing.Point(595, 510);
            this.txt_pdf_file_name_2.Name = "txt_pdf_file_name_2";
            this.txt_pdf_file_name_2.Size = new System.Drawing.Size(140, 20);
            this.txt_pdf_file_name_2.ReadOnly = true;
            // 
            // btn_pdf_insert_2
            // 
            this.btn_pdf_insert_2.Location = new System.Drawing.Point(595, 535);
            this.btn_pdf_insert_2.Name = "btn_pdf_insert_2";
            this.btn_pdf_insert_2.Size = new System.Drawing.Size(140, 23);
            this.btn_pdf_insert_2.Text = "PDF追加";
            this.btn_pdf_insert_2.Click += new System.EventHandler(this.btn_pdf_insert_2_Click);
            // 
            // btn_pdf_delete_2
            // 
            this.btn_pdf_delete_2.Location = new System.Drawing.Point(595, 560);
            this.btn_pdf_delete_2.Name = "btn_pdf_delete_2";
            this.btn_pdf_delete_2.Size = new System.Drawing.Size(140, 23);
            this.btn_pdf_delete_2.Text = "PDF削除";
            this.btn_pdf_delete_2.Click += new System.EventHandler(this.btn_pdf_delete_2_Click);
            // 
            // btn_pdf_download_2
            // 
            this.btn_pdf_download_2.Location = new System.Drawing.Point(595, 585);
            this.btn_pdf_download_2.Name = "btn_pdf_download_2";
            this.btn_pdf_download_2.Size = new System.Drawing.Size(140, 23);
            this.btn_pdf_download_2.Text = "PDFダウンロード";
            this.btn_pdf_download_2.Click += new System.EventHandler(this.btn_pdf_download_2_Click);
            // 
            // txt_file_name_3
            // 
            this.txt_file_name_3.Location = new System.Drawing.Point(750, 340);
            this.txt_file_name_3.Name = "txt_file_name_3";
            this.txt_file_name_3.Size = new System.Drawing.Size(130, 20);
            this.txt_file_name_3.ReadOnly = true;
            // 
            // btn_gazou_select_3
            // 
            this.btn_gazou_select_3.Location = new System.Drawing.Point(885, 339);
            this.btn_gazou_select_3.Name = "btn_gazou_select_3";
            this.btn_gazou_select_3.Size = new System.Drawing.Size(45, 23);
            this.btn_gazou_select_3.Text = "画像3";
            this.btn_gazou_select_3.Click += new System.EventHandler(this.btn_gazou_select_3_Click);
            // 
            // btn_gazou_delete_3
            // 
            this.btn_gazou_delete_3.Location = new System.Drawing.Point(932, 339);
            this.btn_gazou_delete_3.Name = "btn_gazou_delete_3";
            this.btn_gazou_delete_3.Size = new System.Drawing.Size(45, 23);
            this.btn_gazou_delete_3.Text = "削除";
            this.btn_gazou_delete_3.Click += new System.EventHandler(this.btn_gazou_delete_3_Click);
            // 
            // pic_tegaki_3
            // 
            this.pic_tegaki_3.Location = new System.Drawing.Point(750, 368);
            this.pic_tegaki_3.Name = "pic_tegaki_3";
            this.pic_tegaki_3.Size = new System.Drawing.Size(225, 110);
            this.pic_tegaki_3.BackColor = System.Drawing.Color.White;
            this.pic_tegaki_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_tegaki_3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_tegaki_MouseDown);
            this.pic_tegaki_3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_tegaki_MouseMove);
            // 
            // txt_tegaki_file_name_3
            // 
            this.txt_tegaki_file_name_3.Location = new System.Drawing.Point(750, 481);
            this.txt_tegaki_file_name_3.Name = "txt_tegaki_file_name_3";
            this.txt_tegaki_file_name_3.Size = new System.Drawing.Size(160, 20);
            this.txt_tegaki_file_name_3.ReadOnly = true;
            // 
            // btn_tegaki_clear_3
            // 
            this.btn_tegaki_clear_3.Location = new System.Drawing.Point(915, 480);
            this.btn_tegaki_clear_3.Name = "btn_tegaki_clear_3";
            this.btn_tegaki_clear_3.Size = new System.Drawing.Size(60, 23);
            this.btn_tegaki_clear_3.Text = "消去";
            this.btn_tegaki_clear_3.Click += new System.EventHandler(this.btn_tegaki_clear_3_Click);
            // 
            // pic_pdf_3
            // 
            this.pic_pdf_3.Location = new System.Drawing.Point(750, 510);
            this.pic_pdf_3.Name = "pic_pdf_3";
            this.pic_pdf_3.Size = new System.Drawing.Size(80, 100);
            this.pic_pdf_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_pdf_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_pdf_3.Click += new System.EventHandler(this.pic_pdf_3_Click);
            // 
            // txt_pdf_file_name_3
            // 
            this.txt_pdf_file_name_3.Location = new System.Drawing.Point(835, 510);
            this.txt_pdf_file_name_3.Name = "txt_pdf_file_name_3";
            this.txt_pdf_file_name_3.Size = new System.Drawing.Size(140, 20);
            this.txt_pdf_file_name_3.ReadOnly = true;
            // 
            // btn_pdf_insert_3
            // 
            this.btn_pdf_insert_3.Location = new System.Drawing.Point(835, 535);
            this.btn_pdf_insert_3.Name = "btn_pdf_insert_3";
            this.btn_pdf_insert_3.Size = new System.Drawing.Size(140, 23);
            this.btn_pdf_insert_3.Text = "PDF追加";
            this.btn_pdf_insert_3.Click += new System.EventHandler(this.btn_pdf_insert_3_Click);
            // 
            // btn_pdf_delete_3
            // 
            this.btn_pdf_delete_3.Location = new System.Drawing.Point(835, 560);
            this.btn_pdf_delete_3.Name = "btn_pdf_delete_3";
            this.btn_pdf_delete_3.Size = new System.Drawing.Size(140, 23);
            this.btn_pdf_delete_3.Text = "PDF削除";
            this.btn_pdf_delete_3.Click += new System.EventHandler(this.btn_pdf_delete_3_Click);
            // 
            // btn_pdf_download_3
            // 
            this.btn_pdf_download_3.Location = new System.Drawing.Point(835, 585);
            this.btn_pdf_download_3.Name = "btn_pdf_download_3";
            this.btn_pdf_download_3.Size = new System.Drawing.Size(140, 23);
            this.btn_pdf_download_3.Text = "PDFダウンロード";
            this.btn_pdf_download_3.Click += new System.EventHandler(this.btn_pdf_download_3_Click);
            // 
            // dgv_taiou
            // 
            this.dgv_taiou.Location = new System.Drawing.Point(10, 660);
            this.dgv_taiou.Name = "dgv_taiou";
            this.dgv_taiou.Size = new System.Drawing.Size(500, 150);
            this.dgv_taiou.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_taiou.ReadOnly = true;
            this.dgv_taiou.AllowUserToAddRows = false;
            this.dgv_taiou.AllowUserToDeleteRows = false;
            this.dgv_taiou.RowHeadersVisible = false;
            this.dgv_taiou.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_taiou_CellClick);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(520, 663);
            this.label24.Name = "label24";
            this.label24.Text = "件名";
            this.label24.AutoSize = true;
            // 
            // txt_taiou_kenmei
            // 
            this.txt_taiou_kenmei.Location = new System.Drawing.Point(580, 660);
            this.txt_taiou_kenmei.Name = "txt_taiou_kenmei";
            this.txt_taiou_kenmei.Size = new System.Drawing.Size(250, 20);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(840, 663);
            this.label25.Name = "label25";
            this.label25.Text = "状況";
            this.label25.AutoSize = true;
            // 
            // cmb_taiou_status
            // 
            this.cmb_taiou_status.Location = new System.Drawing.Point(880, 660);
            this.cmb_taiou_status.Name = "cmb_taiou_status";
            this.cmb_taiou_status.Size = new System.Drawing.Size(100, 20);
            this.cmb_taiou_status.Items.AddRange(new object[] { "未対応", "対応中", "完了" });
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(520, 689);
            this.label26.Name = "label26";
            this.label26.Text = "内容";
            this.label26.AutoSize = true;
            // 
            // txt_taiou_naiyou
            // 
            this.txt_taiou_naiyou.Location = new System.Drawing.Point(580, 686);
            this.txt_taiou_naiyou.Name = "txt_taiou_naiyou";
            this.txt_taiou_naiyou.Size = new System.Drawing.Size(400, 90);
            this.txt_taiou_naiyou.Multiline = true;
            // 
            // btn_taiou_add
            // 
            this.btn_taiou_add.Location = new System.Drawing.Point(580, 785);
            this.btn_taiou_add.Name = "btn_taiou_add";
            this.btn_taiou_add.Size = new System.Drawing.Size(75, 23);
            this.btn_taiou_add.Text = "履歴追加";
            this.btn_taiou_add.Click += new System.EventHandler(this.btn_taiou_add_Click);
            // 
            // btn_taiou_update
            // 
            this.btn_taiou_update.Location = new System.Drawing.Point(665, 785);
            this.btn_taiou_update.Name = "btn_taiou_update";
            this.btn_taiou_update.Size = new System.Drawing.Size(75, 23);
            this.btn_taiou_update.Text = "履歴更新";
            this.btn_taiou_update.Click += new System.EventHandler(this.btn_taiou_update_Click);
            // 
            // btn_taiou_delete
            // 
            this.btn_taiou_delete.Location = new System.Drawing.Point(750, 785);
            this.btn_taiou_delete.Name = "btn_taiou_delete";
            this.btn_taiou_delete.Size = new System.Drawing.Size(75, 23);
            this.btn_taiou_delete.Text = "履歴削除";
            this.btn_taiou_delete.Click += new System.EventHandler(this.btn_taiou_delete_Click);
            // 
            // btn_shinki
            // 
            this.btn_shinki.Location = new System.Drawing.Point(820, 180);
            this.btn_shinki.Name = "btn_shinki";
            this.btn_shinki.Size = new System.Drawing.Size(160, 23);
            this.btn_shinki.Text = "新規";
            this.btn_shinki.Click += new System.EventHandler(this.btn_shinki_Click);
            // 
            // btn_touroku
            // 
            this.btn_touroku.Location = new System.Drawing.Point(820, 210);
            this.btn_touroku.Name = "btn_touroku";
            this.btn_touroku.Size = new System.Drawing.Size(160, 23);
            this.btn_touroku.Text = "登録";
            this.btn_touroku.Click += new System.EventHandler(this.btn_touroku_Click);
            // 
            // btn_sakujyo
            // 
            this.btn_sakujyo.Location = new System.Drawing.Point(820, 240);
            this.btn_sakujyo.Name = "btn_sakujyo";
            this.btn_sakujyo.Size = new System.Drawing.Size(160, 23);
            this.btn_sakujyo.Text = "削除";
            this.btn_sakujyo.Click += new System.EventHandler(this.btn_sakujyo_Click);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(820, 270);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(160, 23);
            this.btn_close.Text = "閉じる";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // Kokyaku
            // 
            this.ClientSize = new System.Drawing.Size(1011, 740);
            this.AutoScroll = true;
            this.Controls.Add(this.dgv_kokyaku);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_id);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_s_date);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_name);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_name_kana);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmb_sex);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_corp_name);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_corp_kana);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmb_busyo);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmb_yakusyoku);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cmb_renrakusaki);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmb_renraku_houhou);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txt_yubin);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txt_jyusho1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txt_jyusho2);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txt_tel1);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txt_tel2);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txt_tel3);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txt_fax);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txt_mobile);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txt_ip_tel);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txt_email);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txt_url);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txt_biko);
            this.Controls.Add(this.pic_image);
            this.Controls.Add(this.txt_filename);
            this.Controls.Add(this.btn_logo_select);
            this.Controls.Add(this.btn_logo_delete);
            this.Controls.Add(this.txt_file_name_1);
            this.Controls.Add(this.btn_gazou_select_1);
            this.Controls.Add(this.btn_gazou_delete_1);
            this.Controls.Add(this.pic_tegaki_1);
            this.Controls.Add(this.txt_tegaki_file_name_1);
            this.Controls.Add(this.btn_tegaki_clear_1);
            this.Controls.Add(this.pic_pdf_1);
            this.Controls.Add(this.txt_pdf_file_name_1);
            this.Controls.Add(this.btn_pdf_insert_1);
            this.Controls.Add(this.btn_pdf_delete_1);
            this.Controls.Add(this.btn_pdf_download_1);
            this.Controls.Add(this.txt_file_name_2);
            this.Controls.Add(this.btn_gazou_select_2);
            this.Controls.Add(this.btn_gazou_delete_2);
            this.Controls.Add(this.pic_tegaki_2);
            this.Controls.Add(this.txt_tegaki_file_name_2);
            this.Controls.Add(this.btn_tegaki_clear_2);
            this.Controls.Add(this.pic_pdf_2);
            this.Controls.Add(this.txt_pdf_file_name_2);
            this.Controls.Add(this.btn_pdf_insert_2);
            this.Controls.Add(this.btn_pdf_delete_2);
            this.Controls.Add(this.btn_pdf_download_2);
            this.Controls.Add(this.txt_file_name_3);
            this.Controls.Add(this.btn_gazou_select_3);
            this.Controls.Add(this.btn_gazou_delete_3);
            this.Controls.Add(this.pic_tegaki_3);
            this.Controls.Add(this.txt_tegaki_file_name_3);
            this.Controls.Add(this.btn_tegaki_clear_3);
            this.Controls.Add(this.pic_pdf_3);
            this.Controls.Add(this.txt_pdf_file_name_3);
            this.Controls.Add(this.btn_pdf_insert_3);
            this.Controls.Add(this.btn_pdf_delete_3);
            this.Controls.Add(this.btn_pdf_download_3);
            this.Controls.Add(this.dgv_taiou);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txt_taiou_kenmei);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.cmb_taiou_status);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txt_taiou_naiyou);
            this.Controls.Add(this.btn_taiou_add);
            this.Controls.Add(this.btn_taiou_update);
            this.Controls.Add(this.btn_taiou_delete);
            this.Controls.Add(this.btn_shinki);
            this.Controls.Add(this.btn_touroku);
            this.Controls.Add(this.btn_sakujyo);
            this.Controls.Add(this.btn_close);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "Kokyaku";
            this.Text = "顧客情報登録";
            this.Load += new System.EventHandler(this.Kokyaku_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        internal System.Windows.Forms.DataGridView dgv_kokyaku;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txt_id;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txt_s_date;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txt_name_kana;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.ComboBox cmb_sex;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox txt_corp_name;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox txt_corp_kana;
        private System.Windows.Forms.Label label8;
        internal System.Windows.Forms.ComboBox cmb_busyo;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.ComboBox cmb_yakusyoku;
        private System.Windows.Forms.Label label10;
        internal System.Windows.Forms.ComboBox cmb_renrakusaki;
        private System.Windows.Forms.Label label11;
        internal System.Windows.Forms.ComboBox cmb_renraku_houhou;
        private System.Windows.Forms.Label label12;
        internal System.Windows.Forms.TextBox txt_yubin;
        private System.Windows.Forms.Label label13;
        internal System.Windows.Forms.TextBox txt_jyusho1;
        private System.Windows.Forms.Label label14;
        internal System.Windows.Forms.TextBox txt_jyusho2;
        private System.Windows.Forms.Label label15;
        internal System.Windows.Forms.TextBox txt_tel1;
        private System.Windows.Forms.Label label16;
        internal System.Windows.Forms.TextBox txt_tel2;
        private System.Windows.Forms.Label label17;
        internal System.Windows.Forms.TextBox txt_tel3;
        private System.Windows.Forms.Label label18;
        internal System.Windows.Forms.TextBox txt_fax;
        private System.Windows.Forms.Label label19;
        internal System.Windows.Forms.TextBox txt_mobile;
        private System.Windows.Forms.Label label20;
        internal System.Windows.Forms.TextBox txt_ip_tel;
        private System.Windows.Forms.Label label21;
        internal System.Windows.Forms.TextBox txt_email;
        private System.Windows.Forms.Label label22;
        internal System.Windows.Forms.TextBox txt_url;
        private System.Windows.Forms.Label label23;
        internal System.Windows.Forms.TextBox txt_biko;
        internal System.Windows.Forms.PictureBox pic_image;
        internal System.Windows.Forms.TextBox txt_filename;
        internal System.Windows.Forms.Button btn_logo_select;
        internal System.Windows.Forms.Button btn_logo_delete;
        internal System.Windows.Forms.TextBox txt_file_name_1;
        internal System.Windows.Forms.Button btn_gazou_select_1;
        internal System.Windows.Forms.Button btn_gazou_delete_1;
        internal System.Windows.Forms.PictureBox pic_tegaki_1;
        internal System.Windows.Forms.TextBox txt_tegaki_file_name_1;
        internal System.Windows.Forms.Button btn_tegaki_clear_1;
        internal System.Windows.Forms.PictureBox pic_pdf_1;
        internal System.Windows.Forms.TextBox txt_pdf_file_name_1;
        internal System.Windows.Forms.Button btn_pdf_insert_1;
        internal System.Windows.Forms.Button btn_pdf_delete_1;
        internal System.Windows.Forms.Button btn_pdf_download_1;
        internal System.Windows.Forms.TextBox txt_file_name_2;
        internal System.Windows.Forms.Button btn_gazou_select_2;
        internal System.Windows.Forms.Button btn_gazou_delete_2;
        internal System.Windows.Forms.PictureBox pic_tegaki_2;
        internal System.Windows.Forms.TextBox txt_tegaki_file_name_2;
        internal System.Windows.Forms.Button btn_tegaki_clear_2;
        internal System.Windows.Forms.PictureBox pic_pdf_2;
        internal System.Windows.Forms.TextBox txt_pdf_file_name_2;
        internal System.Windows.Forms.Button btn_pdf_insert_2;
        internal System.Windows.Forms.Button btn_pdf_delete_2;
        internal System.Windows.Forms.Button btn_pdf_download_2;
        internal System.Windows.Forms.TextBox txt_file_name_3;
        internal System.Windows.Forms.Button btn_gazou_select_3;
        internal System.Windows.Forms.Button btn_gazou_delete_3;
        internal System.Windows.Forms.PictureBox pic_tegaki_3;
        internal System.Windows.Forms.TextBox txt_tegaki_file_name_3;
        internal System.Windows.Forms.Button btn_tegaki_clear_3;
        internal System.Windows.Forms.PictureBox pic_pdf_3;
        internal System.Windows.Forms.TextBox txt_pdf_file_name_3;
        internal System.Windows.Forms.Button btn_pdf_insert_3;
        internal System.Windows.Forms.Button btn_pdf_delete_3;
        internal System.Windows.Forms.Button btn_pdf_download_3;
        internal System.Windows.Forms.DataGridView dgv_taiou;
        private System.Windows.Forms.Label label24;
        internal System.Windows.Forms.TextBox txt_taiou_kenmei;
        private System.Windows.Forms.Label label25;
        internal System.Windows.Forms.ComboBox cmb_taiou_status;
        private System.Windows.Forms.Label label26;
        internal System.Windows.Forms.TextBox txt_taiou_naiyou;
        internal System.Windows.Forms.Button btn_taiou_add;
        internal System.Windows.Forms.Button btn_taiou_update;
        internal System.Windows.Forms.Button btn_taiou_delete;
        internal System.Windows.Forms.Button btn_shinki;
        internal System.Windows.Forms.Button btn_touroku;
        internal System.Windows.Forms.Button btn_sakujyo;
        internal System.Windows.Forms.Button btn_close;
    }
}

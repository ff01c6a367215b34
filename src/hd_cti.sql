-- ひかり電話ＣＴＩクライアント　内部データベース（空）
-- ビルド時に sqlite3 で hd_cti.sdf を作る。CTIサーバーの代替も同じスクリプトで自分のデータベースを作る。
CREATE TABLE M_DB_VER (ID nvarchar(2) NOT NULL PRIMARY KEY, VERSION nvarchar(20));
INSERT INTO M_DB_VER (ID, VERSION) VALUES ('01', '3.4-CL');

CREATE TABLE setting (
  id nvarchar(2) NOT NULL PRIMARY KEY
, AccountKbn nvarchar(255)
, AccountNM nvarchar(255)
, IMAP4_AccountNM nvarchar(255)
, MPasswd nvarchar(255)
, Mail nvarchar(255)
, Mail_Title nvarchar(255)
, MojiCode1 nvarchar(255)
, MojiCode2 nvarchar(255)
, MojiCode3 nvarchar(255)
, Oshirase nvarchar(255)
, RecvPoring smallint
, RecvPoringFlag nvarchar(255)
, RecvSvr_Addr nvarchar(255)
, RecvSvr_Port nvarchar(255)
, RecvSvr_SSL nvarchar(255)
, SMTP_Auth nvarchar(255)
, SMTP_Auth_Houshiki nvarchar(255)
, SendSvr_Addr nvarchar(255)
, SendSvr_Port nvarchar(255)
, SendSvr_SSL nvarchar(255)
, Toast_Title nvarchar(255)
, Toast_tuuchi nvarchar(255)
, Tsuuchi1 nvarchar(255)
, Tsuuchi2 nvarchar(255)
, Tsuuchi3 nvarchar(255)
, Tsuuchi_Maddr_1 nvarchar(255)
, Tsuuchi_Maddr_2 nvarchar(255)
, Tsuuchi_Maddr_3 nvarchar(255)
, USER_NM nvarchar(255)
, chk_auto_douki nvarchar(255)
, chk_brow1 nvarchar(255)
, chk_brow2 nvarchar(255)
, chk_brow3 nvarchar(255)
, chk_brow4 nvarchar(255)
, chk_brow5 nvarchar(255)
, chk_mail_account nvarchar(255)
, chk_mail_tsuuchi_houhou nvarchar(255)
, chk_no_disp_on_fax nvarchar(255)
, chk_popup nvarchar(255)
, chk_prog1 nvarchar(255)
, chk_prog2 nvarchar(255)
, chk_prog3 nvarchar(255)
, chk_prog4 nvarchar(255)
, chk_prog5 nvarchar(255)
, chk_telno_kensaku nvarchar(255)
, chk_tyakushin nvarchar(255)
, chk_tyakushin_mail nvarchar(255)
, chk_web_1 nvarchar(255)
, chk_web_2 nvarchar(255)
, chk_web_3 nvarchar(255)
, chk_web_4 nvarchar(255)
, chk_web_5 nvarchar(255)
, cmb_brow_jikyoku1 nvarchar(255)
, cmb_brow_jikyoku2 nvarchar(255)
, cmb_brow_jikyoku3 nvarchar(255)
, cmb_brow_jikyoku4 nvarchar(255)
, cmb_brow_jikyoku5 nvarchar(255)
, cmb_douki_kokyaku nvarchar(255)
, cmb_douki_settei nvarchar(255)
, cmb_douki_tyakushin nvarchar(255)
, cmb_prog_jikyoku1 nvarchar(255)
, cmb_prog_jikyoku2 nvarchar(255)
, cmb_prog_jikyoku3 nvarchar(255)
, cmb_prog_jikyoku4 nvarchar(255)
, cmb_prog_jikyoku5 nvarchar(255)
, disp_poji_mini nvarchar(255)
, disp_posi_normal nvarchar(255)
, disp_timer nvarchar(255)
, gw_addr nvarchar(255)
, ip_addr nvarchar(255)
, listen_port nvarchar(255)
, mac_addr nvarchar(255)
, mitou_mess1 nvarchar(255)
, mitou_mess2 nvarchar(255)
, mitou_saisei_kaisu smallint
, pc_name nvarchar(255)
, popupMini_back_argb nvarchar(255)
, popupMini_box_argb nvarchar(255)
, popup_disp nvarchar(255)
, site_1 nvarchar(255)
, site_2 nvarchar(255)
, site_3 nvarchar(255)
, site_4 nvarchar(255)
, site_5 nvarchar(255)
, top_most nvarchar(255)
, tou_mess nvarchar(255)
, tou_saisei_kaisu smallint
, trb_toumeido smallint
, txt_brow_url1 nvarchar(255)
, txt_brow_url2 nvarchar(255)
, txt_brow_url3 nvarchar(255)
, txt_brow_url4 nvarchar(255)
, txt_brow_url5 nvarchar(255)
, txt_prog_path1 nvarchar(255)
, txt_prog_path2 nvarchar(255)
, txt_prog_path3 nvarchar(255)
, txt_prog_path4 nvarchar(255)
, txt_prog_path5 nvarchar(255)
, txt_smart_connect_port nvarchar(255)
, tyakushin_dousa nvarchar(255)
, url_str_1 nvarchar(255)
, url_str_2 nvarchar(255)
, url_str_3 nvarchar(255)
, url_str_4 nvarchar(255)
, url_str_5 nvarchar(255)
, wav_file nvarchar(255)
, cmb_dijest_ninsyou nvarchar(255)
);
INSERT INTO setting (id, chk_no_disp_on_fax, Toast_Title, Toast_tuuchi) VALUES ('01', '1', 'ひかり電話ＣＴＩ　着信通知', '1');

CREATE TABLE m_kokyaku (
  id numeric(10,0) NOT NULL PRIMARY KEY
, name nvarchar(255)
, name_kana nvarchar(255)
, s_date nvarchar(255)
, sex nvarchar(255)
, corp_name nvarchar(255)
, corp_name_kana nvarchar(255)
, busyo nvarchar(255)
, yakusyoku nvarchar(255)
, renrakusaki nvarchar(255)
, renraku_houhou nvarchar(255)
, biko nvarchar(255)
, yubin_no nvarchar(255)
, jyusho1 nvarchar(255)
, jyusho2 nvarchar(255)
, tel1 nvarchar(255)
, tel2 nvarchar(255)
, tel3 nvarchar(255)
, fax nvarchar(255)
, mobile nvarchar(255)
, ip_tel nvarchar(255)
, email nvarchar(255)
, url nvarchar(255)
, pict_file nvarchar(255)
, tegakimemo1 nvarchar(255)
, tegakimemo2 nvarchar(255)
, tegakimemo3 nvarchar(255)
, gazoutemp1 nvarchar(255)
, gazoutemp2 nvarchar(255)
, gazoutemp3 nvarchar(255)
, pdf1 nvarchar(255)
, pdf2 nvarchar(255)
, pdf3 nvarchar(255)
, rowver rowversion NULL
, rownum varbinary(8) NULL
);

CREATE TABLE taiou_rireki (
  id numeric(10,0) NOT NULL
, taiou_bi nvarchar(100) NOT NULL
, kenmei nvarchar(255)
, naiyou nvarchar(4000)
, status nvarchar(30)
, rowver rowversion NULL
, rownum varbinary(8) NULL
, CONSTRAINT pk_taiou_rireki PRIMARY KEY (id, taiou_bi)
);

CREATE TABLE tyakushin_rireki (
  taiou_bi nvarchar(100) NOT NULL
, tel_no nvarchar(30)
, jikyoku_no nvarchar(30)
, id numeric(10,0)
);

CREATE TABLE mail_rireki (
  id nvarchar(10) NOT NULL
, mail_bi nvarchar(100) NOT NULL
, kbn nvarchar(1)
, kenmei nvarchar(100)
, uid nvarchar(100)
, SX_MailAddr nvarchar(60)
, RX_MailAddr nvarchar(60)
, mail_box nvarchar(100)
, CONSTRAINT pk_mail_rireki PRIMARY KEY (id, mail_bi)
);

CREATE TABLE m_gaisen (
  id numeric(10,0) NOT NULL PRIMARY KEY
, gaisen_tel nvarchar(30)
, daihyou_tel nvarchar(30)
, youto nvarchar(100)
);

CREATE TABLE M_SOUSHIN_BUNSHO (BUNSHO_ID nvarchar(2) NOT NULL PRIMARY KEY, Kenmei nvarchar(4000), Honbun nvarchar(4000), Ins_Date datetime, Upd_Date datetime, Send_Mode nvarchar(1));
INSERT INTO M_SOUSHIN_BUNSHO (BUNSHO_ID, Kenmei, Honbun, Ins_Date, Upd_Date, Send_Mode) VALUES ('01', 'ひかり電話ＣＴＩ　着信通知メール',
'★ひかり電話ＣＴＩ　着信通知★

着信日時：{{着信日時}}

電話番号：{{電話番号}}
顧客ID  ：{{顧客ID}}
会社名  ：{{会社名}}
担当者名：{{担当者名}}

自局番号：{{自局番号}}
種別　　：{{種別}}

電話番号検索サイト：
{{電話番号検索サイトのリンク}}', '2016/11/23 00:00:00', '2016/11/23 00:00:00', '0');

CREATE TABLE M_SOUSHIN_BUNSHO_TOAST (BUNSHO_ID nvarchar(2) NOT NULL PRIMARY KEY, Kenmei nvarchar(4000), Honbun nvarchar(4000), Ins_Date datetime, Upd_Date datetime, Send_Mode nvarchar(1), byou numeric(18,0));
INSERT INTO M_SOUSHIN_BUNSHO_TOAST (BUNSHO_ID, Kenmei, Honbun, Ins_Date, Upd_Date, Send_Mode, byou) VALUES ('01', '★ひかりFAX電話CTI　着信通知★',
' 電話番号：{{電話番号}}
 会社名  ：{{会社名}}
 担当者名：{{担当者名}}', '2016/11/23 00:00:00', '2017/06/21 00:00:00', '0', 30);

/*
 * Saves the customer edit form to the server and removes customer data there. The database methods
 * build SQL UPDATE, DELETE and INSERT text from form controls or arguments and run it through
 * CtiServerDB. save_picture_for_server and delete_picture_for_server upload or remove the
 * customer's picture, handwritten-memo bitmaps, image attachments and PDFs through a streamed WCF
 * file service. Click handlers only queue work in form fields (s_pdf_path_N to upload,
 * s_del_pdf_path_N to delete); the save acts on them and clears each one. The stored file names in
 * the database and the uploaded names both come from txt_id plus a slot suffix, so the two must
 * stay in step. Every method catches its own exceptions and shows the message; the bool ones then
 * return false.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Data.SqlServerCe;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Net.Pop3;
using MailKit.Net.Smtp;
using MimeKit;
using GhostscriptSharp;
using AutoUpdaterDotNET;
using Newtonsoft.Json.Linq;
using Microsoft.VisualBasic;
using Hikari_Denwa_CTI_Client.Properties;

namespace Hikari_Denwa_CTI_Client
{
  public partial class Kokyaku : Form
  {
    //**********************************************
    // 更新関連
    //**********************************************
    #region 更新関連
    //**********************************************
    // 顧客情報をＤＢ更新する ＠サーバー
    //   引数    : なし
    //   戻り値  : 0=失敗／1=成功
    //**********************************************
    private bool update_kokyaku_db_for_server()
    {
      // Stays false unless the UPDATE actually runs without throwing, so callers can tell a
      // skipped or failed save from a done one.
      bool functionReturnValue = false;
      try {
        string sex_no = "";
        // Maps the combo text to the stored code: "男性" gives "1", "女性" gives "2", and any other
        // text, blank included, stores an empty string.
        switch (cmb_sex.Text) {
          case "男性":
            sex_no = "1";
            break;
          case "女性":
            sex_no = "2";
            break;
          default:
            sex_no = "";
            break;
        }

        // Stored picture name is the id plus the chosen file's extension, e.g. id "123" and
        // "C:\x\logo.png" give "123.png"; an empty box stores an empty string and clears the
        // column.
        string s_pict = "";
        if (string.IsNullOrEmpty(this.txt_filename.Text)) {
          s_pict = "";
        } else {
          s_pict = this.txt_id.Text + System.IO.Path.GetExtension(this.txt_filename.Text);
        }
        // Memo names ignore the box's extension and are always "<id>_N.bmp", the same names
        // save_picture_for_server uploads into the tegaki folder.
        string s_teg1 = "";
        if (string.IsNullOrEmpty(this.txt_tegaki_file_name_1.Text)) {
          s_teg1 = "";
        } else {
          s_teg1 = this.txt_id.Text + "_1.bmp";
        }
        string s_teg2 = "";
        if (string.IsNullOrEmpty(this.txt_tegaki_file_name_2.Text)) {
          s_teg2 = "";
        } else {
          s_teg2 = this.txt_id.Text + "_2.bmp";
        }
        string s_teg3 = "";
        if (string.IsNullOrEmpty(this.txt_tegaki_file_name_3.Text)) {
          s_teg3 = "";
        } else {
          s_teg3 = this.txt_id.Text + "_3.bmp";
        }
        // Attachments keep their own extension with a slot suffix, e.g. slot 2 with "photo.jpg"
        // and id "123" gives "123_2.jpg".
        string s_gaz1 = "";
        if (string.IsNullOrEmpty(this.txt_file_name_1.Text)) {
          s_gaz1 = "";
        } else {
          s_gaz1 = this.txt_id.Text + "_1" + System.IO.Path.GetExtension(this.txt_file_name_1.Text);
        }
        string s_gaz2 = "";
        if (string.IsNullOrEmpty(this.txt_file_name_2.Text)) {
          s_gaz2 = "";
        } else {
          s_gaz2 = this.txt_id.Text + "_2" + System.IO.Path.GetExtension(this.txt_file_name_2.Text);
        }
        string s_gaz3 = "";
        if (string.IsNullOrEmpty(this.txt_file_name_3.Text)) {
          s_gaz3 = "";
        } else {
          s_gaz3 = this.txt_id.Text + "_3" + System.IO.Path.GetExtension(this.txt_file_name_3.Text);
        }
        // PDF names take the extension from the text box; after btn_pdf_insert_1_Click it holds
        // "pdf_master_1.pdf", so id "123" stores "123_1.pdf".
        string s_pdf1 = "";
        if (string.IsNullOrEmpty(this.txt_pdf_file_name_1.Text)) {
          s_pdf1 = "";
        } else {
          s_pdf1 = this.txt_id.Text + "_1" + System.IO.Path.GetExtension(this.txt_pdf_file_name_1.Text);
        }
        string s_pdf2 = "";
        if (string.IsNullOrEmpty(this.txt_pdf_file_name_2.Text)) {
          s_pdf2 = "";
        } else {
          s_pdf2 = this.txt_id.Text + "_2" + System.IO.Path.GetExtension(this.txt_pdf_file_name_2.Text);
        }
        string s_pdf3 = "";
        if (string.IsNullOrEmpty(this.txt_pdf_file_name_3.Text)) {
          s_pdf3 = "";
        } else {
          s_pdf3 = this.txt_id.Text + "_3" + System.IO.Path.GetExtension(this.txt_pdf_file_name_3.Text);
        }

        // Every column is rewritten on each save, so a cleared slot writes an empty string. This
        // method passes sql_atai mode 1 for text columns, 2 for the id key and 3 for the date
        // column.
        string sql_s = "";
        sql_s += "UPDATE m_kokyaku SET" + "\r\n";
        sql_s += "name = " + sql_atai(this.txt_name.Text, 1) + ",\r\n";
        sql_s += "name_kana = " + sql_atai(this.txt_name_kana.Text, 1) + ",\r\n";
        // The year, month and day markers are removed and the result trimmed, so only the digits
        // and separators left in the box reach sql_atai.
        sql_s += "s_date = " + sql_atai(this.txt_s_date.Text.Replace("年", "").Replace("月", "").Replace("日", "").Trim(), 3) + ",\r\n";
        sql_s += "sex = " + sql_atai(sex_no, 1) + ",\r\n";
        sql_s += "corp_name = " + sql_atai(this.txt_corp_name.Text, 1) + ",\r\n";
        sql_s += "corp_name_kana = " + sql_atai(this.txt_corp_kana.Text, 1) + ",\r\n";
        sql_s += "busyo = " + sql_atai(this.cmb_busyo.Text, 1) + ",\r\n";
        sql_s += "yakusyoku = " + sql_atai(this.cmb_yakusyoku.Text, 1) + ",\r\n";
        sql_s += "renrakusaki = " + sql_atai(this.cmb_renrakusaki.Text, 1) + ",\r\n";
        sql_s += "renraku_houhou = " + sql_atai(this.cmb_renraku_houhou.Text, 1) + ",\r\n";
        sql_s += "biko = " + sql_atai(this.txt_biko.Text, 1) + ",\r\n";
        // Spaces are stripped from the postal code and every phone field, e.g. "12 34" is stored
        // as "1234".
        sql_s += "yubin_no = " + sql_atai(this.txt_yubin.Text.Replace(" ", ""), 1) + ",\r\n";
        sql_s += "jyusho1 = " + sql_atai(this.txt_jyusho1.Text, 1) + ",\r\n";
        sql_s += "jyusho2 = " + sql_atai(this.txt_jyusho2.Text, 1) + ",\r\n";
        sql_s += "tel1 = " + sql_atai(this.txt_tel1.Text.Replace(" ", ""), 1) + ",\r\n";
        sql_s += "tel2 = " + sql_atai(this.txt_tel2.Text.Replace(" ", ""), 1) + ",\r\n";
        sql_s += "tel3 = " + sql_atai(this.txt_tel3.Text.Replace(" ", ""), 1) + ",\r\n";
        sql_s += "fax = " + sql_atai(this.txt_fax.Text.Replace(" ", ""), 1) + ",\r\n";
        sql_s += "mobile = " + sql_atai(this.txt_mobile.Text.Replace(" ", ""), 1) + ",\r\n";
        sql_s += "ip_tel = " + sql_atai(this.txt_ip_tel.Text.Replace(" ", ""), 1) + ",\r\n";
        sql_s += "email = " + sql_atai(this.txt_email.Text, 1) + ",\r\n";
        sql_s += "url = " + sql_atai(this.txt_url.Text, 1) + ",\r\n";
        sql_s += "pict_file = " + sql_atai(s_pict, 1) + ",\r\n";
        sql_s += "tegakimemo1 = " + sql_atai(s_teg1, 1) + ",\r\n";
        sql_s += "tegakimemo2 = " + sql_atai(s_teg2, 1) + ",\r\n";
        sql_s += "tegakimemo3 = " + sql_atai(s_teg3, 1) + ",\r\n";
        sql_s += "gazoutemp1 = " + sql_atai(s_gaz1, 1) + ",\r\n";
        sql_s += "gazoutemp2 = " + sql_atai(s_gaz2, 1) + ",\r\n";
        sql_s += "gazoutemp3 = " + sql_atai(s_gaz3, 1) + ",\r\n";
        sql_s += "pdf1 = " + sql_atai(s_pdf1, 1) + ",\r\n";
        sql_s += "pdf2 = " + sql_atai(s_pdf2, 1) + ",\r\n";
        // The last SET item carries no trailing comma; adding a column after it means adding one
        // here.
        sql_s += "pdf3 = " + sql_atai(s_pdf3, 1) + "\r\n";
        // The WHERE clause limits the UPDATE to the row whose id matches the form's id.
        sql_s += "WHERE id = " + sql_atai(this.txt_id.Text, 2) + "\r\n";

        // With no proxy nothing runs and false comes back without any message. close sits in
        // finally so the connection is released even when exec_nonquery throws; that exception
        // then reaches the outer catch.
        CtiServerDB db = new CtiServerDB();
        if (db.proxy != null) {
          try {
            db.exec_nonquery(sql_s);
          } finally {
            db.close();
          }
          // Reached only after exec_nonquery returned normally.
          functionReturnValue = true;
        }

      } catch (Exception ex) {
        // Errors are shown, not rethrown, so callers learn of them only through the false return.
        Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return functionReturnValue;
    }

    //**********************************************
    // 顧客情報をＤＢ削除する ＠サーバー
    //   引数    : なし
    //   戻り値  : 0=失敗／1=成功
    //**********************************************
    private bool delete_kokyaku_db_for_server()
    {
      bool functionReturnValue = false;
      try {
        // Removes only the m_kokyaku row; history and mail rows have their own delete methods
        // below.
        string sql_s = "DELETE FROM m_kokyaku WHERE id = " + sql_atai(this.txt_id.Text, 2);

        CtiServerDB db = new CtiServerDB();
        if (db.proxy != null) {
          try {
            db.exec_nonquery(sql_s);
          } finally {
            db.close();
          }
          functionReturnValue = true;
        }

      } catch (Exception ex) {
        Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return functionReturnValue;
    }

    //**********************************************
    // 対応履歴情報にＤＢ登録する ＠サーバー
    //   引数    : (1)id      =ＩＤ
    //             (2)taiou_bi=対応日
    //             (3)kenmei  =件名
    //             (4)naiyou  =内容
    //             (5)sts     =ステータス
    //   戻り値  : 0=失敗／1=成功
    //**********************************************
    private bool insert_taiou_rireki_db_for_server(string id, string taiou_bi, string kenmei, string naiyou, string sts)
    {
      // Adds one history row. The id and taiou_bi values written here are the pair that the update
      // and delete methods below use to find the row again.
      bool functionReturnValue = false;
      try {
        string sql_s = "";
        sql_s += "INSERT taiou_rireki (" + "\r\n";
        sql_s += "id," + "\r\n";
        sql_s += "taiou_bi," + "\r\n";
        sql_s += "kenmei," + "\r\n";
        sql_s += "naiyou," + "\r\n";
        sql_s += "status" + "\r\n";
        sql_s += ") VALUES (" + "\r\n";
        sql_s += sql_atai(id, 2) + "," + "\r\n";
        sql_s += sql_atai(taiou_bi, 1) + "," + "\r\n";
        sql_s += sql_atai(kenmei, 1) + "," + "\r\n";
        sql_s += sql_atai(naiyou, 1) + "," + "\r\n";
        sql_s += sql_atai(sts, 1) + "\r\n";
        sql_s += ")" + "\r\n";

        CtiServerDB db = new CtiServerDB();
        if (db.proxy != null) {
          try {
            db.exec_nonquery(sql_s);
          } finally {
            db.close();
          }
          functionReturnValue = true;
        }

      } catch (Exception ex) {
        Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return functionReturnValue;
    }

    //**********************************************
    // 対応履歴情報をＤＢ更新する ＠サーバー
    //   引数    : (1)id      =ＩＤ
    //             (2)taiou_bi=対応日
    //             (3)kenmei  =件名
    //             (4)naiyou  =内容
    //             (5)sts     =ステータス
    //   戻り値  : 0=失敗／1=成功
    //**********************************************
    private bool update_taiou_rireki_db_for_server(string id, string taiou_bi, string kenmei, string naiyou, string sts)
    {
      bool functionReturnValue = false;
      try {
        // Only kenmei, naiyou and status change; id and taiou_bi are the key and are never
        // rewritten.
        string sql_s = "UPDATE taiou_rireki SET" + "\r\n";
        sql_s += "kenmei = " + sql_atai(kenmei, 1) + "," + "\r\n";
        sql_s += "naiyou = " + sql_atai(naiyou, 1) + "," + "\r\n";
        sql_s += "status = " + sql_atai(sts, 1) + "\r\n";
        sql_s += "WHERE id = " + sql_atai(id, 2) + " AND taiou_bi = " + sql_atai(taiou_bi, 1);

        CtiServerDB db = new CtiServerDB();
        if (db.proxy != null) {
          try {
            db.exec_nonquery(sql_s);
          } finally {
            db.close();
          }
          functionReturnValue = true;
        }

      } catch (Exception ex) {
        Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return functionReturnValue;
    }

    //**********************************************
    // 対応履歴情報をＤＢ削除する ＠サーバー
    //   引数    : (1)id=ＩＤ
    //             (2)dl=対応日のリスト
    //   戻り値  : 0=失敗／1=成功
    //**********************************************
    private bool delete_taiou_rireki_db_for_server(string id, ArrayList dl = null)
    {
      // Two modes: with dl null, one DELETE removes all history for the id; otherwise one DELETE
      // runs per date in dl, each on its own CtiServerDB connection.
      bool functionReturnValue = false;
      try {
        if (dl == null) {
          string sql_s = "DELETE FROM taiou_rireki WHERE id = " + sql_atai(id, 2);

          CtiServerDB db1 = new CtiServerDB();
          if (db1.proxy != null) {
            try {
              db1.exec_nonquery(sql_s);
            } finally {
              db1.close();
            }
          } else {
            // Missing proxy: nothing deleted, false returned without a message.
            return functionReturnValue;     // 削除していない
          }

        } else {
          // foreach casts each element to string, so a non-string entry throws and is reported by
          // the catch; an empty list runs no statement and still returns true.
          foreach (string taiou_bi in dl) {
            string sql_s = "DELETE FROM taiou_rireki WHERE id = " + sql_atai(id, 2) + " AND taiou_bi = " + sql_atai(taiou_bi, 1);

            CtiServerDB db2 = new CtiServerDB();
            if (db2.proxy != null) {
              try {
                db2.exec_nonquery(sql_s);
              } finally {
                db2.close();
              }
            } else {
              // Stops at the first date with no proxy. Dates already processed stay deleted, so
              // false here can mean a partial deletion.
              return functionReturnValue;     // 削除していない
            }
          }
        }
        // Set only after every statement in the chosen mode has run.
        functionReturnValue = true;
      } catch (Exception ex) {
        Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return functionReturnValue;
    }

    //**********************************************
    // メール送受信情報をＤＢ削除する ＠サーバー
    //   引数    : (1)id=ＩＤ（Null=全てのメールを対象）
    //   戻り値  : 0=失敗／1=成功
    //**********************************************
    private bool delete_mail_rireki_db_for_server(string id)
    {
      bool functionReturnValue = false;
      try {
        // A null or empty id adds no WHERE clause, so the statement clears the whole mail_rireki
        // table; pass a non-empty id to limit it to one customer.
        string sql_s = "DELETE FROM mail_rireki" + "\r\n";
        if (!string.IsNullOrEmpty(id)) {
          sql_s += "WHERE id = " + sql_atai(id, 2);
        }

        CtiServerDB db = new CtiServerDB();
        if (db.proxy != null) {
          try {
            db.exec_nonquery(sql_s);
          } finally {
            db.close();
          }
          functionReturnValue = true;
        }

      } catch (Exception ex) {
        Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return functionReturnValue;
    }

    //**********************************************
    // 画像と手書きメモをサーバに保存する
    //   引数    : なし
    //   戻り値  : 結果　true=正常／false=異常
    //**********************************************
    private bool save_picture_for_server()
    {
      // Declared outside the try so the finally block can abort the factory on both success and
      // failure.
      ChannelFactory<FileManagerServiceReference.IFileManagerServiceLibraryChannel> cf = null;
      try {
        // The service endpoint comes from the configured server address in
        // Settings.Default.cti_svr_addr; delete_picture_for_server builds the same address.
        EndpointAddress addr = new EndpointAddress("http://" + Settings.Default.cti_svr_addr + ":54215/nsFileManagerServiceLibrary.FileManagerServiceLibrary");

        BasicHttpBinding binding = new BasicHttpBinding();
        // Streamed transfer, the maximum message size and a ten-minute send timeout let whole
        // attachment files be sent in one call.
        binding.MaxReceivedMessageSize = Int32.MaxValue;
        binding.SendTimeout = TimeSpan.Parse("00:10:00");
        binding.TransferMode = TransferMode.Streamed;

        cf = new ChannelFactory<FileManagerServiceReference.IFileManagerServiceLibraryChannel>(binding, addr);

        var proxy = cf.CreateChannel();

        // GetItem returns the server's document folder. Every target path is built under it, so
        // the paths name files on the server, not on the client.
        FileManagerServiceReference.ItemInfo item = proxy.GetItem();

        string docdir = item.MyDocument;
        string path1 = docdir + @"\Hikari Denwa CTI\picture\";

        // 画像ロゴ==============
        if (!string.IsNullOrEmpty(this.txt_filename.Text)) {
          // 画像ファイルは指定してあるが、ファイルは存在していない
          if (System.IO.Path.GetFileName(this.txt_filename.Text) != this.txt_filename.Text) {
            // Uploads only when txt_filename holds a full path (its file name differs from the
            // whole text) that is not already the server target. A bare name such as "123.png", as
            // loaded from the database, is skipped. SetString names the target and SetStream then
            // sends the content, so the two calls must stay in this order.
            if (this.txt_filename.Text != path1 + this.txt_id.Text + System.IO.Path.GetExtension(this.txt_filename.Text)) {
              proxy.SetString(path1 + this.txt_id.Text + System.IO.Path.GetExtension(this.txt_filename.Text));
              // The local file is closed in finally even if streaming fails.
              FileStream fs = System.IO.File.OpenRead(this.txt_filename.Text);
              try {
                proxy.SetStream(fs);
              } finally {
                fs.Close();
                fs.Dispose();
              }
            }
          }
        } else {
          // 画像ファイル削除した場合
          string[] files = proxy.get_fileList(path1, this.txt_id.Text + ".*");
          // An emptied picture box deletes every server file matching "<id>.*", so "123.png" and
          // "123.jpg" would both go.
          foreach (string file in files) {
            proxy.Del_File(file);
          }
        }
        // ========================

        // 画像ファイル==============
        string path2 = docdir + @"\Hikari Denwa CTI\gazoutemp\";

        // 添付ファイル１
        if (!string.IsNullOrEmpty(this.s_gazou_path_1)) {
          // ファイルは指定してあるが、ファイルは存在していない
          if (this.s_gazou_path_1 != path2 + this.txt_id.Text + "_1" + System.IO.Path.GetExtension(this.s_gazou_path_1)) {
            // Slot 1 uploads only when the pending local path differs from its server target, e.g.
            // "C:\a\b.jpg" is sent as "<docdir>\...\gazoutemp\123_1.jpg".
            proxy.SetString(path2 + this.txt_id.Text + "_1" + System.IO.Path.GetExtension(this.s_gazou_path_1));
            FileStream fs1 = System.IO.File.OpenRead(this.s_gazou_path_1);
            try {
              proxy.SetStream(fs1);
            } finally {
              fs1.Close();
              fs1.Dispose();
            }

            // The box now holds the stored name, the same one update_kokyaku_db_for_server
            // derives. Clearing the pending path stops the next save from uploading it again.
            this.txt_file_name_1.Text = this.txt_id.Text + "_1" + Path.GetExtension(this.s_gazou_path_1);
            this.s_gazou_path_1 = "";
          }
        }
        // 添付ファイル２
        if (!string.IsNullOrEmpty(this.s_gazou_path_2)) {
          // ファイルは指定してあるが、ファイルは存在していない
          if (this.s_gazou_path_2 != path2 + this.txt_id.Text + "_2" + System.IO.Path.GetExtension(this.s_gazou_path_2)) {
            // Slot 2 follows the same upload steps as slot 1, with suffix "_2".
            proxy.SetString(path2 + this.txt_id.Text + "_2" + System.IO.Path.GetExtension(this.s_gazou_path_2));
            FileStream fs1 = System.IO.File.OpenRead(this.s_gazou_path_2);
            try {
              proxy.SetStream(fs1);
            } finally {
              fs1.Close();
              fs1.Dispose();
            }

            this.txt_file_name_2.Text = this.txt_id.Text + "_2" + Path.GetExtension(this.s_gazou_path_2);
            this.s_gazou_path_2 = "";
          }
        }
        // 添付ファイル３
        if (!string.IsNullOrEmpty(this.s_gazou_path_3)) {
          // ファイルは指定してあるが、ファイルは存在していない
          if (this.s_gazou_path_3 != path2 + this.txt_id.Text + "_3" + System.IO.Path.GetExtension(this.s_gazou_path_3)) {
            // Slot 3 follows the same upload steps as slot 1, with suffix "_3".
            proxy.SetString(path2 + this.txt_id.Text + "_3" + System.IO.Path.GetExtension(this.s_gazou_path_3));
            FileStream fs1 = System.IO.File.OpenRead(this.s_gazou_path_3);
            try {
              proxy.SetStream(fs1);
            } finally {
              fs1.Close();
              fs1.Dispose();
            }

            this.txt_file_name_3.Text = this.txt_id.Text + "_3" + Path.GetExtension(this.s_gazou_path_3);
            this.s_gazou_path_3 = "";
          }
        }

        // 添付ファイル１（削除）
        if (!string.IsNullOrEmpty(this.s_del_gazou_path_1)) {
          // Only the file-name part of the pending delete is joined to the server folder, so a
          // full local path and a bare name both target the same server file. The field is cleared
          // afterwards.
          proxy.Del_File(path2 + System.IO.Path.GetFileName(this.s_del_gazou_path_1));
          this.s_del_gazou_path_1 = "";
        }
        // 添付ファイル２（削除）
        if (!string.IsNullOrEmpty(this.s_del_gazou_path_2)) {
          proxy.Del_File(path2 + System.IO.Path.GetFileName(this.s_del_gazou_path_2));
          this.s_del_gazou_path_2 = "";
        }
        // 添付ファイル３（削除）
        if (!string.IsNullOrEmpty(this.s_del_gazou_path_3)) {
          proxy.Del_File(path2 + System.IO.Path.GetFileName(this.s_del_gazou_path_3));
          this.s_del_gazou_path_3 = "";
        }
        // ========================


        // 手書き画像==============
        string path3 = docdir + @"\Hikari Denwa CTI\tegaki\";

        // 手書きＦ１
        if (!string.IsNullOrEmpty(this.s_tegaki_gazou_path_1)) {
          // ファイルは指定してあるが、ファイルは存在していない
          if (this.s_tegaki_gazou_path_1 != path3 + this.txt_id.Text + "_1.bmp") {
            // Memos always go to "<id>_N.bmp" whatever the local file's extension, matching the
            // names stored in the tegakimemo columns.
            proxy.SetString(path3 + this.txt_id.Text + "_1.bmp");
            FileStream fs1 = System.IO.File.OpenRead(this.s_tegaki_gazou_path_1);
            try {
              proxy.SetStream(fs1);
            } finally {
              fs1.Close();
              fs1.Dispose();
            }

            // After upload the box shows the stored name and the pending path is cleared.
            this.txt_tegaki_file_name_1.Text = this.txt_id.Text + "_1.bmp";
            this.s_tegaki_gazou_path_1 = "";
          }
        }
        // 手書きＦ２
        if (!string.IsNullOrEmpty(this.s_tegaki_gazou_path_2)) {
          // ファイルは指定してあるが、ファイルは存在していない
          if (this.s_tegaki_gazou_path_2 != path3 + this.txt_id.Text + "_2.bmp") {
            proxy.SetString(path3 + this.txt_id.Text + "_2.bmp");
            FileStream fs1 = System.IO.File.OpenRead(this.s_tegaki_gazou_path_2);
            try {
              proxy.SetStream(fs1);
            } finally {
              fs1.Close();
              fs1.Dispose();
            }

            this.txt_tegaki_file_name_2.Text = this.txt_id.Text + "_2.bmp";
            this.s_tegaki_gazou_path_2 = "";
          }
        }
        // 手書きＦ３
        if (!string.IsNullOrEmpty(this.s_tegaki_gazou_path_3)) {
          // ファイルは指定してあるが、ファイルは存在していない
          if (this.s_tegaki_gazou_path_3 != path3 + this.txt_id.Text + "_3.bmp") {
            proxy.SetString(path3 + this.txt_id.Text + "_3.bmp");
            FileStream fs1 = System.IO.File.OpenRead(this.s_tegaki_gazou_path_3);
            try {
              proxy.SetStream(fs1);
            } finally {
              fs1.Close();
              fs1.Dispose();
            }

            this.txt_tegaki_file_name_3.Text = this.txt_id.Text + "_3.bmp";
            this.s_tegaki_gazou_path_3 = "";
          }
        }

        // 手書きＦ１（削除）
        if (!string.IsNullOrEmpty(this.s_del_tegaki_gazou_path_1)) {
          // Memo deletions follow the attachment pattern: file name only, joined to the tegaki
          // folder.
          proxy.Del_File(path3 + System.IO.Path.GetFileName(this.s_del_tegaki_gazou_path_1));
          this.s_del_tegaki_gazou_path_1 = "";
        }
        // 手書きＦ２（削除）
        if (!string.IsNullOrEmpty(this.s_del_tegaki_gazou_path_2)) {
          proxy.Del_File(path3 + System.IO.Path.GetFileName(this.s_del_tegaki_gazou_path_2));
          this.s_del_tegaki_gazou_path_2 = "";
        }
        // 手書きＦ３（削除）
        if (!string.IsNullOrEmpty(this.s_del_tegaki_gazou_path_3)) {
          proxy.Del_File(path3 + System.IO.Path.GetFileName(this.s_del_tegaki_gazou_path_3));
          this.s_del_tegaki_gazou_path_3 = "";
        }
        // ========================


        // ＰＤＦ==============
        string path4 = docdir + @"\Hikari Denwa CTI\pdf\";

        // PDF１
        if (!string.IsNullOrEmpty(this.s_pdf_path_1)) {
          // ファイルは指定してあるが、ファイルは存在していない
          if (this.s_pdf_path_1 != path4 + this.txt_id.Text + "_1.pdf") {
            // PDFs always go to "<id>_N.pdf". The local path set by btn_pdf_insert_1_Click
            // ("...\pdf_master_1.pdf") never equals this target, so a newly picked PDF is always
            // sent.
            proxy.SetString(path4 + this.txt_id.Text + "_1.pdf");
            FileStream fs1 = System.IO.File.OpenRead(this.s_pdf_path_1);
            try {
              proxy.SetStream(fs1);
            } finally {
              fs1.Close();
              fs1.Dispose();
            }

            // The box now shows "<id>_1.pdf", so a later download treats it as a bare name.
            this.txt_pdf_file_name_1.Text = this.txt_id.Text + "_1.pdf";
            this.s_pdf_path_1 = "";
          }
        }
        // PDF２
        if (!string.IsNullOrEmpty(this.s_pdf_path_2)) {
          // ファイルは指定してあるが、ファイルは存在していない
          if (this.s_pdf_path_2 != path4 + this.txt_id.Text + "_2.pdf") {
            proxy.SetString(path4 + this.txt_id.Text + "_2.pdf");
            FileStream fs1 = System.IO.File.OpenRead(this.s_pdf_path_2);
            try {
              proxy.SetStream(fs1);
            } finally {
              fs1.Close();
              fs1.Dispose();
            }

            this.txt_pdf_file_name_2.Text = this.txt_id.Text + "_2.pdf";
            this.s_pdf_path_2 = "";
          }
        }
        // PDF３
        if (!string.IsNullOrEmpty(this.s_pdf_path_3)) {
          // ファイルは指定してあるが、ファイルは存在していない
          if (this.s_pdf_path_3 != path4 + this.txt_id.Text + "_3.pdf") {
            proxy.SetString(path4 + this.txt_id.Text + "_3.pdf");
            FileStream fs1 = System.IO.File.OpenRead(this.s_pdf_path_3);
            try {
              proxy.SetStream(fs1);
            } finally {
              fs1.Close();
              fs1.Dispose();
            }

            this.txt_pdf_file_name_3.Text = this.txt_id.Text + "_3.pdf";
            this.s_pdf_path_3 = "";
          }
        }

        // PDF１（削除）
        if (!string.IsNullOrEmpty(this.s_del_pdf_path_1)) {
          // s_del_pdf_path_1 is set by btn_pdf_delete_1_Click from the box text, e.g. "123_1.pdf";
          // its file name is deleted from the server pdf folder.
          proxy.Del_File(path4 + System.IO.Path.GetFileName(this.s_del_pdf_path_1));
          this.s_del_pdf_path_1 = "";
        }
        // PDF２（削除）
        if (!string.IsNullOrEmpty(this.s_del_pdf_path_2)) {
          proxy.Del_File(path4 + System.IO.Path.GetFileName(this.s_del_pdf_path_2));
          this.s_del_pdf_path_2 = "";
        }
        // PDF３（削除）
        if (!string.IsNullOrEmpty(this.s_del_pdf_path_3)) {
          proxy.Del_File(path4 + System.IO.Path.GetFileName(this.s_del_pdf_path_3));
          this.s_del_pdf_path_3 = "";
        }
        // ========================

        proxy.Close();

        // Reached only if every service call succeeded. Uploads and deletions done before a
        // failure are not undone, and their pending fields are already cleared.
        return true;

      } catch (Exception ex) {
        Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        // The error box has been shown, and false tells the caller the file sync stopped part way.
        return false;
      } finally {
        // ファクトリーを閉じる（途中で失敗したときは、開いたままのチャネルも）
        if (cf != null) cf.Abort();
      }

    }

    //**********************************************
    // 画像と手書きメモとＰＤＦをサーバから削除する
    //   引数    : なし
    //   戻り値  : 結果　true=正常／false=異常
    //**********************************************
    private bool delete_picture_for_server()
    {
      // Removes every server file for the customer by fixed names and patterns, without reading
      // any pending form fields.
      ChannelFactory<FileManagerServiceReference.IFileManagerServiceLibraryChannel> cf = null;
      try {
        EndpointAddress addr = new EndpointAddress("http://" + Settings.Default.cti_svr_addr + ":54215/nsFileManagerServiceLibrary.FileManagerServiceLibrary");

        BasicHttpBinding binding = new BasicHttpBinding();
        binding.MaxReceivedMessageSize = Int32.MaxValue;
        binding.SendTimeout = TimeSpan.Parse("00:10:00");	// 送信用
        binding.TransferMode = TransferMode.Streamed;

        cf = new ChannelFactory<FileManagerServiceReference.IFileManagerServiceLibraryChannel>(binding, addr);

        var proxy = cf.CreateChannel();

        FileManagerServiceReference.ItemInfo item = proxy.GetItem();

        string docdir = item.MyDocument;

        // 画像ロゴ==============
        string path1 = docdir + @"\Hikari Denwa CTI\picture\";
        // "<id>.*" catches the picture under any extension.
        string[] files1 = proxy.get_fileList(path1, this.txt_id.Text + ".*");
        foreach (string file in files1) {
          proxy.Del_File(file);
        }
        // The preview falls back to the built-in placeholder image, and the location is cleared so
        // no file is reloaded.
        this.pic_image.Image = Properties.Resources.l_070;
        this.pic_image.ImageLocation = "";
        // ========================

        // 画像ファイル==============
        string path2 = docdir + @"\Hikari Denwa CTI\gazoutemp\";
        // Attachments are matched by slot pattern because their extension varies; memos and PDFs
        // below are deleted by exact name because they are always saved as .bmp and .pdf.
        string[] files2 = proxy.get_fileList(path2, this.txt_id.Text + "_1.*");
        foreach (string file in files2) {
          proxy.Del_File(file);
        }
        string[] files3 = proxy.get_fileList(path2, this.txt_id.Text + "_2.*");
        foreach (string file in files3) {
          proxy.Del_File(file);
        }
        string[] files4 = proxy.get_fileList(path2, this.txt_id.Text + "_3.*");
        foreach (string file in files4) {
          proxy.Del_File(file);
        }
        // ========================

        // 手書き画像==============
        string path3 = docdir + @"\Hikari Denwa CTI\tegaki\";
        // Exact memo names, as written by save_picture_for_server.
        proxy.Del_File(path3 + this.txt_id.Text + "_1.bmp");
        proxy.Del_File(path3 + this.txt_id.Text + "_2.bmp");
        proxy.Del_File(path3 + this.txt_id.Text + "_3.bmp");
        // ========================

        // PDF==============
        string path4 = docdir + @"\Hikari Denwa CTI\pdf\";
        // Exact PDF names, as written by save_picture_for_server.
        proxy.Del_File(path4 + this.txt_id.Text + "_1.pdf");
        proxy.Del_File(path4 + this.txt_id.Text + "_2.pdf");
        proxy.Del_File(path4 + this.txt_id.Text + "_3.pdf");
        // ========================

        proxy.Close();

        // true only after every delete call returned without throwing.
        return true;

      } catch (Exception ex) {
        Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      } finally {
        // ファクトリーを閉じる（途中で失敗したときは、開いたままのチャネルも）
        if (cf != null) cf.Abort();
      }

    }

    //***************************************
    // ＰＤＦ挿入　←ボタンクリック
    //***************************************
    private void btn_pdf_insert_1_Click(System.Object sender, System.EventArgs e)
    {
      try {
        // A shown thumbnail means a PDF is already attached, so replacing it needs confirmation.
        if (this.pic_pdf_1.Image != null) {
          if (Logs_MessageBox.Show("既にPDFが追加されていますが、\r\n追加してもよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK) {
          } else {
            return;
          }
        }

        OpenFileDialog dlg = new OpenFileDialog();
        dlg.FileName = "";
        dlg.Filter = "PDFファイル|*.pdf|すべてのファイル|*.*";
        dlg.Title = "PDFファイルを指定してください。";
        dlg.CheckPathExists = true;
        dlg.RestoreDirectory = true;

        // Cancelling leaves every field as it was.
        if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
          dlg.Dispose();
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
          return;
        }

        // A local working folder under the user's roaming application data holds the copy; a later
        // pick for the same slot overwrites it.
        string pdfdir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\AGRIMO.JP\ひかり電話ＣＴＩクライアント" + @"\";

        string path1 = pdfdir + "pdf_master_1" + System.IO.Path.GetExtension(dlg.FileName);

        System.IO.File.Copy(dlg.FileName, path1, true);
        dlg.Dispose();

        // The box shows "pdf_master_1" plus the chosen file's extension. s_pdf_path_1 holds the
        // full local path that save_picture_for_server uploads as "<id>_1.pdf".
        this.txt_pdf_file_name_1.Text = System.IO.Path.GetFileName(path1);
        this.pdf_path_1 = path1;
        this.s_pdf_path_1 = path1;

        // ＰＤＦ表示
        string cpath = Environment.CurrentDirectory;
        // The current directory is process-wide; it is switched so the thumbnail call can use bare
        // relative names, and restored in finally even if rendering throws.
        Environment.CurrentDirectory = pdfdir;
        try {
          // A second copy with a fixed .pdf name gives the renderer a .pdf input even when the
          // "all files" filter picked another extension.
          System.IO.File.Copy(dlg.FileName, "pdf_master_1.pdf", true);
          // Renders only page 1 to a JPEG in the working folder.
          GhostscriptWrapper.GeneratePageThumb("pdf_master_1.pdf", "pdf_master_1.jpg", 1, 100, 100, 0, 0);

          // The preview loads the JPEG from its full path, which stays valid after the directory
          // is restored.
          this.pic_pdf_1.ImageLocation = pdfdir + "pdf_master_1.jpg";
        } finally {
          Environment.CurrentDirectory = cpath;
        }

      } catch (Exception ex) {
        // Any failure in copying or rendering is shown, and the fields set before it keep their
        // new values.
        Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    //***************************************
    // ＰＤＦ削除ボタンクリック
    //***************************************
    private void btn_pdf_delete_1_Click(System.Object sender, System.EventArgs e)
    {
      try {
        // 添付ファイル１
        if (string.IsNullOrEmpty(this.txt_pdf_file_name_1.Text)) {
          // With nothing registered in slot 1 there is nothing to delete.
          Logs_MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
        if (Logs_MessageBox.Show("PDFを削除します。\r\nよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK) {
        } else {
          return;
        }

        // Clearing Image also means the next insert will not ask for confirmation.
        this.pic_pdf_1.Image = null;
        this.pic_pdf_1.ImageLocation = "";

        // Only queues the deletion; the server file is removed when save_picture_for_server runs,
        // and until then only the form changes.
        this.del_pdf_path_1 = this.txt_pdf_file_name_1.Text;
        this.s_del_pdf_path_1 = this.txt_pdf_file_name_1.Text;
        this.txt_pdf_file_name_1.Text = "";
        this.pdf_path_1 = "";
        // Clears any pending upload, so a PDF picked but not saved is never sent.
        this.s_pdf_path_1 = "";

      } catch (Exception ex) {
        Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

    }

    //***************************************
    // ＰＤＦダウンロードボタンクリック
    //***************************************
    private void btn_pdf_download_1_Click(System.Object sender, System.EventArgs e)
    {
      try {
        // 添付ファイル１
        if (string.IsNullOrEmpty(this.txt_pdf_file_name_1.Text)) {
          Logs_MessageBox.Show("PDFが登録されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
        if (Logs_MessageBox.Show("PDFをダウンロードします。\r\nよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK) {
        } else {
          return;
        }

        // The source is chosen in order: a full path is used as is; a bare name is looked for in
        // the Documents download folder and otherwise taken from the AppData working folder, e.g.
        // "pdf_master_1.pdf".
        string file_nam = this.txt_pdf_file_name_1.Text;

        // Personal resolves to the user's Documents folder.
        string my_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        string download_dir = my_path + @"\Hikari Denwa CTI Client\PDF\";

        if (!string.IsNullOrEmpty(this.txt_pdf_file_name_1.Text)) {
          // ファイルは指定してあるが、ファイルは存在していない
          if (System.IO.Path.GetFileName(this.txt_pdf_file_name_1.Text) == this.txt_pdf_file_name_1.Text) {
            if (System.IO.File.Exists(download_dir + System.IO.Path.GetFileName(this.txt_pdf_file_name_1.Text))) {
              file_nam = download_dir + System.IO.Path.GetFileName(this.txt_pdf_file_name_1.Text);
            } else {
              string pdfdir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\AGRIMO.JP\ひかり電話ＣＴＩクライアント" + @"\";
              file_nam = pdfdir + System.IO.Path.GetFileName(this.txt_pdf_file_name_1.Text);
            }
          }
        }

        // ファイル保存ダイアログを開く
        SaveFileDialog dlg = new SaveFileDialog();
        dlg.FileName = "";
        dlg.Filter = "PDF形式|*.pdf";
        dlg.Title = "PDFファイル名と保存先を指定してください。";
        dlg.CheckPathExists = true;
        dlg.RestoreDirectory = true;

        // Cancelling copies nothing.
        if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
          dlg.Dispose();
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
          return;
        }
        // The copy below overwrites any existing file at the chosen location.
        dlg.Dispose();

        // ＰＤＦファイルをダウンロードする
        System.IO.File.Copy(file_nam, dlg.FileName, true);

        // Shown only after the copy completed without an exception.
        Logs_MessageBox.Show("PDFをダウンロードしました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);

      } catch (Exception ex) {
        Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }



    //***************************************
    // ＰＤＦ挿入　←ボタンクリック
    //***************************************
    private void btn_pdf_insert_2_Click(System.Object sender, System.EventArgs e)
    {
      // Slot 2 mirrors btn_pdf_insert_1_Click, using pic_pdf_2, txt_pdf_file_name_2, s_pdf_path_2
      // and the "pdf_master_2" names.
      try {
        if (this.pic_pdf_2.Image != null) {
          if (Logs_MessageBox.Show("既にPDFが追加されていますが、\r\n追加してもよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK) {
          } else {
            return;
          }
        }

        OpenFileDialog dlg = new OpenFileDialog();
        dlg.FileName = "";
        dlg.Filter = "PDFファイル|*.pdf|すべてのファイル|*.*";
        dlg.Title = "PDFファイルを指定してください。";
        dlg.CheckPathExists = true;
        dlg.RestoreDirectory = true;

        if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
          dlg.Dispose();
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
          return;
        }

        string pdfdir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\AGRIMO.JP\ひかり電話ＣＴＩクライアント" + @"\";

        // The chosen file is copied into the working folder as "pdf_master_2" plus its extension,
        // overwriting any earlier copy.
        string path1 = pdfdir + "pdf_master_2" + System.IO.Path.GetExtension(dlg.FileName);

        System.IO.File.Copy(dlg.FileName, path1, true);
        dlg.Dispose();

        this.txt_pdf_file_name_2.Text = System.IO.Path.GetFileName(path1);
        this.pdf_path_2 = path1;
        this.s_pdf_path_2 = path1;

        // ＰＤＦ表示
        string cpath = Environment.CurrentDirectory;
        // The current directory changes for the process as a whole and is put back in finally.
        Environment.CurrentDirectory = pdfdir;
        try {
          System.IO.File.Copy(dlg.FileName, "pdf_master_2.pdf", true);
          // Page 1 only, rendered to "pdf_master_2.jpg" next to the copy.
          GhostscriptWrapper.GeneratePageThumb("pdf_master_2.pdf", "pdf_master_2.jpg", 1, 100, 100, 0, 0);

          this.pic_pdf_2.ImageLocation = pdfdir + "pdf_master_2.jpg";
        } finally {
          Environment.CurrentDirectory = cpath;
        }

      } catch (Exception ex) {
        // Errors are shown, and fields already set for slot 2 keep their new values.
        Logs_MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    #endregion

  }
}

/*
 * Sends SQL text to the CTI server's file manager service over a WCF channel and returns the
 * server's results. The constructor creates the shared proxy channel. exec_nonquery and query
 * forward SQL through that proxy, and close shuts it down. Calls therefore need a constructor that
 * actually built the channel and must come before close.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.ServiceModel;
using System.Windows.Forms;

using Hikari_Denwa_CTI_Client.Properties;

namespace Hikari_Denwa_CTI_Client
{
    class CtiServerDB
    {
        // データベースアクセス機能のプロキシ
        public FileManagerServiceReference.IFileManagerServiceLibraryChannel proxy = null;

        // コンストラクタ
        public CtiServerDB()
        {
            // CTIサーバとの接続
            if (Settings.Default.TM == "OFF+S-CL" || int.Parse(Settings.Default.NK) >= 0)
            {
                
                // DBアクセスWCF初期設定
                var DBaccessEndpointAddress = new EndpointAddress("http://" + Settings.Default.cti_svr_addr + ":54215/nsFileManagerServiceLibrary.FileManagerServiceLibrary");
                var DBaccessBasicHttpBinding = new BasicHttpBinding();
                // Lifting the size limit to Int32.MaxValue and streaming the transfer keeps large
                // result tables from being rejected for size.
                DBaccessBasicHttpBinding.MaxReceivedMessageSize = Int32.MaxValue;
                DBaccessBasicHttpBinding.SendTimeout = TimeSpan.Parse("00:10:00");
                DBaccessBasicHttpBinding.TransferMode = TransferMode.Streamed;
                proxy = ChannelFactory<FileManagerServiceReference.IFileManagerServiceLibraryChannel>.CreateChannel(DBaccessBasicHttpBinding, DBaccessEndpointAddress);
            }
            else
            {
                // When neither settings check passes, proxy stays null, so any later call on this
                // object throws.
                Logs_MessageBox.Show("体験版モードでの起動制限回数に達しましたので、\r\nこの機能はご利用頂けません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
       }

        public int exec_nonquery(String sql)
        {
            // INSERT/UPDATE/DELETE SQLを発行する
            return proxy.exec_nonquery(sql);
        }

        /// <summary>
        /// Returns only the Data_Table member of the reply the service sends back.
        /// </summary>
        public DataTable query(String sql)
        {
            // SelectSQLを発行する
            return proxy.get_DataTable_from_select_DB(sql).Data_Table;
        }

        public void close()
        {
            // Nothing recreates proxy, so this object cannot run SQL after close.
            proxy.Close();
        }

    }
}

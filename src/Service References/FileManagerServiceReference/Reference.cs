//------------------------------------------------------------------------------
// CTIサーバーの FileManagerService（WCF）のサービス参照
//------------------------------------------------------------------------------
namespace Hikari_Denwa_CTI_Client.FileManagerServiceReference
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "Responce_DB", Namespace = "http://schemas.datacontract.org/2004/07/nsFileManagerServiceLibrary")]
    public partial class Responce_DB
    {
        /// <summary>
        /// Carries a whole DataTable across the service boundary; it is the return shape of
        /// get_DataTable_from_select_DB.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.DataTable Data_Table { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "ItemInfo", Namespace = "http://schemas.datacontract.org/2004/07/nsFileManagerServiceLibrary")]
    public partial class ItemInfo
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MyDocument { get; set; }
    }

    /// <summary>
    /// ConfigurationName is the contract name that a client endpoint in the application
    /// configuration must use to bind to this interface.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "FileManagerServiceReference.IFileManagerServiceLibrary")]
    public interface IFileManagerServiceLibrary
    {
        /// <summary>
        /// Passes the SQL text to the service unchanged; the int result comes back from the
        /// service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        int exec_nonquery(string sql);

        [System.ServiceModel.OperationContractAttribute()]
        Responce_DB get_DataTable_from_select_DB(string sql);

        [System.ServiceModel.OperationContractAttribute()]
        ItemInfo GetItem();

        [System.ServiceModel.OperationContractAttribute()]
        void SetString(string value);

        /// <summary>
        /// The Stream is the only parameter, so the whole message body is the stream.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void SetStream(System.IO.Stream data);

        [System.ServiceModel.OperationContractAttribute()]
        string[] get_fileList(string path, string pattern);

        [System.ServiceModel.OperationContractAttribute()]
        void Del_File(string path);
    }

    /// <summary>
    /// Joins the contract with IClientChannel, so one channel object can call the operations and
    /// also be opened, closed or aborted.
    /// </summary>
    public interface IFileManagerServiceLibraryChannel : IFileManagerServiceLibrary, System.ServiceModel.IClientChannel
    {
    }
}

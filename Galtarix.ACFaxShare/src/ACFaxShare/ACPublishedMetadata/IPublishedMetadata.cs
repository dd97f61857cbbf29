namespace Galtarix.ACFaxShare.ACPublishedMetadata
{
    /// <summary>
    /// Read access to the capture server's published catalog: batch classes, document classes,
    /// processes, functions, users and their rights, and the capture login check.
    /// </summary>
    public interface IPublishedMetadata
    {
        bool RefreshData(string strPath, string strSignalFile, bool bForceRefresh = false);
        bool IsUserProfileEnable();
        bool ValidateUser(string strUserID, string strPassword);
        string GetEncryptedUserPassword(string strUserID, string strUserPlainPassword);
        bool IsUserAdmin(string strUserID);
        bool HasUserScanRight(string strUserID);
        Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem[] GetAllPublishedBatchClassesAssignedToUser(string strUserIDIn);
        Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem[] GetAllPublishedBatchClasses();
        Galtarix.ACFaxShare.AscentCaptureData.BatchClassSetup GetPublishedBatchClassSetupByName(string strBatchClassName);
        string[] GetAllProcessUniqueIDs();
        string[] GetAllProcessUniqueIDsAssignedToUser(string strUserID);
        Galtarix.ACFaxShare.AscentCaptureData.Process GetProcessByUniqueID(string strProcessUniqueID);
        string[] GetAllDocumentClassNames();
        Galtarix.ACFaxShare.AscentCaptureData.DocumentClass GetDocumentClassByName(string strDocumentClassName);
        string[] GetAllFunctionNames();
        Galtarix.ACFaxShare.AscentCaptureData.Functions GetFunctionByName(string strFunctionName);
        Galtarix.ACFaxShare.AscentCaptureData.KGlobal GetKGlobal();
        Galtarix.ACFaxShare.AscentCaptureData.User[] GetAllUsers();
    }

    /// <summary>
    /// Tunes how often and how long the catalog file is tried when it cannot be read.
    /// </summary>
    internal interface ILoadRetryParams
    {
        void SetRetries(int noRetryCount);
        void SetTimeout(int milliSeconds);
    }

    public static class IPublishedMetadataFactory
    {
        /// <summary>
        /// A new reader of the catalog XML files; it holds nothing until RefreshData is called.
        /// </summary>
        public static IPublishedMetadata GetIPublishedMetadataViaXML()
        {
            return new PublishedMetadataViaXML();
        }
    }
}

using System;

namespace Galtarix.ACFaxShare.ACPublishedMetadata
{
    /// <summary>
    /// Base of every error the published metadata reports. Other failures reach callers wrapped
    /// in it.
    /// </summary>
    public class MetadataException : Exception
    {
        public MetadataException(Exception ex) : base(ex.Message, ex) { }
        public MetadataException(string strMessage) : base(strMessage) { }
    }

    public class TimeOutException : MetadataException
    {
        public TimeOutException() : base("Timed out waiting for the published metadata lock.") { }
    }

    public class BatchCatRefreshingInProgressException : MetadataException
    {
        public BatchCatRefreshingInProgressException() : base("The batch catalog is being written; try again later.") { }
    }

    public class MissingCatalogException : MetadataException
    {
        public MissingCatalogException(string strFile) : base("Batch catalog not found: " + strFile) { }
    }

    public class InvalidXMLDataException : MetadataException
    {
        public InvalidXMLDataException(string strMessage) : base(strMessage) { }
    }

    public class InvalidUserException : MetadataException
    {
        public InvalidUserException(string strUserID) : base("Unknown user: " + strUserID) { }
    }

    public class NotExistBatchClassNameException : MetadataException
    {
        public NotExistBatchClassNameException(string strName) : base("Batch class not published: " + strName) { }
    }

    public class NotExistProcessUniqueIDException : MetadataException
    {
        public NotExistProcessUniqueIDException(string strID) : base("Process not found: " + strID) { }
    }

    public class NotExistDocumentClassNameException : MetadataException
    {
        public NotExistDocumentClassNameException(string strName) : base("Document class not found: " + strName) { }
    }

    public class NotExistFunctionNameException : MetadataException
    {
        public NotExistFunctionNameException(string strName) : base("Function not found: " + strName) { }
    }

    public class InvalidPathException : MetadataException
    {
        public InvalidPathException(string strPath) : base("Batch class setup file missing: " + strPath) { }
    }
}

/*
 * Represents one imported item whose bytes live in a temp file on disk rather than in memory, with
 * FilePath pointing at that file. Temp paths are built under the system temp folder as product
 * short name, then "I_" plus InstanceId, optionally a queue folder, then a fresh GUID folder, so
 * equal file names never collide. The Content getter reads the file on every call, and its setter
 * rewrites the file or allocates a new temp path through GetTempFile(FileName, Extension,
 * QueueId). CopyFile and MoveFile relocate the file, and Dispose deletes FilePath and GuidFilePath
 * with retries, logging failures instead of throwing. SinglePageInfo holds per-page flags and
 * paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Messages.Locking;

namespace Galtarix.PRINOLOR.ImportConnector.Messages
{
    /// <summary>
    /// Binary serialization skips rootXml and pageInfo, and XML serialization skips Id, vrsPages,
    /// pageInfo and Content, so the bytes are never serialized and only FilePath travels. After an
    /// XML round trip, Id holds a new GUID from its field initializer.
    /// </summary>
    [Serializable]
    public class Attachment : IDisposable
    {
        /// <summary>
        /// attempt to kill the temp file for 5 times (each time it waits 5 seconds until it gives up)
        /// </summary>
        private const int RETRY_TIME_MILISECONDS = 5000;
        private const int RETRY_MAX_TIMES = 5;

        /// <summary>
        /// The values are distinct bits, but the shown code compares OriginalContentType only by
        /// equality.
        /// </summary>
        public enum eContentType { UNDEFINED = 0, TEXT = 1, BINARY_IMAGE = 2, BINARY_nonIMAGE = 4, ROOT_XML = 8 }

        /// <summary>
        /// The static fields are shared by every Attachment in the process.
        /// </summary>
        private static bool isInstanceIdSet = false;
        private static int instanceId = 0;

        public string RepresentationId = string.Empty;
        public int QueueId;
        [NonSerialized]
        public XmlDocument rootXml;
        public string Extension;
        public string ContentType;
        public string FilePath = string.Empty;
        public string GuidFilePath = string.Empty;

        /// <summary>
        /// Only the first assignment takes effect: setting 3 and then 7 leaves 3. Folders built
        /// before any assignment use 0, giving "I_0".
        /// </summary>
        public static int InstanceId
        {
            get { return instanceId; }
            set
            {
                if (!isInstanceIdSet) instanceId = value;
                isInstanceIdSet = true;
            }
        }
        public int GetQueueId()
        {
            return this.QueueId;
        }
        public void SetQueueId(int queueId)
        {
            this.QueueId = queueId;
        }

        /// <summary>
        /// Each setter keeps only the name part, so "C:\in\a.pdf" is stored as "a.pdf".
        /// </summary>
        public string LongOrBinaryFileName
        {
            set { _longOrBinaryFilename = Path.GetFileName(value); }
            get { return _longOrBinaryFilename; }
        }
        public string OriginalFileName
        {
            set { _originalFilename = Path.GetFileName(value); }
            get { return _originalFilename; }
        }
        public string FileName
        {
            set { _fileName = Path.GetFileName(value); }
            get { return _fileName; }
        }

        /// <summary>
        /// Unlike the three name properties, this keeps the full path exactly as given.
        /// </summary>
        public string OriginalFileWithPath
        {
            set { _originalFileWithPath = value; }
            get { return _originalFileWithPath; }
        }

        private string _longOrBinaryFilename;
        private string _originalFilename;
        private string _fileName;
        private string _originalFileWithPath;
        public bool DoImport = true;
        public bool IsBody = false;
        public string DocConversionError = string.Empty;
        public bool isOriginalCopy = false;
        public bool IsOriginal = false;
        public bool IsOriginalEml = false;
        public bool IsOriginalMsg = false;
        public bool IsXmlRendering = false;
        public eContentType OriginalContentType = eContentType.UNDEFINED;
        public string HierarchicalPosition;

        [XmlIgnore]
        public string Id = Guid.NewGuid().ToString();

        public string VRSErrorContext = string.Empty;

        [XmlIgnore]
        public List<SinglePageInfo> vrsPages = null;

        [NonSerialized]
        [XmlIgnore]
        public SinglePageInfo pageInfo;

        public DateTime CreationDate;
        public DateTime ModificationDate;
        public string ExtractFrom;

        public string ContentID = string.Empty;
        public string ContentDisposition = string.Empty;

        public string CaptureFileName = null;

        public Attachment()
        {
            this.QueueId = 0;
        }

        public Attachment(int queueid)
        {
            this.QueueId = queueid;
        }

        /// <summary>
        /// Get the instance folder of the Data Import Process.
        /// </summary>
        public static string GetInstanceFolder()
        {
            // Path.GetTempPath ends with a separator, so the parts join directly. With temp
            // "C:\Temp\", short name "P" and InstanceId 3, the result is "C:\Temp\P\I_3". The
            // folder is not created here.
            return string.Format(@"{0}{1}\I_{2}",
                                 Path.GetTempPath(),
                                 BrandProviderRegistry.Instance().GetProductShortName(),
                                 InstanceId);
        }

        /// <summary>
        /// Get a queue specific reference folder.
        /// </summary>
        public static string GetReferencefolder(int queueId)
        {
            // This is the instance folder plus the queue number, so queue 12 gives
            // "C:\Temp\P\I_3\12". Nothing is created on disk.
            return string.Format(@"{0}{1}\I_{2}\{3}",
                                 Path.GetTempPath(),
                                 BrandProviderRegistry.Instance().GetProductShortName(),
                                 Attachment.InstanceId,
                                 queueId);

        }

        [XmlIgnore]
        public byte[] Content
        {
            // Returns null when the file is missing, and read errors propagate to the caller.
            get { return this.ConvertFileToByteArray(this.FilePath); }
            set
            {
                // An existing file is deleted and rewritten at the same path. Otherwise a new GUID
                // folder is made, and its path is built from FileName, Extension and QueueId.
                if (File.Exists(this.FilePath))
                {
                    File.Delete(this.FilePath);
                }
                else
                {
                    this.FilePath = GetTempFile(this.FileName, this.Extension, this.QueueId);
                }
                // If the write fails, FilePath is cleared, so later reads of Content return null
                // and Dispose skips the file.
                if (!this.ConvertByteArrayToFile(value, this.FilePath))
                {
                    this.FilePath = "";
                }
            }
        }

        public bool IsConvertedFromImage
        {
            get
            {
                return (OriginalContentType == eContentType.BINARY_IMAGE);
            }
        }

        public bool IsImage
        {
            get
            {
                // The match is a case-insensitive substring test, so "image/png" and "Image/TIFF"
                // both count. A null ContentType gives false.
                if (ContentType != null && ContentType.ToLower().Contains("image"))
                {
                    return true;
                }
                return false;
            }
        }

        public bool isConcatenatedFile = false;

        /// <summary>
        /// Copies over any existing destination and creates missing folders. FilePath is left
        /// unchanged, so the attachment still owns the original file. It returns false when the
        /// source is missing or any step throws.
        /// </summary>
        public bool CopyFile(string destinationFile)
        {
            if (File.Exists(this.FilePath))
            {
                try
                {
                    string destinationPath = Path.GetDirectoryName(destinationFile);
                    if (!Directory.Exists(destinationPath))
                    {
                        Directory.CreateDirectory(destinationPath);
                    }
                    File.Copy(this.FilePath, destinationFile, true);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// File.Move does not overwrite, so an existing destination is deleted first. FilePath is
        /// left unchanged, so after a successful move Content returns null and Dispose has nothing
        /// to delete until FilePath is reassigned.
        /// </summary>
        public bool MoveFile(string destinationFile)
        {
            if (File.Exists(this.FilePath))
            {
                try
                {
                    if (File.Exists(destinationFile))
                        File.Delete(destinationFile);
                    string destinationPath = Path.GetDirectoryName(destinationFile);
                    if (!Directory.Exists(destinationPath))
                    {
                        Directory.CreateDirectory(destinationPath);
                    }
                    File.Move(this.FilePath, destinationFile);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else return false;

        }

        /// <summary>
        /// FileMode.Create creates or truncates the file but needs its folder to exist already,
        /// which GetTempFile ensures. FilePath is updated only after a successful write. A null
        /// content throws inside the try, so the method returns false.
        /// </summary>
        public bool ConvertByteArrayToFile(byte[] content, string fileName)
        {

            if (fileName == null) return false;
            try
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                {
                    using (BinaryWriter writer = new BinaryWriter(fileStream))
                    {
                        writer.Write(content, 0, content.Length);
                        writer.Close();
                        fileStream.Close();
                        this.FilePath = fileName;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the whole file in one call, with its length taken from FileInfo and cast to int.
        /// It returns null if the file does not exist.
        /// </summary>
        public byte[] ConvertFileToByteArray(string fileName)
        {
            byte[] result = null;
            if (File.Exists(fileName))
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader reader = new BinaryReader(fileStream))
                    {
                        long fileLength = new FileInfo(fileName).Length;
                        result = reader.ReadBytes((int)fileLength);
                    }
                }
            }
            return result;
        }

        #region static funcs

        /// <summary>
        /// Reference folder of this instance, shared by all queues.
        /// </summary>
        public static string GetReferencefolder()
        {
            // This is the same folder as GetInstanceFolder, with no queue level.
            return GetInstanceFolder();
        }

        /// <summary>
        /// A new GUID folder under the instance folder, holding a file of this name (created by the caller).
        /// </summary>
        public static string GetTempFile(string filename)
        {
            // Every call makes a new GUID folder, so two attachments with the same name get
            // different paths. Only the folder is created, and the returned file does not exist
            // yet.
            string baseTempFile = string.Format(@"{0}\{1}", GetReferencefolder(), Guid.NewGuid());
            if (!Directory.Exists(baseTempFile))
            {
                Directory.CreateDirectory(baseTempFile);
            }
            return string.Format(@"{0}\{1}", baseTempFile, filename);
        }

        /// <summary>
        /// As GetTempFile(filename), with the extension added when the name has none.
        /// </summary>
        public static string GetTempFile(string filename, string ext)
        {
            // The extension is added only when the name has none, so ("scan", "pdf") gives
            // "scan.pdf" and ("scan.tif", "pdf") stays "scan.tif". An empty ext is ignored.
            if (string.IsNullOrEmpty(Path.GetExtension(filename)) && !string.IsNullOrEmpty(ext))
            {
                filename += ext.StartsWith(".") ? ext : "." + ext;
            }
            return GetTempFile(filename);
        }

        public static string GetTempFile(string filename, int queueid)
        {
            // Works like the single-argument overload but under the queue folder. CreateDirectory
            // also creates the instance and queue folders if they are missing.
            string baseTempFile = string.Format(@"{0}\{1}", GetReferencefolder(queueid), Guid.NewGuid());
            string tempFile = string.Format(@"{0}\{1}", baseTempFile, filename);
            if (!Directory.Exists(baseTempFile))
            {
                Directory.CreateDirectory(baseTempFile);
            }
            return tempFile;
        }

        public static string GetTempFile(string filename, string ext, int queueid)
        {
            // Only a null ext is skipped here, so an empty ext adds a bare dot: ("scan", "") gives
            // "scan.".
            if (string.IsNullOrEmpty(Path.GetExtension(filename)) && ext != null)
            {
                if (ext.StartsWith("."))
                {
                    filename += ext;
                }
                else
                {
                    filename = string.Format("{0}.{1}", filename, ext);
                }
            }

            return GetTempFile(filename, queueid);
        }

        /// <summary>
        /// Each path is deleted in its own try, so a failure on FilePath still lets GuidFilePath be
        /// attempted. Failures are logged and not rethrown. The GUID folders themselves are left in
        /// place.
        /// </summary>
        public void Dispose()
        {
            if (File.Exists(this.FilePath))
            {
                try
                {
                    RetryHelper.Do(() => File.Delete(this.FilePath), TimeSpan.FromMilliseconds(RETRY_TIME_MILISECONDS), RETRY_MAX_TIMES);
                }
                catch (Exception ex)
                {
                    LogRegistry.GetLoggerInstance().LogError(this.GetType(), "FAILED to delete temp file : " + this.FilePath, ex);
                }
            }

            if (File.Exists(this.GuidFilePath))
            {
                try
                {
                    RetryHelper.Do(() => File.Delete(this.GuidFilePath), TimeSpan.FromMilliseconds(RETRY_TIME_MILISECONDS), RETRY_MAX_TIMES);
                }
                catch (Exception ex)
                {
                    LogRegistry.GetLoggerInstance().LogError(this.GetType(), "FAILED to delete temp file : " + this.GuidFilePath, ex);
                }
            }

        }
        #endregion
    }

    /// <summary>
    /// Holds per-page state. New instances are not blank and not deleted, with Id "0" and empty
    /// strings elsewhere.
    /// </summary>
    public class SinglePageInfo
    {

        private bool isBlankPage = false;
        private bool isDeleted = false;
        private bool isVRSQCLater = false;
        private string vrsContext = string.Empty;
        private string id = "0";
        private string filePath = string.Empty;
        private string vrsErrorContext = string.Empty;

        
        public bool IsDeleted
        {
            get { return isDeleted; }
            set { isDeleted = value; }
        }

        public bool IsBlankPage
        {
            get { return isBlankPage; }
            set { isBlankPage = value; }
        }

        public bool IsVRSQCLater
        {
            get { return isVRSQCLater; }
            set { isVRSQCLater = value; }
        }

        public string VrsContext
        {
            get { return vrsContext; }
            set { vrsContext = value; }
        }

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public string VrsErrorContext
        {
            get { return vrsErrorContext; }
            set { vrsErrorContext = value; }
        }
    }
}

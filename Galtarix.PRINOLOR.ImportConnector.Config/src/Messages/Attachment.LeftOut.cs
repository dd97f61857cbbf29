/*
 * Models one imported message part whose bytes live in a temp file rather than in memory: Content
 * reads the file at FilePath on each get and writes a file on each set. Temp files go under a
 * folder built from the system temp path, the brand's short product name and the static
 * InstanceId, with a fresh GUID subfolder per file. The file helpers report failure by returning
 * false or null instead of throwing, except where noted. The remaining classes hold per-page
 * state, label constants and the current processing position.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using Galtarix.PRINOLOR.ImportConnector.Configurator;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector.Messages
{
  /// <summary>
  /// XmlIgnore on Content, Id and the page fields keeps the bytes, the per-instance GUID and page
  /// data out of XML serialization.
  /// </summary>
  public class Attachment
    {
        public enum eContentType
        {
            UNDEFINED        = 0,
            TEXT             = 1,
            BINARY_IMAGE     = 2,
            BINARY_nonIMAGE  = 4,
            ROOT_XML         = 8
        }

        public string                   FilePath                = string.Empty;
        [XmlIgnore]
        public byte[]                   Content                 
        {
            // Reads the whole file at FilePath on every access, so each get returns a fresh array,
            // or null when the file does not exist.
            get {                
                return ConvertFileToByteArray(FilePath);
            }
            // When FilePath names an existing file it is deleted and rewritten at the same path;
            // otherwise a new temp path is built from FileName and Extension. If the write fails,
            // FilePath is set to an empty string, so a failed set leaves no path even when one
            // existed before.
            set { 
                //set FilePath to temp File
                if (System.IO.File.Exists(FilePath))
                {
                    System.IO.File.Delete(FilePath);
                }
                else
                {
                    FilePath = GetTempFile(FileName, Extension);                    
                }

                if (!ConvertByteArrayToFile(value, FilePath))
                {
                    FilePath = "";
                }
            }
        }

        /// <summary>
        /// Only the name part is kept, e.g. C:\in\scan.pdf becomes scan.pdf; OriginalFileName and
        /// FileName follow the same rule.
        /// </summary>
        public string LongOrBinaryFileName 
        {
            get { return _longOrBinaryFilename; }
            set { _longOrBinaryFilename = System.IO.Path.GetFileName(value); }
        }

        public string OriginalFileName
        {
            get { return _originalFilename; }
            set { _originalFilename = System.IO.Path.GetFileName(value) ; }
        }

        public string                   FileName
        { 
            get{ return _fileName;}
            set { _fileName = System.IO.Path.GetFileName(value); } 
        }

        /// <summary>
        /// Unlike the name properties, this keeps the value as given, directories included.
        /// </summary>
        public string OriginalFileWithPath
        {
            get { return _originalFileWithPath; }
            set { _originalFileWithPath = value; }
        }

        public System.Xml.XmlDocument rootXml;
        public string                   Extension               ;
        public string                   ContentType             ;
        public bool                     DoImport                = true;
        private string _longOrBinaryFilename;
        private string _originalFilename;
        private string _fileName;
        private string _originalFileWithPath;
       

        public string                   DocConversionError      = string.Empty;
        public string                   HierarchicalPosition    ;
        public string                   CaptureFileName          ;

        /// <summary>
        /// A new GUID is made for every instance, including instances rebuilt by the XML
        /// serializer, because the field is not serialized.
        /// </summary>
        [XmlIgnore]                          
        public string                   Id                      = Guid.NewGuid().ToString();

        public bool                     IsBody                  = false;
        public bool isOriginalCopy = false;

        public bool                     IsOriginal              ;        

        public bool IsOriginalEml = false;
        public bool IsOriginalMsg = false;

        public bool IsXmlRendering = false;

        public eContentType OriginalContentType =   eContentType.UNDEFINED;

        public string VRSErrorContext = string.Empty;

        /// <summary>
        /// Only the first assignment takes effect for the whole process; later sets are ignored.
        /// The value stays 0 until set and names the I_ folder used by GetReferencefolder.
        /// </summary>
        public static int                                       InstanceId
        {
            set 
            { 
                if (!doInstanecIdSet)
                { 
                    _instanceId = value; 
                }
                doInstanecIdSet = true;
            }
            get 
            { 
                return _instanceId; 
            }
        }

        public string ContentID = string.Empty;
        public string ContentDisposition = string.Empty;

        [XmlIgnore]
        public List<SinglePageInfo> vrsPages = null;

        [XmlIgnore]
        public SinglePageInfo pageInfo = null;

        
        /// <summary>
        /// Joins the system temp path, which ends with a separator, the product short name and
        /// InstanceId, e.g. &lt;temp&gt;\&lt;name&gt;\I_3 for InstanceId 3; the folder is not
        /// created here.
        /// </summary>
        public static string GetReferencefolder()
        {
            string productShortName = BrandProviderRegistry.Instance().GetProductShortName();
            return System.IO.Path.GetTempPath() + productShortName + "\\I_" + InstanceId.ToString();
        }

        static int                                              _instanceId = 0;
        static bool                                             doInstanecIdSet = false;

      

        // some additional info about original message

        public DateTime CreationDate;
        public DateTime ModificationDate;
        public string ExtractFrom;

        public bool isConcatenatedFile = false;



        /// <summary>
        /// Overwrites any existing destination and creates the destination folder as needed;
        /// returns false when the source is missing or any step throws.
        /// </summary>
        public bool CopyFile(string destinationFile)
        {
       
            if (System.IO.File.Exists(FilePath))
            {
                try
                {
                    string path = System.IO.Path.GetDirectoryName(destinationFile);
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }

                    System.IO.File.Copy(FilePath, destinationFile,true);
                    return true;
                }
                catch (System.Exception ex)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// File.Move does not overwrite, so an existing destination is deleted first; a missing
        /// source or any exception gives false.
        /// </summary>
        public bool MoveFile(string destinationFile)
        {

            if (System.IO.File.Exists(FilePath))
            {
                try
                {
                    if (System.IO.File.Exists(destinationFile))
                    {
                        System.IO.File.Delete(destinationFile);    
                    }
                    string path = System.IO.Path.GetDirectoryName(destinationFile);
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }

                    System.IO.File.Move(FilePath, destinationFile);
                    return true;
                }
                catch (System.Exception ex)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        
         /// <summary>
         /// Creates or truncates fileName and on success sets FilePath to it. A null fileName
         /// returns false at once; a null content or any I/O error is caught and also returns
         /// false, leaving FilePath as it was.
         /// </summary>
         public bool ConvertByteArrayToFile(byte[] content, string fileName)
        {
            //  Parameter checkup
            if ( null == fileName )
            {
                return false;
            }

            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    BinaryWriter Br = new BinaryWriter(fs);
                    Br.Write(content, 0, content.Length);
                    Br.Close();
                    fs.Close();
                    FilePath = fileName;
                }     
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when the file is missing, otherwise reads as many bytes as FileInfo
        /// reports. Open or read errors are not caught and reach the caller.
        /// </summary>
        public byte[] ConvertFileToByteArray(string fileName)
        {
            byte[] ByteArray = null;
            

            if (System.IO.File.Exists(fileName))
            {                
                
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    BinaryReader br = new BinaryReader(fs);
                    long numBytes = new FileInfo(fileName).Length;
                    ByteArray = br.ReadBytes((int)numBytes);
                }
            }

            return ByteArray;
        }

        /// <summary>
        /// Each call makes a new GUID subfolder, so equal file names do not collide, e.g.
        /// &lt;temp&gt;\&lt;name&gt;\I_3\&lt;guid&gt;\scan.pdf. CreateDirectory also creates
        /// missing parents; the file itself is not created.
        /// </summary>
        public static string GetTempFile(string filename)
        {
            string referencePath = GetReferencefolder() + @"\" + Guid.NewGuid();
            string file = referencePath + @"\" + filename;
            if (!Directory.Exists(referencePath))
            {
                Directory.CreateDirectory(referencePath);
            }
            return file;
        }

        /// <summary>
        /// Adds ext only when filename has no extension and ext is non-empty, with or without a
        /// leading dot: scan plus tif or .tif gives scan.tif, while scan.pdf stays unchanged.
        /// </summary>
        public static string GetTempFile(string filename, string ext)
        {
            if (string.IsNullOrEmpty(Path.GetExtension(filename)) && !string.IsNullOrEmpty(ext))
            {
                if (ext.StartsWith("."))
                {
                    filename += ext;
                }
                else
                {
                    filename = filename + "." + ext;
                }
            }

            return GetTempFile(filename);
        }

        /// <summary>
        /// True only for BINARY_IMAGE; the current ContentType is not consulted.
        /// </summary>
        public bool IsConvertedFromImage
        {
            get
            {
                if (OriginalContentType == eContentType.BINARY_IMAGE)
                    return true;
                else
                    return false;
            }
        }

        public bool IsImage 
        {
            get
            {
                // Case-insensitive substring test, so image/tiff gives true and a null ContentType
                // gives false.
                if (this.ContentType != null && this.ContentType.ToLower().Contains("image"))
                    return true;
                else
                    return false;
            }
        }
    }

    /// <summary>
    /// Stores per-page state set by callers; defaults are empty strings, false flags and an Id of
    /// "0".
    /// </summary>
    public class SinglePageInfo
    {
        //  VRS context information
        //  Example: <VRSOutput FileName="d:\temp\out_000#.tif"><Page /><Page /></VRSOutput>
        private string vrsContext = string.Empty;

        //  VRS QC information
        //  Example: <PageList ID="0"><ReferenceId>0</ReferenceId></PageList>
        //  or:      <PageList ID="0"><ReferenceId>0</ReferenceId><E_QUALITY>1</E_QUALITY></PageList>
        private string id = "0";
        public string Id
        {
            set{ id = value; }
            get{ return id; }
        }

        private string filePath = string.Empty;
        public string FilePath
        {
            set{ filePath = value; }
            get{ return filePath; }
        }

        //  VRS error context information
        //  Example: <PageResults PageFlags="33554437" WarningFlags="33554432" Orientation="90" />
        //  or:      <T MsgId="22000" Sev="W" Ret="0" T="12:40:34.499">Image requires resolution adjustment.</T>
        private string vrsErrorContext = string.Empty;
        public string VrsErrorContext
        {
            set{ vrsErrorContext = value; }
            get{ return vrsErrorContext; }
        }

        private bool isDeleted = false;
        public bool IsDeleted
        {
            set{ isDeleted = value; }
            get{ return isDeleted; }
        }

        private bool isBlankPage = false;
        public bool IsBlankPage
        {
            set { isBlankPage = value; }
            get { return isBlankPage; }
        }

        private bool isVRSQCLater = false;
        public bool IsVRSQCLater
        {
            set { isVRSQCLater = value; }
            get { return isVRSQCLater; }
        }

        public string VrsContext
        {
            set { vrsContext = value; }
            get { return vrsContext; }
        }
    }



    public class ImportData
    {
        public const string                        MESSAGE           = "MESSAGE";
        public const string                        MESSAGE_BODY      = "MESSAGE BODY";
        public const string                        ATTACHMENT        = "ATTACHMENT";
        public const string                        PAGE_LIST         = "PAGE LIST";        
    }

   

 
    /// <summary>
    /// A new instance has an empty import, attachment index -1 and no page list.
    /// </summary>
    public class CurrentMsgInfo
    {
        //message ic currently being processes
        public string currentImport = "";
        //attachment that is currently being processed
        public int currentAttachment = -1;
        public System.Collections.Generic.List<int> currentPageList = null;

        /// <summary>
        /// Sets the same values the field initializers already give.
        /// </summary>
        public CurrentMsgInfo()
        {
            currentImport = "";
            currentAttachment = -1;
            currentPageList = null;
        }
    }

}

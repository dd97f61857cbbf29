using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Stream = System.IO.Stream;
using Galtarix.PRINOLOR.ImportConnector.Destination.DestinationLookup;
namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    /// <summary>
    /// Imports one attachment into the capture system as pages, then optionally saves the original,
    /// eml and msg copies next to the first imported page. Each step runs only while the previous
    /// ones succeeded.
    /// </summary>
    internal class ImportImageCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        public const string STORAGE_STRING_FILE_NAME_KEY = "OriginalFileName";
        public const string ORIGINAL_FILENAME_SUFFIX = "_original";
        public const string EML_FILENAME_SUFFIX = "_msg";
        private GaltarixCaptureImportWrapper _importer;
        private int _connectionId;
        private DestinationConfig _config;
        private bool _moveToDocument;
        private Attachment _file;
        private Message _message;
        private Attachment2DocAssignments _att2Doc;
        private bool _usePageImportOptimization;
        /// <summary>
        /// Set by the save helpers when a target path stays too long even after renaming. Execute
        /// uses it to report error 137 instead of the generic 104.
        /// </summary>
        private bool isLengthFileName;

        ILog _logger = LogManager.GetLogger(typeof(ImportImageCommand));

        public ImportImageCommand(GaltarixCaptureImportWrapper importer, int connectionId, DestinationConfig config, Message message, Attachment file, bool moveToDocument, Attachment2DocAssignments att2Doc, bool usePageImportOptimization)
        {
            _moveToDocument = moveToDocument;
            _config = config;
            _connectionId = connectionId;
            _importer = importer;
            _file = file;
            _message = message;
            _att2Doc = att2Doc;
            _usePageImportOptimization = usePageImportOptimization;
        }

        #region IGaltarixCaptureCommand Members

        public bool Execute()
        {
            string firstPageFileName = string.Empty;
            bool retVar = true;

            // Reset on every run so a too-long path from an earlier run does not change the error
            // code of this one.
            isLengthFileName = false;

            if (!string.IsNullOrEmpty(_file.DocConversionError))
            {
                //file with document conversion error, checking configuration log error, import exception page if configured, import original file
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "File with document conversion error");

                string excpFileName = string.Empty;
                if (_config.ImportExceptionPage)
                {
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Importing exception page");
                    retVar = this.ImportExceptionPage(out excpFileName);
                    if (!retVar)
                    {
                        _logger.Error("Could not import exception page.");
                    }
                }
                if (retVar)
                {
                    //import original file
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Importing the original file");
                    retVar = this.ImportImage(out firstPageFileName, _file, _moveToDocument);
                    _file.CaptureFileName = Path.GetFileName(firstPageFileName);
                }

                // The exception page, when imported, names the saved copies; otherwise the first
                // imported page does. If neither was produced, the name is empty and every save
                // step returns false.
                string cleanFileName = string.IsNullOrEmpty(excpFileName) ? firstPageFileName : excpFileName;
                if (retVar && _config.SaveOriginals2Disk && _config.DocumentImportOptionOriginal)
                {
                    retVar = this.SaveOriginal(cleanFileName);
                }
                if (retVar && _config.SaveOriginals2Disk && _config.DocumentImportOptionEml)
                {
                    retVar = this.CheckSaveEml(cleanFileName);
                }

                if (retVar && _config.SaveOriginals2Disk && _config.DocumentImportOptionMSG)
                {
                    retVar = this.CheckSaveMsg(cleanFileName);
                }

                //set first page filename for import optimization. If not PIO, first page is null anyway
                _message.firstPageInMessage = firstPageFileName;
            }
            else
            {
                retVar = this.ImportImage(out firstPageFileName, _file, _moveToDocument);
                _file.CaptureFileName = Path.GetFileName(firstPageFileName);
                if (retVar && _config.SaveOriginals2Disk && _config.DocumentImportOptionOriginal)
                {
                    retVar = SaveOriginal(firstPageFileName);
                }
                if (retVar && _config.SaveOriginals2Disk && _config.DocumentImportOptionEml)
                {
                    retVar = this.CheckSaveEml(firstPageFileName);
                }

                if (retVar && _config.SaveOriginals2Disk && _config.DocumentImportOptionMSG)
                {
                    retVar = this.CheckSaveMsg(firstPageFileName);
                }
                // Recording the first page makes CheckSaveEml and CheckSaveMsg skip later
                // attachments of the same message, so eml and msg are saved only once per message.
                _message.firstPageInMessage = firstPageFileName;
            }

            if (!retVar)
            {
                // Running out of licenses is reported as a global error (9), not as an error of
                // this message.
                if (ImporterRegistry.Instance().IsOutOfLicenses)
                {
                    OnGlobalError(9);
                }
                else if (isLengthFileName)
                {
                    OnMessageError(_message, MESSAGE_ERROR_LONG_FILENAME);
                }
                else
                {
                    OnMessageError(_message, MESSAGE_ERROR_CANNOT_IMPORT_IMAGE);
                }
            }

            return retVar;
        }


        /// <summary>
        /// checks if the eml should be saved. If it should, it will be saved
        /// </summary>
        /// <param name="fileNameBase">the filename base (i.e. Original.tif)</param>
        /// <returns></returns>
        private bool CheckSaveEml(string fileNameBase)
        {
            //bail early if we don't have a valid filename
            if (fileNameBase == "") return false;

            bool retVal = true;

            // Only the first imported attachment of a message saves the eml; later ones find
            // firstPageInMessage already set and return true.
            if (string.IsNullOrEmpty(_message.firstPageInMessage))
            {
                retVal = this.SaveEml(_message, fileNameBase);
            }
            return retVal;
        }

        /// <summary>
        /// Check the file name whether it is too lengthy for windows to support the full qualified path+filename
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool IsLengthyFile(ref string fileName)
        {
            // At 259 characters or more the full path is treated as too long. Returns true only
            // when even the temp-file replacement name is still that long, and the caller then
            // gives up.
            if (fileName.Length >= 259)
            {
                string ext = Path.GetExtension(fileName);
                // The file keeps only its extension, e.g. ".eml" becomes a temp path ending in
                // "Renamed.eml".
                fileName = Helper.GetTempFile("Renamed" + ext);
                _logger.Info("File length is too long,renaming it to " + fileName);
                if (fileName.Length >= 259)
                {
                    LogRegistry.GetLoggerInstance().LogError(GetType(), "Could not save " + ext + " file .File name is too long");
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// extract the eml original from the body attachments and save it
        /// </summary>
        /// <param name="message"></param>
        /// <param name="fileNameBase"></param>
        /// <returns></returns>
        private bool SaveEml(Message message, String fileNameBase)
        {
            bool retVal = true;
            Attachment eml = this.GetEml(message.BodyAttachments); //there is only one eml per message
            if (eml != null)
            {
                //create the new filename
                string path = Path.GetDirectoryName(fileNameBase);
                string renamedFile = Path.GetFileNameWithoutExtension(fileNameBase);
                // Built from the base name, e.g. "C:\x\Page1.tif" with extension "eml" gives
                // "C:\x\Page1_msg.eml".
                string filename = String.Format("{0}{1}.{2}", renamedFile, EML_FILENAME_SUFFIX, eml.Extension);
                filename = Path.Combine(path, filename);

                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Saving eml to folder {0}", filename);
                //Rename the file if filename lenght is too lengthy
                isLengthFileName = IsLengthyFile(ref filename);
                if (isLengthFileName)
                {
                    return false;
                }
                bool cpSuccess = eml.CopyFile(filename);

                if (!cpSuccess)
                {
                    LogRegistry.GetLoggerInstance().LogError(GetType(), "Could not save eml file");
                    return false;
                }

                // Without optimization the path is written straight into folder storage. With
                // optimization it is queued and applied after the session completes.
                if (!_usePageImportOptimization)
                {
                    //set index value
                    if (_config.DoCreateFolder())
                        _importer.WriteFolderStorageString(STORAGE_STRING_FILE_NAME_KEY, filename);
                }
                else
                {
                    _att2Doc.AddEml(_message, _file, filename);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Extract the original eml file from the list
        /// </summary>
        /// <param name="fileList">List of body attachments</param>
        /// <returns></returns>
        private Attachment GetEml(List<Attachment> fileList)
        {
            return fileList.Find(f => f.IsOriginalEml);
        }

        /// <summary>
        /// Check if the msg should be saved. If it should, it will be saved
        /// </summary>
        /// <param name="fileNameBase">the filename base (i.e. Original.tif)</param>
        /// <returns></returns>
        private bool CheckSaveMsg(string fileNameBase)
        {
            //bail early if we don't have a valid filename
            if (fileNameBase == "") return false;

            bool retVal = true;

            // Same once-per-message rule as for the eml copy.
            if (string.IsNullOrEmpty(_message.firstPageInMessage))
            {
                retVal = this.SaveMsg(_message, fileNameBase);
            }
            return retVal;
        }

        /// <summary>
        /// Extract the actual msg file from the body attachments and save it
        /// </summary>
        /// <param name="message"></param>
        /// <param name="fileNameBase"></param>
        /// <returns></returns>
        private bool SaveMsg(Message message, String fileNameBase)
        {
            bool retVal = true;
            Attachment msg = this.GetMsg(message.BodyAttachments); //there is only one msg per message
            if (msg != null)
            {
                //create the new filename
                string path = Path.GetDirectoryName(fileNameBase);
                string renamedFile = Path.GetFileNameWithoutExtension(fileNameBase);
                // The msg copy uses the same "_msg" suffix as the eml copy; only the extension
                // tells them apart.
                string filename = String.Format("{0}{1}.{2}", renamedFile, EML_FILENAME_SUFFIX, msg.Extension);
                filename = Path.Combine(path, filename);

                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Saving msg to folder {0}", filename);
                //Rename the file if filename lenght is too lengthy
                isLengthFileName = IsLengthyFile(ref filename);
                if (isLengthFileName)
                {
                    return false;
                }
                bool cpSuccess = msg.CopyFile(filename);

                if (!cpSuccess)
                {
                    LogRegistry.GetLoggerInstance().LogError(GetType(), "Could not save msg file");
                    return false;
                }

                if (!_usePageImportOptimization)
                {
                    //set index value
                    if (_config.DoCreateFolder())
                        _importer.WriteFolderStorageString(STORAGE_STRING_FILE_NAME_KEY, filename);
                }
                else
                {
                    _att2Doc.AddMsg(_message, _file, filename);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Extract the original msg file from the list
        /// </summary>
        /// <param name="fileList">List of body attachments</param>
        /// <returns></returns>
        private Attachment GetMsg(List<Attachment> fileList)
        {
            return fileList.Find(f => f.IsOriginalMsg);
        }

        /// <summary>
        /// Check whether or not to save the original
        /// </summary>
        /// <param name="fileNameBase"></param>
        /// <returns></returns>
        private bool SaveOriginal(String fileNameBase)
        {
            //bail early if we don't have a valid filename
            if (fileNameBase == "")
            {
                return false;
            }

            // An attachment without a hierarchical position has no original to match, so it counts
            // as success.
            if (_file.HierarchicalPosition == null)
            {
                //VRS-Fake-Record
                return true;
            }

            bool retVal = true;
            Attachment original = this.GetOriginal(_message.BodyAttachments, _file); 
            if (original != null)
            {
                //create the new filename
                string path = Path.GetDirectoryName(fileNameBase);
                string renamedFile = Path.GetFileNameWithoutExtension(fileNameBase);
                // E.g. "C:\x\Page1.tif" with an original of extension "docx" gives
                // "C:\x\Page1_original.docx".
                string filename = String.Format("{0}{1}.{2}", renamedFile, ORIGINAL_FILENAME_SUFFIX, original.Extension);
                filename = Path.Combine(path, filename);

                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Saving original to folder {0}", filename);
                //Rename the file if filename lenght is too lengthy
                isLengthFileName = IsLengthyFile(ref filename);
                if (isLengthFileName)
                {
                    return false;
                }
                bool cpSuccess = original.CopyFile(filename);

                if (!cpSuccess)
                {
                    LogRegistry.GetLoggerInstance().LogError(GetType(), "Could not save original file");
                    return false;
                }

                if (!_usePageImportOptimization)
                {
                    //set index value
                    if (_config.DoCreateDocument())
                        _importer.WriteDocumentStorageString(_importer.GetDocument(), "ED_CSS_OriginalFileName" + renamedFile, filename);
                }
                else
                {
                    _att2Doc.AddOriginal(_message, _file, filename);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Get the matching original file
        /// </summary>
        /// <param name="fileList"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        private Attachment GetOriginal(List<Attachment> fileList, Attachment file)
        {
            // A normal attachment is matched by hierarchical position, either as its original or
            // as an attachment that failed conversion. An XML rendering takes the first attachment
            // that has a root XML.
            if (!file.IsXmlRendering)
            {
                return fileList.Find(f => f.HierarchicalPosition == file.HierarchicalPosition
                    && (f.IsOriginal || !string.IsNullOrEmpty(f.DocConversionError)));
            }

            return
                fileList.Find(att => att.rootXml != null);
        }

        /// <summary>
        /// Import the exception page
        /// </summary>
        /// <returns></returns>
        private bool ImportExceptionPage(out string captureFile)
        {
            // A custom exception page takes precedence over the standard one when it exists.
            string filepath = Path.Combine(AEFImportConnector.GetExecPath(), "Exception_custom.tif");
            string filepathStandarad = Path.Combine(AEFImportConnector.GetExecPath(), "Exception.tif");

            captureFile = string.Empty;

            string workFilePath = filepath;
            if (!File.Exists(filepath))
            {
                workFilePath = filepathStandarad;
            }

            if (!File.Exists(workFilePath))
            {
                _logger.Error(string.Format("Exception page not found. {0}", workFilePath));
                // This also raises message error 104 here, and Execute raises it again after the
                // failure.
                OnMessageError(_message, MESSAGE_ERROR_CANNOT_IMPORT_IMAGE);
                return false;
            }

            if (!_usePageImportOptimization)
            {
                captureFile = _importer.AddImage(workFilePath, _moveToDocument, null);

                if (string.IsNullOrEmpty(captureFile))
                {
                    LogRegistry.GetLoggerInstance().LogError(GetType(), "Could not import exception page.");
                    return false;
                }
            }
            else
            {
                //page import optimization enabled, Prepare for import after Smtp session complete
                _att2Doc.AddAttachment(_message, _file, workFilePath, false, false, _importer.GetFolder(), _importer.GetDocument(), _moveToDocument, false);
                // With optimization nothing is imported yet, so the source path serves as the name
                // for the saved copies.
                captureFile = workFilePath;
            }
            return true;
        }

        private bool ImportImage(out string kcFirstPageFileName, Attachment file, bool move2Document)
        {

            string filepath = file.LongOrBinaryFileName;
            kcFirstPageFileName = string.Empty;

            //target folder in TEMP folder
            string tmpFolderName = BrandProviderRegistry.Instance().GetServiceName() + "_I_" + AEFImportConnector.InstanceNumber + "_C_" +
                _connectionId + "_M_" + _message.MsgIndex + "_A_" + file.HierarchicalPosition;
            string tmpImportFolder = Path.Combine(Path.GetTempPath(), tmpFolderName);
            if (!Directory.Exists(tmpImportFolder))
                Directory.CreateDirectory(tmpImportFolder);


            //To supress possible VRS-Errors
            string renamedCopyFilename = Path.Combine(tmpImportFolder, Guid.NewGuid().ToString() + "." + _file.Extension);

            //check filepath and rename (rename doesn't help if BINaryIO.dll is used. GUID.info will be expcended!!)
            filepath = file.FilePath;

            //extend file ext check for file length,if it exseeds reset the filepath      
            #region Check file name length
            float maxFileLength = default(float);
            string fileExt = Path.GetExtension(filepath).ToLower();
            Helper.MaxFileLengthList.TryGetValue(fileExt, out maxFileLength);
            // A missing extension entry leaves 0, so the "default" limit is used instead.
            if (maxFileLength == default(float))
            {
                Helper.MaxFileLengthList.TryGetValue("default", out maxFileLength);
            }
            // Too-long paths are moved to a short temp name before import. If even that is too
            // long, the file stays put and import is still attempted.
            if (filepath.Length >= maxFileLength)
            {
                string ext = Path.GetExtension(filepath); //Get the extension only
                string tempFolder = Helper.GetTempFile("Renamed" + ext);
                _logger.Info("Max file length supported for file type " + fileExt + " is:" + maxFileLength);
                if (tempFolder.Length >= maxFileLength)
                {
                    _logger.Error("File path is too long,even after renaming file.Reduce the size of temp folder path to avoid this error");
                    //But we still can try to import it
                }
                else
                {
                    _logger.Info("File length is too long,renaming it to Renamed" + ext);
                    File.Move(filepath, tempFolder);
                    // Updating the attachment too keeps later steps, and the temp cleanup,
                    // pointing at the moved file.
                    file.FilePath = filepath = tempFolder;
                }
            }
            #endregion
            //eliminate file copy
            bool fileAlreadyCopied = filepath.Equals(renamedCopyFilename);

            //Import file
            if (file.pageInfo != null &&
                file.pageInfo.IsVRSQCLater)
            {
                if (!_usePageImportOptimization)
                {
                    //Foxit-Images use VRS-QC-commandline
                    kcFirstPageFileName = _importer.AddImage("\"" + filepath + "\"QC", move2Document, file.pageInfo);
                }
                else
                {
                    //page import optimization enabled, Prepare for import after Smtp session complete (keep a lockfile as original file)
                    _att2Doc.AddAttachment(_message, file, filepath, true, fileAlreadyCopied, _importer.GetFolder(), _importer.GetDocument(), move2Document, true);
                    kcFirstPageFileName = filepath;
                }
            }
            else
            {
                if (!_usePageImportOptimization)
                {
                    //All other images
                    kcFirstPageFileName = _importer.AddImage(filepath, move2Document, null);
                }
                else
                {
                    //page import optimization enabled, Prepare for import after Smtp session complete
                    //replaced all instances of file.CaptureFileName with kcFirstPageFileName because the vRs processing changes the name
                    _att2Doc.AddAttachment(_message, file, filepath, true, fileAlreadyCopied, _importer.GetFolder(), _importer.GetDocument(), move2Document, false);
                    kcFirstPageFileName = filepath;
                }
            }

            //If import fails, retry with renamed CopyFile filename
            if (!_usePageImportOptimization &&
                    string.IsNullOrEmpty(kcFirstPageFileName) &&
                    filepath != renamedCopyFilename)
            {
                _logger.Info("Failed importing file into capture ...");
                _logger.Info("Using new generated file name ... " + renamedCopyFilename);
                try
                {
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Moving {0} to {1} ...", filepath, renamedCopyFilename);
                    // Copies rather than moves, so the source path is still there to be removed by
                    // the cleanup below.
                    File.Copy(filepath, renamedCopyFilename, true);
                    _logger.Info("Retrying to import file with different file name ...");
                    kcFirstPageFileName = _importer.AddImage(renamedCopyFilename, move2Document, null);
                }
                catch (Exception ex)
                {
                    _logger.Error(string.Format("Cannot move file {0} to {1}", filepath, renamedCopyFilename), ex);
                }
            }

            //Write ErrorText
            if (!string.IsNullOrEmpty(file.VRSErrorContext))
            {
                _importer.WriteDocumentStorageString("ED_CSS_VRS-Error", file.VRSErrorContext);
                Config.Logging.LogRegistry.GetLoggerInstanceEx().LogError(GetType(), 
                    string.Format("VRS failed with error :" + file.VRSErrorContext), 
                    EventLogID.TCM_AEF_KC_PLUGIN_VRS_ERROR);
            }

            //delete if in debug off (in Optimizer mode no delete, because file is working file) 
            if (!_usePageImportOptimization)
            {
                if (!_logger.IsDebugEnabled)
                {
                    RemoveTempFile(renamedCopyFilename);
                    RemoveTempFile(filepath);
                }

                return !String.IsNullOrEmpty(kcFirstPageFileName);
            }
            // In optimization mode success means only that the file was queued; the real import
            // happens later.
            return true;
        }

        /// <summary>
        /// Remove temp file from TEMP folder of Windows User
        /// </summary>
        /// <param name="fileName"></param>
        private void RemoveTempFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (Exception ex)
                {
                    _logger.Error(string.Format("Cannot delete temp file {0}.", fileName), ex);
                }
            }
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Diagnostics;

using Galtarix.AscentCaptureModule;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Scripting;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    /// <summary>
    /// Processes the XML document specified by the OutputMappedXml property in a
    /// Galtarix Capture batch. For performance this uses xpath.
    /// </summary>
    partial class ImportAutoXmlFields : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        /// <summary>
        /// Signature shared by every container handler; the bool tells the handler whether the
        /// container sits directly under a Document node.
        /// </summary>
        private delegate int AddField2KC(XmlNodeList FieldNodesList, GaltarixCaptureImportWrapper importer, bool bDocFields);

        private log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(ImportAutoXmlFields));
        private Message _msg = null;
        private DestinationConfig _config = null;
        private GaltarixCaptureImportWrapper _importer = null;
        private int _connectionId;
        private IDocumentScript2 _docScript;
        private bool _isDocLevelProcessingReq;
        private bool _isDocLevelProcessingPossible;
        private Attachment2DocAssignments _att2Doc;
        private bool _usePageImportOptimization;

        /// <summary>
        /// Maps an XML container element name to its handler. ImportFields looks names up with the
        /// indexer, so an element name missing here throws KeyNotFoundException, which ImportFields
        /// catches and turns into error 113.
        /// </summary>
        private Dictionary<string, AddField2KC> _fieldHandlerDic = null;

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="importer">GaltarixCaptureImportWrapper object</param>
        /// <param name="connectionId">the connection id </param>
        /// <param name="config">the DestinationConfig config</param>
        /// <param name="msg">Message object being processed.</param>
        /// <param name="docScript">Document Script Object</param>
        /// <param name="isDocLevelProcessingReq">Is Document Level Processing requird flag </param>
        /// <param name="isDocLevelProcessingPossible">Is Document Level Processing Possible flag</param>
        /// <param name="usePageImportOptimization">Use Page Import Optimization flag</param>
        public ImportAutoXmlFields(GaltarixCaptureImportWrapper importer, int connectionId, DestinationConfig config, Message msg, IDocumentScript2 docScript, bool isDocLevelProcessingReq, bool isDocLevelProcessingPossible, Attachment2DocAssignments att2Doc, bool usePageImportOptimization)
        {
            this._msg = msg;
            this._config = config;
            this._importer = importer;
            this._connectionId = connectionId;
            _docScript = docScript;
            _isDocLevelProcessingReq = isDocLevelProcessingReq;
            _isDocLevelProcessingPossible = isDocLevelProcessingPossible;
            _att2Doc = att2Doc;
            _usePageImportOptimization = usePageImportOptimization;
            // Keys must match the child element names of the mapped XML exactly and
            // case-sensitively, since they are compared against XmlNode.Name.
            _fieldHandlerDic = new Dictionary<string, AddField2KC>();
            _fieldHandlerDic.Add("BatchFields", BatchFieldHandler);
            _fieldHandlerDic.Add("Pages", PageHandler);
            _fieldHandlerDic.Add("Documents", DocumentHandler);
            _fieldHandlerDic.Add("Folders", FolderHandler);
            _fieldHandlerDic.Add("IndexFields", IndexFieldHandler);
            _fieldHandlerDic.Add("Tables", TableHandler);
            _fieldHandlerDic.Add("ExpectedBatchTotals", ExpectedBatchTotalHandler);
        }

        /// <summary>
        /// Imports the fields of the mapped output XML of the message into the batch.
        /// </summary>
        /// <returns>A value indiciating whether the method was successful: false should be expected to always mean a
        /// failure occured that should cause the message to be put in a fault state and true when the operation succeeds.</returns>
        public bool Execute()
        {
            XmlNodeList fieldNodes = null;

            int iRetVal = 0;
            if (_msg.OutputMappedXml != null)
            {
                // A true result means document level processing stays on and the message has no
                // Document nodes, so only BatchFields and Pages are imported, in two separate
                // passes.
                if (!CheckUsageOfDocumentLevelProcessingAndAutomaticSeparation())
                {
                    // Imports every direct child of the root in document order, so the order of
                    // containers in the XML is the order of creation in the batch.
                    fieldNodes = _msg.OutputMappedXml.SelectNodes(string.Format("{0}/*",
                        Batch2Schema.GENERIC_SCHEMA_ROOT_ELEMENT));
                    iRetVal = ImportFields(_msg, fieldNodes, _importer);
                    if (iRetVal != (int)ErrorCodes.ERROR_SUCCESS)
                    {
                        // Commands that fail have usually set the last error already; the message
                        // error is raised here only when nothing upstream recorded one, so it is
                        // never reported twice.
                        if (GetLastError() == (int)ErrorCodes.ERROR_SUCCESS)
                        {
                            // If we get here then the message error was not set inside one of the commands we have fired to here and 
                            // it was not set above so set it now
                            OnMessageError(_msg, iRetVal);
                        }
                    }
                }
                else
                {
                    //When we get here, document level processing is used and we are in the loose pages config
                    //(since we checked in the method call CheckUsageOfDocumentLevelProcessingAndAutomaticSeparation).

                    //This allows us to do two passes over the xml - 1st pass will be to get only the batch fields node,
                    //so we can set the batch fields into the batch. The 2nd pass will be to get the Pages node.

                    //1st pass, add only Batch fields node
                    fieldNodes = _msg.OutputMappedXml.SelectNodes(string.Format("{0}/BatchFields",
                                Batch2Schema.GENERIC_SCHEMA_ROOT_ELEMENT));
                    // Batch fields must be in the batch before any page is imported, which is why
                    // this pass runs on its own and the Pages pass runs only if it succeeds.
                    iRetVal = ImportFields(_msg, fieldNodes, _importer);

                    //Check if we have any errors, if yes, quit
                    if (iRetVal != (int)ErrorCodes.ERROR_SUCCESS)
                    {
                        if (GetLastError() == (int)ErrorCodes.ERROR_SUCCESS)
                        {
                            // If we get here then the message error was not set inside one of the commands we have fired to here and 
                            // it was not set above so set it now
                            OnMessageError(_msg, iRetVal);
                        }
                    }
                    else
                    {
                        //batch fields has been set, now proceed to pages node
                        fieldNodes = _msg.OutputMappedXml.SelectNodes(string.Format("{0}/Pages",
                                    Batch2Schema.GENERIC_SCHEMA_ROOT_ELEMENT));
                        //2nd pass, add pages node
                        iRetVal = ImportFields(_msg, fieldNodes, _importer);
                        if (iRetVal != (int)ErrorCodes.ERROR_SUCCESS)
                        {
                            if (GetLastError() == (int)ErrorCodes.ERROR_SUCCESS)
                            {
                                // If we get here then the message error was not set inside one of the commands we have fired to here and 
                                // it was not set above so set it now
                                OnMessageError(_msg, iRetVal);
                            }
                        }
                    }
                }

            }
            else
            {
                // A message without mapped XML always fails and is never handed to the handlers.
                _logger.Error(string.Format("There are no input Xml fields to be mapped from"));
                iRetVal = (int)ErrorCodes.ERROR_IMPORT_NO_FIELDS;
            }

            // Zero is compared directly here, so this relies on ERROR_SUCCESS being zero.
            return (iRetVal == 0);
        }

        /// <summary>
        /// checks if either document level processing or automatic separation flag is true, calls the valdiation method.
        /// </summary>
        /// <returns>flag indicating whether to proceed with document level processing or automatic separation</returns>
        private bool CheckUsageOfDocumentLevelProcessingAndAutomaticSeparation()
        {
            // Stays false unless document level processing is both possible and requested and the
            // XML holds no Document node.
            bool bProceedDLPorAutoSepIfLoosePages = false;
            XmlNodeList nodeList = null;
            // This call and the flag changes below alter importer state as a side effect, so this
            // method must run before any field is imported.
            bool isautomaticSeparationEnabled = _importer.IsAutomaticSeparationAndFormIDEnabled();
            //Document level processing has to be used and in loose pages config
            //if these conditions meet, then we should be doing a two pass on the fields, where we first set the batch fields.

            bool isUseDocumentLevlProcessing = _isDocLevelProcessingPossible && _isDocLevelProcessingReq;

            if (isUseDocumentLevlProcessing || isautomaticSeparationEnabled)
            {
                // The XPath query runs only when one of the two features is on; otherwise nodeList
                // stays null and every Count check below treats that as no documents.
                nodeList = _msg.OutputMappedXml.SelectNodes("//Document");
            }

            if (isautomaticSeparationEnabled)//this flag is true in the session
            {
                // In LB3_0 mode the per-message attribute decides, and can switch automatic
                // separation either on or off.
                if (_config.XmlMappingMode == eXmlMappingMode.LB3_0)
                {
                    if (_msg.BatchEnableAutomaticSeparationAndFormID == false)
                    {
                        _logger.Warn("Automatic separation is not enabled through EnableAutomaticSeparationAndFormID attribute in the ImportSession data. Turning off Automatic separation in the scan.exe.");
                    }
                    _importer.EnableAutomaticSeparationAndFormID(_msg.BatchEnableAutomaticSeparationAndFormID);
                }
                else if (_config.XmlMappingMode == eXmlMappingMode.LB2_1x)
                {
                    // In LB2_1x mode automatic separation is turned off only when the message
                    // holds documents, that is, when it is not a loose pages configuration.
                    if (nodeList != null && nodeList.Count > 0)
                    {
                        _logger.Warn("Automatic separation is only supported with loose pages setting. Turning off Automatic separation in the scan.exe.");
                        _importer.EnableAutomaticSeparationAndFormID(false);
                    }
                }
            }

            if (isUseDocumentLevlProcessing)//this flag is true in the session and document exists in the message.
            {
                bool bInLoosePages = true;

                if (nodeList != null && nodeList.Count > 0)
                {
                    bInLoosePages = false;
                }

                // Any Document node disables document level processing for the importer, and the
                // caller then takes the normal single pass over all containers.
                if (!bInLoosePages)
                {
                    // Always true at this point, since the outer block already tested the same
                    // flag.
                    if (isUseDocumentLevlProcessing)
                    {
                        _logger.Warn("Document level processing is only supported with document class loose pages setting. Cannot process documents as independent batches. Turning off Process Documents as Independent batches.");
                        _importer.SetDocumentLevelProcessing(false);
                    }
                }
                else
                {
                    bProceedDLPorAutoSepIfLoosePages = true;
                }
            }
            return bProceedDLPorAutoSepIfLoosePages;
        }

        /// <summary>
        /// Goes through each node and calls the the corresponding handler method(either batch/page/folder..etc)
        /// </summary>
        /// <param name="msg">The message object, whe have to import.</param>
        /// <param name="fieldsList">Fields XmlNodeList</param>
        /// <param name="importer">The import object</param>
        /// <returns>An integer value denoting success or failure</returns>
        private int ImportFields(Message msg, XmlNodeList fieldsList, GaltarixCaptureImportWrapper importer)
        {
            int iRetVal = 0;
            if (fieldsList != null)
            {
                foreach (XmlNode fieldContainerNode in fieldsList)
                {
                    try
                    {
                        // Each element of the container is handed to the handler; text and comment
                        // nodes are excluded by the "*" step.
                        XmlNodeList fieldNodes = fieldContainerNode.SelectNodes("*");
                        //bDocument flag is with respect to the entire document
                        bool bDocument = false;
                        // Marks containers such as Pages or IndexFields that sit directly inside a
                        // Document, so pages are attached to the current document rather than
                        // loose.
                        if (fieldContainerNode.SelectSingleNode("parent::Document") != null)
                            bDocument = true;

                        // Handlers can call ImportFields again for nested Folder and Document
                        // content, so this is recursive and follows the XML nesting depth.
                        iRetVal = _fieldHandlerDic[fieldContainerNode.Name](fieldNodes, importer, bDocument);

                        // The first failing container stops the loop, and later siblings are not
                        // imported.
                        if (iRetVal != (int)ErrorCodes.ERROR_SUCCESS)
                        {
                            break;
                        }
                    }
                    catch (Exception exp)
                    {
                        _logger.Error(string.Format("Error adding Xml fields from container '{0}'", fieldContainerNode.Name), exp);
                        // Any exception from a handler, including an unknown container name, ends
                        // the import of this list with this code.
                        return 113;
                    }
                }
            }
            else
            {
                // SelectNodes never returns null for a valid expression, so this branch only runs
                // on a null list passed in by a caller.
                _logger.Error(string.Format("There are no input Xml fields to be mapped from"));
                return (int)ErrorCodes.ERROR_IMPORT_NO_FIELDS;

            }
            return iRetVal;
        }

        /// <summary>
        /// Gets the Galtarix.PRINOLOR.ImportConnector.Messages.Attachment objects that best match sImportFilePath.
        /// </summary>
        /// <param name="sImportFilePath">The imported file path provided in the xml.</param>
        /// <returns>The matched attachments</returns>
        private List<Attachment> GetMatchedAttachment(string sImportFilePath)
        {
            // Length of the longest common suffix seen so far between an attachment path and the
            // requested path. For example, "C:\x\a\b.tif" against "a/b.tif" shares 7 characters,
            // since a slash and a backslash count as equal.
            int nMaxMatched = 0;
            int nLen = 0;
            Attachment matchedAtt = null;
            Attachment completlyMatchedwithDifFileName = null;
            Attachment completlyMatchedwithSameFileName = null;
            List<Attachment> attstoReturn = new List<Attachment>();
            //Added to process  .eml or .msg attachments correctly when extracted.
            List<Attachment> emlXMLAttachments = new List<Attachment>();
            // Attachments are scanned in BodyAttachments order, so when two candidates tie on
            // suffix length, the earlier one decides which path is taken.
            foreach (Attachment att in _msg.BodyAttachments)
            {
                //When JMS is downloading to compare folder, the extract path is a '/' and the file path is '\'
                nLen = 0;
                if (att.OriginalFileWithPath != null)
                {
                    // Walks both strings backwards from their last character until a mismatch or
                    // until either string runs out; the loop has no condition and only ends
                    // through one of the breaks below.
                    for (int j = att.OriginalFileWithPath.Length - 1, i = sImportFilePath.Length - 1; ; --j, --i)
                    {
                        if ((j >= 0 && i >= 0) &&
                            (att.OriginalFileWithPath[j] == sImportFilePath[i] ||
                            (att.OriginalFileWithPath[j] == '\\' && sImportFilePath[i] == '/') ||
                            (att.OriginalFileWithPath[j] == '/' && sImportFilePath[i] == '\\')))
                        {
                            ++nLen;
                        }
                        else
                        {
                            // A longer common suffix replaces the current best only when the bare
                            // file names are equal, and it clears both tie candidates.
                            if (nMaxMatched < nLen)
                            {
                                // If no filename doesn't match then ignore this.
                                if (Path.GetFileName(sImportFilePath) == Path.GetFileName(att.OriginalFileWithPath))
                                {
                                    matchedAtt = att;
                                    completlyMatchedwithDifFileName = null;
                                    completlyMatchedwithSameFileName = null;

                                    nMaxMatched = nLen;
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                // On a tie with an equal file name, FileName, the name after any
                                // transformation, picks between attachments that share the same
                                // extract path.
                                if ((nMaxMatched == nLen) && (Path.GetFileName(sImportFilePath) == Path.GetFileName(att.OriginalFileWithPath)))
                                {
                                    //Check FileNameTransformations
                                    //If matched doc and current has same extract path. Then we might need to take the one with same FileName Transformation
                                    //if it is non-empty string
                                    if (!string.IsNullOrEmpty(att.FileName))
                                    {

                                        if (completlyMatchedwithSameFileName == null || att.FileName == completlyMatchedwithSameFileName.FileName)
                                        {
                                            // matchedAtt cannot be null here. A tie needs
                                            // nMaxMatched to equal nLen, and nMaxMatched is above
                                            // zero only once matchedAtt has been set; an
                                            // attachment ending in a separator would still reach
                                            // this line with both at zero.
                                            if (matchedAtt.FileName != att.FileName)
                                            {
                                                completlyMatchedwithSameFileName = att;
                                                completlyMatchedwithDifFileName = null;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            completlyMatchedwithDifFileName = att;
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                else if (Path.GetFileName(sImportFilePath) == att.OriginalFileName)
                {
                    //I don't think we should be getting here now. Attachments coming out from attachment processors
                    //will have OriginalFileWithPath populated.
                    attstoReturn.Add(att);
                }
                else
                {
                    //Instead of matching the Original Path which may not be available, looking through all the plain text attachments,
                    // for xmls that are present outside of the .eml or .msg files
                    if (((att.IsOriginalEml || att.IsOriginalMsg)) && (string.IsNullOrEmpty(_msg.firstPageInMessage)))
                    {
                        emlXMLAttachments.Add(att);
                        continue;
                    }
                    else if (att.ExtractFrom == sImportFilePath)
                    {
                        attstoReturn.Add(att);
                    }
                }
            }

            //We must consider FileNameTransformations i.e. file name changed via plugin while comparing only when the extract path
            //is same. So store em in a variable.

            if (IsLastSubFolderMatched(sImportFilePath, matchedAtt))
                attstoReturn.Add(matchedAtt);
            if (IsLastSubFolderMatched(sImportFilePath, completlyMatchedwithSameFileName))
                attstoReturn.Add(completlyMatchedwithSameFileName);
            if (IsLastSubFolderMatched(sImportFilePath, completlyMatchedwithDifFileName))
                attstoReturn.Add(completlyMatchedwithDifFileName);
            // emlXMLAttachments is never null; in practice this test only checks that something
            // else matched.
            if (emlXMLAttachments != null && attstoReturn.Count > 0)
            {
                foreach (Attachment eml in emlXMLAttachments)
                {
                    attstoReturn.Add(eml);
                }
            }
            return attstoReturn;
        }

        /// <summary>
        /// Method to find if 'xmlfilename' and 'ath' have the same last subfolder or not.
        /// </summary>
        /// <param name="xmlfilename">xml file []</param>
        /// <param name="ath">attachment []</param>
        /// <returns>flag indicating same last subfolder or not</returns>
        private bool IsLastSubFolderMatched(string xmlfilename, Attachment ath)
        {
            //This should never be null in reality as we are using this to compare the last sub-folder
            //of extract paths. But being extra cautious.
            if (ath == null)
            {
                return false;
            }
            try
            {
                // Only a backslash or a double forward slash counts as a path separator here; a
                // path with single forward slashes takes the else branch and is always accepted.
                if (xmlfilename.Contains(@"\") || xmlfilename.Contains(@"//"))
                {
                    string fileFolderName = "";
                    string extractFolderName = "";
                    if (xmlfilename.Contains(@"\"))
                    {
                        string extractPathMinusFilename = xmlfilename.Substring(0, xmlfilename.LastIndexOf(@"\"));
                        // Takes the last folder name, so "C:\in\job1\p.tif" gives "job1".
                        fileFolderName = extractPathMinusFilename.Substring(extractPathMinusFilename.LastIndexOf(@"\") + 1, (extractPathMinusFilename.Length - extractPathMinusFilename.LastIndexOf(@"\") - 1));
                    }
                    if (xmlfilename.Contains(@"//"))
                    {
                        // Trailing slashes are trimmed, so a double-slash separator gives the
                        // folder name as a single slash does.
                        string extractPathMinusFilename = xmlfilename.Substring(0, xmlfilename.LastIndexOf(@"/")).TrimEnd('/');
                        fileFolderName = extractPathMinusFilename.Substring(extractPathMinusFilename.LastIndexOf(@"/") + 1, (extractPathMinusFilename.Length - extractPathMinusFilename.LastIndexOf(@"/") - 1));
                    }

                    if (ath.OriginalFileWithPath != null && ath.OriginalFileWithPath.Length > 0)
                    {
                        if (ath.OriginalFileWithPath.Contains(@"//"))
                        {
                            // Trailing slashes are trimmed, so both slashes of a double-slash
                            // separator are dropped, and a single slash before the name as well.
                            string extractPathMinusAttname = ath.OriginalFileWithPath.Substring(0, ath.OriginalFileWithPath.LastIndexOf(@"/")).TrimEnd('/');
                            extractFolderName = extractPathMinusAttname.Substring(extractPathMinusAttname.LastIndexOf(@"/") + 1, (extractPathMinusAttname.Length - extractPathMinusAttname.LastIndexOf(@"/") - 1));

                        }
                        // When the path holds both kinds of separator, the backslash result
                        // overrides the slash result.
                        if (ath.OriginalFileWithPath.Contains(@"\"))
                        {
                            string extractPathMinusAttname = ath.OriginalFileWithPath.Substring(0, ath.OriginalFileWithPath.LastIndexOf(@"\"));
                            extractFolderName = extractPathMinusAttname.Substring(extractPathMinusAttname.LastIndexOf(@"\") + 1, (extractPathMinusAttname.Length - extractPathMinusAttname.LastIndexOf(@"\") - 1));
                        }

                        // Folder names are compared with case ignored, and only a folder name
                        // equal to the attachment's folder is accepted. An attachment path without
                        // a readable folder (a bare name, or single forward slashes) is accepted.
                        if (extractFolderName.Length == 0 || string.Compare(fileFolderName, extractFolderName,true) == 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    //If the last folder of the extract path is matching, then it is to be considered for linking instead of an exact match
                    //We don't know the extract path if it doesn't have '\' or '//' from the above logic which will break out to the if condition
                    return true;
                }
            }
            catch (Exception)
            {
                // Any parsing failure keeps the candidate rather than dropping it.
                return true; //because we dont want ketchup to happen to any images. We are already assigning matchedAtt at this point anyways.
            }
            // Reached only when the attachment has no OriginalFileWithPath.
            return false;
        }

        /// <summary>
        /// handles page node.
        /// </summary>
        /// <param name="FieldNodesList">the list of field nodes</param>
        /// <param name="importer">he GaltarixCaptureImportWrapper object</param>
        /// <param name="bMove2Document">the document level flag</param>
        /// <returns>An integer value denoting success or failure</returns>
        private int PageHandler(XmlNodeList FieldNodesList, GaltarixCaptureImportWrapper importer, bool bMove2Document)
        {
            int iRetVal = 0;
            foreach (XmlNode fieldNode in FieldNodesList)
            {
                // An element with no ImportFileName yields an empty string, which is still used
                // for matching.
                var strFileName = GetNameValueAttributes(fieldNode, "ImportFileName");
                var sfileType = GetNameValueAttributes(fieldNode, "sFileType");
                var shortFileName = Path.GetFileName(strFileName);

                List<Attachment> matchedAtts = GetMatchedAttachment(strFileName);
                foreach (Attachment matchedAtt in matchedAtts)
                {
                    // Pages the script marked as deleted are skipped, but they still count as
                    // matched, so no match error follows.
                    if(matchedAtt.pageInfo == null || !matchedAtt.pageInfo.IsDeleted)
                    {
                        bool isXMLRatIncludedInXml = false;
                        bool bIsRootXML = BatchCommandFactory.CheckImportRootXml(_config, matchedAtt, ref isXMLRatIncludedInXml);
                

                        bool bSkipOriginal = BatchCommandFactory.SkipOriginal(_config, matchedAtt);

                        // With RejectOnDocConvError set, a conversion error on any matched
                        // attachment rejects the whole page list before anything else is imported.
                        if (matchedAtt.DocConversionError != "" && _config.RejectOnDocConvError)
                            return (int)ErrorCodes.ERROR_IMPORT_DOC_CONVERSION_ERROR;

                        if (bSkipOriginal == false)
                        {
                            if ((bIsRootXML == true))
                            {
                                IGaltarixCaptureCommand importImageCommand = new ImportImageCommand(_importer, _connectionId, _config, _msg, matchedAtt, bMove2Document, _att2Doc, _usePageImportOptimization);
                                if (!importImageCommand.Execute())
                                {
                                    SetLastError(importImageCommand.GetLastError());
                                    return importImageCommand.GetLastError();
                                }
                            }
                        }

                        // When the XML rendering belongs with the XML, every XML rendering
                        // attachment of the message is imported after the matched page, once for
                        // each matched attachment.
                        if (isXMLRatIncludedInXml)
                        {
                            List<Attachment> xmlRatAtts = _msg.BodyAttachments.FindAll(att => att.IsXmlRendering);
                            foreach (Attachment xmlRatAtt in xmlRatAtts)
                            {
                                if (xmlRatAtt.pageInfo == null || !xmlRatAtt.pageInfo.IsDeleted)
                                {
                                    IGaltarixCaptureCommand importImageCommand = new ImportImageCommand(_importer, _connectionId, _config, _msg, xmlRatAtt, bMove2Document, _att2Doc, _usePageImportOptimization);
                                    if (!importImageCommand.Execute())
                                    {
                                        SetLastError(importImageCommand.GetLastError());
                                        return importImageCommand.GetLastError();
                                    }
                                }
                            }
                        }
                    }
                }
                // The check runs after the loop, so a page whose attachments were all deleted
                // still counts as found.
                if(matchedAtts.Count == 0)
                {
                    _logger.Error(string.Format("Attachment with imported file name '{0}' can't be found in the message", shortFileName));
                    return (int)ErrorCodes.ERROR_IMPORT_ATTACHMENT_MATCH_FAILED;
                }
            }

            return iRetVal;
        }

        /// <summary>
        /// handles folder node.
        /// </summary>
        /// <param name="FieldNodesList">the List of Field XmlNodes</param>
        /// <param name="importer">GaltarixCaptureImportWrapper object.</param>
        /// <param name="bIsDocument">the document level flag.</param>
        /// <returns>Flag indicating success or failure.</returns>
        private int FolderHandler(XmlNodeList FieldNodesList, GaltarixCaptureImportWrapper importer, bool bIsDocument)
        {
            int iRetVal = 0;
            string cFolderName = "";
            foreach (XmlNode fieldNode in FieldNodesList)
            {
                cFolderName = GetNameValueAttributes(fieldNode, "FolderClassName");
                // The configured folder class is used only when the XML gives none and the
                // configuration creates folders; otherwise the empty name is passed on as it is.
                if (string.IsNullOrEmpty(cFolderName) && _config.DoCreateFolder())
                    cFolderName = _config.FolderClass;

                XmlNodeList childFieldNodes = fieldNode.SelectNodes("*");
                // Any Folder ancestor marks this folder as nested.
                bool bIsNested = fieldNode.SelectSingleNode("ancestor::Folder") != null;

                IGaltarixCaptureCommand createFolderCommand = new CreateFolderCommand(importer, _config, cFolderName, true, bIsNested, _msg, _att2Doc);
                if (createFolderCommand.Execute())
                {
                    // SelectNodes does not return null here, so an empty folder goes through
                    // ImportFields with an empty list and succeeds.
                    if (childFieldNodes != null)
                    {
                        iRetVal = ImportFields(_msg, childFieldNodes, _importer);
                        if (iRetVal != ((int)ErrorCodes.ERROR_SUCCESS))
                        {
                            return iRetVal;
                        }
                    }
                    else
                    {
                        _logger.Error(string.Format("Folder with the folder class '{0}' doesn't contain neither any documents nor index fields", cFolderName));
                        return (int)ErrorCodes.ERROR_IMPORT_NO_FOLDER;
                    }
                }
                else
                {
                    SetLastError(createFolderCommand.GetLastError());
                    return createFolderCommand.GetLastError();
                }
            }

            // Folder fields are imported once after all folders in this container, not once for
            // each folder.
            IGaltarixCaptureCommand importFldrFldCommand = new ImportFolderFieldsCommand(importer, _config, _msg);
            if (!importFldrFldCommand.Execute())
            {
                SetLastError(importFldrFldCommand.GetLastError());
                return importFldrFldCommand.GetLastError();
            }

            return ((int)ErrorCodes.ERROR_SUCCESS);
        }

        /// <summary>
        /// handles document node.
        /// </summary>
        /// <param name="FieldNodesList">the list of field nodes.</param>
        /// <param name="importer">GaltarixCaptureImportWrapper object.</param>
        /// <param name="bIsDocument">the document level flag</param>
        /// <returns> flag indicating success or failure. </returns>
        private int DocumentHandler(XmlNodeList FieldNodesList, GaltarixCaptureImportWrapper importer, bool bIsDocument)
        {
            string sFormTypeName;

            foreach (XmlNode fieldNode in FieldNodesList)
            {
                sFormTypeName = GetNameValueAttributes(fieldNode, "FormTypeName");

                // The form type is resolved in order: the XML attribute, then the configured
                // default, then, in LB3_0 mode only, the single document form type of the batch
                // class. It may still be empty when passed on.
                if (String.IsNullOrEmpty(sFormTypeName))
                {
                    // User may not have put one defined in importsession
                    // so pick the default form type from batch class
                    if (_config.DoAssignFormType())
                    {
                        sFormTypeName = _config.FormType;
                    }
                    else
                    {
                        //if there is only one document form type, it is used
                        if (_config.XmlMappingMode == eXmlMappingMode.LB3_0)
                        {
                            FormTypes documentFormTypes = importer.DocumentFormTypes;
                            if (null != documentFormTypes && documentFormTypes.Count == 1)//only one document exists
                                sFormTypeName = documentFormTypes[1].Name;
                        }
                    }
                }

                bool isNested = fieldNode.SelectSingleNode("ancestor::Folder") != null;

                // Document scripts are executed before a document is added to the batch because it may
                // need to manipulate the pages
                IGaltarixCaptureCommand documentImportScriptCommand;
                List<Attachment> currPageList = null;
                //To get the list of pages
                if (null != _docScript)
                {
                    currPageList = new List<Attachment>();
                    foreach (XmlNode node in fieldNode.ChildNodes)
                    {
                        if (node.Name == "Pages")
                        {
                            foreach (XmlNode pageNode in node.ChildNodes)
                            {
                                if (pageNode.Name == "Page")
                                {
                                    var strFileName = GetNameValueAttributes(pageNode, "ImportFileName");
                                    // Uses the same matching as PageHandler, so deleted or
                                    // duplicate matches show up in the list the script sees.
                                    var matchedAtts = GetMatchedAttachment(strFileName);
                                    currPageList.AddRange(matchedAtts);
                                }
                            }
                        }
                    }
                }

                // Runs before the document is created so that the script can reorder or change the
                // attachments this document's pages will match.
                documentImportScriptCommand = new BeforeDocumentImportScriptCommand(_msg, _docScript, null, currPageList);
                if (!(documentImportScriptCommand.Execute()))
                    return (documentImportScriptCommand.GetLastError());

                IGaltarixCaptureCommand createDocumentCommand = new CreateDocumentCommand(importer, _config, "", sFormTypeName, isNested, _msg, _att2Doc);
                if (createDocumentCommand.Execute())
                {
                    XmlNodeList childFieldNodes = fieldNode.SelectNodes("*");
                    if (childFieldNodes != null)
                    {
                        int iRetVal = ImportFields(_msg, childFieldNodes, _importer);
                        if (iRetVal != (int)ErrorCodes.ERROR_SUCCESS)
                        {
                            return iRetVal;
                        }
                    }
                    else
                    {
                        _logger.Error(string.Format("Document with formtype '{0}' doesn't contain any pages", sFormTypeName));
                        return (int)ErrorCodes.ERROR_IMPORT_NO_PAGES_EXIST;
                    }
                }
                else
                {
                    SetLastError(createDocumentCommand.GetLastError());
                    return createDocumentCommand.GetLastError();
                }
            }
            return ((int)ErrorCodes.ERROR_SUCCESS);
        }

        /// <summary>
        /// handles table node.
        /// </summary>
        /// <param name="FieldNodesList">the list of field nodes.</param>
        /// <param name="importer">GaltarixCaptureImportWrapper object.</param>
        /// <param name="bIsDocument">the document level flag</param>
        /// <returns> flag indicating success or failure. </returns>
        private int TableHandler(XmlNodeList FieldNodesList, GaltarixCaptureImportWrapper importer, bool bIsDocument)
        {
            int iRetVal = 0;
            string tableName;

            foreach (XmlNode tableNode in FieldNodesList)
            {
                tableName = GetNameValueAttributes(tableNode, "Name");

                // Rows are imported in document order; row numbers are created at nRow - 1,
                // starting at -1 for the first row.
                XmlNodeList Rows = tableNode.SelectNodes("TableRows/TableRow");
                int nRow = 0;

                bool bExists = importer.ExistsTableDefinition(tableName);
                if (!bExists)
                {
                    string errMessage = string.Format("Table definition '{0}' to the table doesn't exist ", tableName);
                    // Whether a missing table is skipped or rejects the message depends on
                    // MsgImportMode.
                    if (!DoRejectMsgOnXMLMismatch(errMessage, "Continue processing next table"))
                        continue;
                    else
                        return (int)ErrorCodes.ERROR_IMPORT_INDEX_FIELD_NOT_FOUND;
                }

                IDictionary<string, IndexField> tableFields = null;
                foreach (XmlNode rowNode in Rows)
                {
                    _logger.Debug("Adding table row: " + (nRow - 1));

                    // The first row is added at index -1 and later rows at the previous one-based
                    // row number, while field values always use the one-based nRow.
                    if (importer.AddTableRow(tableName, nRow - 1))
                    {
                        _logger.Debug("Success ...");

                        if (nRow == 0)
                            nRow = 1;   // Index as one based

                        // Field definitions are read once from row 1 and reused for every later
                        // row, so all rows must share the columns of the first.
                        if (nRow == 1)
                        {
                            _logger.Debug("Getting table fields ...");

                            tableFields = importer.GetTableIndexFields(tableName, nRow);
                            if (tableFields != null)
                            {
                                foreach (KeyValuePair<string, IndexField> pair in tableFields)
                                {
                                    _logger.Debug(pair.Key);
                                }
                            }
                            else
                            {
                                return ((int)ErrorCodes.ERROR_IMPORT_FIELD_ADD_FAILED);
                            }
                        }

                        //  Check field exists before trying to set field, otherwise field will not be updated and will have a null value
                        _logger.Debug("Adding row field values ...");

                        XmlNodeList TableRowFields = rowNode.SelectNodes("IndexFields/*");
                        foreach (XmlNode fieldNode in TableRowFields)
                        {
                            // Document info
                            string tableFieldName = GetNameValueAttributes(fieldNode, "Name");
                            string tableFieldValue = GetNameValueAttributes(fieldNode, "Value");

                            // A missing column is checked against the names read from row 1;
                            // setting an unknown field would otherwise fail quietly and leave it
                            // null.
                            bool fieldExistsInTable = tableFields.ContainsKey(tableFieldName);
                            _logger.Debug("Field exists? ..." + fieldNode.Name + " ... " + Convert.ToString(fieldExistsInTable));

                            if (!fieldExistsInTable)
                            {
                                string errMessage = string.Format("Error adding document table field '{0}' to the table '{1}'",
                                fieldNode.Name, tableName);
                                if (!DoRejectMsgOnXMLMismatch(errMessage, "Continue processing next table field"))
                                    continue;
                                else
                                    return ((int)ErrorCodes.ERROR_IMPORT_DOCUMENT_INDEX_FIELD_NOT_FOUND);
                            }

                            _logger.Debug("table node name:" + tableName + ", row: " + nRow +
                                                        ", indexField name: " + fieldNode.Name + ", value from xml: " + fieldNode.InnerText);
                            // Values come from the Value attribute, while the debug line above
                            // logs the element's InnerText.
                            if (!importer.SetTableFieldValue(tableName, nRow, tableFieldName, tableFieldValue))
                            {
                                _logger.Debug("Could not set table field value");
                                return ((int)ErrorCodes.ERROR_IMPORT_FIELD_ADD_FAILED);
                            }
                        }

                        nRow++;
                    }
                    else
                    {
                        return ((int)ErrorCodes.ERROR_IMPORT_CREATE_TABLE_ROW_FAILED);
                    }
                }
            }

            return ((int)ErrorCodes.ERROR_SUCCESS);
        }

        /// <summary>
        /// Gets the Value from the attribute Name of the node passed.
        /// </summary>
        /// <param name="Node">the current xmlNode</param>
        /// <param name="sName">the specified attribute</param>
        /// <returns>InnerText of the atrribute value</returns>
        private string GetNameValueAttributes(XmlNode Node, string sName)
        {
            string sValue = string.Empty;

            // A missing attribute gives an empty string, never null.
            XmlAttribute Attr = Node.Attributes[sName];
            if (Attr != null)
            {
                sValue = Attr.InnerText;
            }
            return sValue;
        }

        /// <summary>
        /// if document xml mismatch then corresponding action is done in this message
        /// </summary>
        /// <param name="errMessage">Error message</param>
        /// <param name="errInformation">Error information</param>
        /// <returns>flag indicating success or failure.(true if mode is reject message in fault table)</returns>
        private bool DoRejectMsgOnXMLMismatch(string errMessage, string errInformation)
        {
            // Returns true only for RejectMsgAtBeginning. Any other mode, including one not
            // listed, logs the mismatch or does nothing and lets processing continue.
            switch (_config.MsgImportMode)
            {
                case eMsgImportMode.NoChange:
                    _logger.Info(string.Format("{0}\n{1}", " Mismatched configuration.", errInformation));
                    _logger.Info(errMessage);
                    break;
                case eMsgImportMode.RejectMsgAtBeginning:
                    _logger.Info("Mismatched configuration.Rejecting message.");
                    _logger.Error(errMessage);
                    return true;  // reject message in fault table so we should not continue processing
                case eMsgImportMode.ContinueAndFaultMsg:
                    _logger.Info(string.Format("{0}\n{1}", " Mismatched configuration.", errInformation));
                    _logger.Info(errMessage);
                    // Processing continues, and the message is flagged to be faulted afterwards.
                    _msg.isFaultMessage = true;

                    // continue processing this message
                    break;
            }

            return false;
        }
    }
}

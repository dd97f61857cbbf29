/*
 * Imports one section of field values from a message's mapped output XML into Galtarix Capture
 * through the import wrapper. The section name given to the constructor selects the XML element
 * and also picks the handler from a name-to-handler table. Execute runs that handler and reports
 * any nonzero code through OnMessageError. Document tables are written row by row. Each mismatch
 * between the XML and the Capture definitions is handled by the configured import mode: it is
 * logged and skipped, it marks the message as a fault message, or it stops the import with an
 * error code.
 */
using System;
using System.Xml;
using log4net;
using DashboardImportLibrary;
using Galtarix.PRINOLOR.ImportConnector.Config;
using System.Collections.Generic;
using Galtarix.AscentCaptureModule;
using Galtarix.PRINOLOR.ImportConnector.Messages;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    partial class ImportXmlFields : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        private ILog _logger = LogManager.GetLogger(typeof(ImportIndexFieldsCommand));

        private Message _msg;
        private DestinationConfig _config;
        private GaltarixCaptureImportWrapper _importer;
        private string _sFieldsType;

        /// <summary>
        /// Each handler takes the section element and the importer and returns 0 on success or an
        /// APP_ERR code.
        /// </summary>
        private delegate int AddField2KC(XmlNode FieldNode, GaltarixCaptureImportWrapper importer);
        Dictionary<string, AddField2KC> _fieldHandlerDic;

        public ImportXmlFields(GaltarixCaptureImportWrapper importer, string sFieldsType, DestinationConfig config, Message msg)
        {
            _msg = msg;
            _config = config;
            _importer = importer;
            _sFieldsType = sFieldsType;

            // Keys must match the XML element names exactly. A name with no entry makes the lookup
            // in ImportFields throw, and that exception is caught there and becomes
            // DASH_ERROR_IMPORTING_XML_FIELDS.
            _fieldHandlerDic = new Dictionary<string, AddField2KC>();
            _fieldHandlerDic.Add("BatchFields", new AddField2KC(HandleSimpleBatchFields));
            _fieldHandlerDic.Add("DocumentFields", new AddField2KC(HandleSimpleDocumentFields));
            _fieldHandlerDic.Add("FolderFields", new AddField2KC(HandleSimpleFolderFields));
            _fieldHandlerDic.Add("DocumentTables", new AddField2KC(AddDocumentTable));
            _fieldHandlerDic.Add("ExpectedBatchTotalFields", new AddField2KC(HandleSimpleExpectedBatchTotalFields));
        }

        public bool Execute()
        {
            int err = ImportFields(_msg, _msg.OutputMappedXml, _sFieldsType, _importer);
            if (err != 0)
            {
                OnMessageError(_msg, err);
            }

            if (err != 0)
            {
                return false;
            }

            return true;
        }

        private int ImportFields(Message msg, XmlNode importNode, string sFieldsType, GaltarixCaptureImportWrapper _importer)
        {
            int err = 0;
            if (importNode != null)
            {
                // The "//" path searches the whole document and takes the first element with the
                // section name, at any depth.
                XmlNode batchNode = importNode.SelectSingleNode(string.Format("//{0}", sFieldsType));
                // A missing section is not an error: err stays 0 and nothing is imported.
                if (batchNode != null)
                {
                    try
                    {
                        // Any exception from the handler is logged and replaced by a single error
                        // code.
                        err = _fieldHandlerDic[sFieldsType](batchNode, _importer);
                    }
                    catch (Exception e)
                    {
                        _logger.Error(string.Format("Error adding field values to the {0}", sFieldsType), e);
                        return (int)APP_ERR.DASH_ERROR_IMPORTING_XML_FIELDS;
                    }
                }
            }
            else
            {
                _logger.Error(string.Format("There are no input Xml fields to be mapped from"));
                err = (int)APP_ERR.DASH_ERROR_NO_IMPORT_XML;
            }

            return err;
        }

        private int AddDocumentTable(XmlNode containerNode, GaltarixCaptureImportWrapper importer)
        {
            // Each child element of the container is one table, named after a Capture table
            // definition; its children are rows, and their children are fields.
            XmlNodeList tableNodeList = containerNode.SelectNodes("*");

            foreach (XmlNode node in tableNodeList)
            {
                int numRows = 0;
                bool exists = importer.ExistsTableDefinition(node.Name);
                // Under the reject mode an unknown table ends the whole import with an error;
                // under the other modes only that table is skipped.
                if (!exists)
                {
                    string errMessage = string.Format("Table definition '{0}' to the table doesn't exist ", node.Name);
                    if (!DoRejectMsgOnXMLMismatch(errMessage, "Continue with next table"))
                    {
                        continue;
                    }
                    return (int)APP_ERR.DASH_ERROR_ADD_NEW_TABLE_FIELD;
                }

                IDictionary<string, IndexField> rowFields = null;

                foreach (XmlNode rowNode in node)
                {
                    // numRows starts at 0 for each table, so the index passed to AddTableRow is
                    // one below the index used for that row's values: the first row passes -1 and
                    // fills row 1, the second passes 1 and fills row 2.
                    _logger.Debug("Adding table row: " + (numRows - 1).ToString());

                    bool bRet = importer.AddTableRow(node.Name, numRows - 1);

                    if (bRet)
                    {
                        _logger.Debug("Success ...");
                        if (numRows == 0)
                        {
                            numRows = 1;
                        }

                        // Field definitions are read once, on the first row, and reused for every
                        // later row of the same table; a null result stops the import.
                        if (numRows == 1)
                        {
                            _logger.Debug("Getting table fields ...");
                            rowFields = importer.GetTableIndexFields(node.Name, numRows);
                            if (rowFields == null)
                            {
                                return (int)APP_ERR.DASH_ERROR_EXPORTING_TABLE_FIELD_NAMES;
                            }
                            foreach (KeyValuePair<string, IndexField> kvp in rowFields)
                            {
                                _logger.Debug(kvp.Key);
                            }
                        }

                        _logger.Debug("Adding row field values ...");

                        foreach (XmlNode fieldNameNode in rowNode)
                        {
                            // Field elements are matched to definitions by element name; an
                            // unknown name is skipped or rejects the message, depending on the
                            // import mode.
                            bool fieldExists = rowFields.ContainsKey(fieldNameNode.Name);
                            if (!fieldExists)
                            {
                                string errMessage = string.Format("Error adding document table field '{0}' to the table '{1}'", fieldNameNode.Name, node.Name);
                                if (!DoRejectMsgOnXMLMismatch(errMessage, "Continue with next table field"))
                                {
                                    continue;
                                }
                                return (int)APP_ERR.DASH_ADD_TABLE_FIELD_FIELDS;
                            }

                            _logger.Debug("table node name:" + node.Name + ", row: " + numRows + ", indexField name: " + fieldNameNode.Name + ", value from xml: " + fieldNameNode.InnerText);
                            // The element's inner text is written as the value. A failed write
                            // returns at once, and this method does not undo rows it has already
                            // added.
                            bRet = importer.SetTableFieldValue(node.Name, numRows, fieldNameNode.Name, fieldNameNode.InnerText);

                            if (!bRet)
                            {
                                _logger.Debug("Could not set table field value");
                                return (int)APP_ERR.DASH_ERROR_EXPORTING_TABLE_FIELD_NAMES;
                            }
                        }

                        numRows++;
                    }
                    else
                    {
                        return (int)APP_ERR.DASH_ERROR_ADD_TABLE_ROW;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns true only under RejectMsgOnXMLMismatch, which tells the caller to stop with an
        /// error. ContinueOnXMLMisMatch only logs. StoreInFaultOnXMLMisMatch also sets
        /// isFaultMessage while the import goes on. Any other mode returns false without logging.
        /// </summary>
        private bool DoRejectMsgOnXMLMismatch(string errMessage, string errInformation)
        {
            switch (_config.MsgImportMode)
            {
                case eMsgImportMode.ContinueOnXMLMisMatch:
                    _logger.Info(string.Format("{0}\n{1}", " Mismatched configuration.", errInformation));
                    _logger.Info(errMessage);
                    break;
                case eMsgImportMode.RejectMsgOnXMLMismatch:
                    _logger.Info("Mismatched configuration.Rejecting message.");
                    _logger.Error(errMessage);
                    return true;
                case eMsgImportMode.StoreInFaultOnXMLMisMatch:
                    _logger.Info(string.Format("{0}\n{1}", " Mismatched configuration.", errInformation));
                    _logger.Info(errMessage);
                    _msg.isFaultMessage = true;
                    break;
                default:
                    break;
            }
            return false;
        }
    }
}

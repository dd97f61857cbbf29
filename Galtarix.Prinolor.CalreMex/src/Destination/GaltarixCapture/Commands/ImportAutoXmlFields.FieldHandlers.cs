using System;
using System.Collections.Generic;
using System.Xml;
using Galtarix.AscentCaptureModule;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    // Handlers of the field containers of the generic XML: BatchField, IndexField and
    // ExpectedBatchTotal elements with Name and Value attributes.
    partial class ImportAutoXmlFields
    {
        private int BatchFieldHandler(XmlNodeList FieldNodesList, GaltarixCaptureImportWrapper importer, bool bDocFields)
        {
            return SetFields(FieldNodesList, importer.GetBatchFields(), (f, v) => f.Value = v, "batch",
                MESSAGE_ERROR_CANNOT_POPULATE_BATCH_FIELDS, MESSAGE_ERROR_BATCH_FIELD_MAPPING_FAILED);
        }

        /// <summary>
        /// Index fields directly in a Document go to the current document, all others to the current folder.
        /// </summary>
        private int IndexFieldHandler(XmlNodeList FieldNodesList, GaltarixCaptureImportWrapper importer, bool bDocFields)
        {
            if (bDocFields)
            {
                return SetFields(FieldNodesList, importer.GetDocumentFields(), (f, v) => f.Value = v, "document",
                    MESSAGE_ERROR_CANNOT_POPULATE_DOCUMENT_FIELDS, MESSAGE_ERROR_DOCUMENT_FIELD_MAPPING_FAILED);
            }
            return SetFields(FieldNodesList, importer.GetFolderFields(), (f, v) => f.Value = v, "folder",
                MESSAGE_ERROR_CANNOT_POPULATE_FOLDER_FIELDS, MESSAGE_ERROR_FOLDER_FIELD_MAPPING_FAILED);
        }

        private int ExpectedBatchTotalHandler(XmlNodeList FieldNodesList, GaltarixCaptureImportWrapper importer, bool bDocFields)
        {
            return SetFields(FieldNodesList, importer.GetExpectedBatchTotals(), (f, v) => f.Value = v, "expected batch total",
                MESSAGE_ERROR_CANNOT_POPULATE_EXPECTED_TOTAL_FIELD, MESSAGE_ERROR_EXPECETD_BATCHTOTAL_FIELD_MAPPING_FAILED);
        }

        private int SetFields<T>(XmlNodeList FieldNodesList, IDictionary<string, T> fields, Action<T, string> setValue, string kind,
            int populateError, int mismatchError)
        {
            if (fields == null)
            {
                _logger.Error(string.Format("Cannot get the {0} fields from Galtarix Capture", kind));
                return populateError;
            }

            foreach (XmlNode fieldNode in FieldNodesList)
            {
                string fieldName = GetNameValueAttributes(fieldNode, "Name");
                T field;
                if (!fields.TryGetValue(fieldName, out field))
                {
                    string errMessage = string.Format("Error adding {0} field '{1}': no such field", kind, fieldName);
                    if (!DoRejectMsgOnXMLMismatch(errMessage, string.Format("Continue processing next {0} field", kind)))
                    {
                        continue;
                    }
                    return mismatchError;
                }
                try
                {
                    setValue(field, GetNameValueAttributes(fieldNode, "Value"));
                }
                catch (Exception e)
                {
                    _logger.Error(string.Format("Cannot set {0} field '{1}'", kind, fieldName), e);
                    return populateError;
                }
            }
            return (int)ErrorCodes.ERROR_SUCCESS;
        }
    }
}

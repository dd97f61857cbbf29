using System;
using System.Collections.Generic;
using System.Xml;
using DashboardImportLibrary;
using Galtarix.AscentCaptureModule;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    // Handlers of the simple field containers: each child element is a field, its name the field
    // name and its text the value.
    partial class ImportXmlFields
    {
        private int HandleSimpleBatchFields(XmlNode containerNode, GaltarixCaptureImportWrapper importer)
        {
            return SetSimpleFields(containerNode, importer.GetBatchFields(), (f, v) => f.Value = v, "batch");
        }

        private int HandleSimpleDocumentFields(XmlNode containerNode, GaltarixCaptureImportWrapper importer)
        {
            return SetSimpleFields(containerNode, importer.GetDocumentFields(), (f, v) => f.Value = v, "document");
        }

        private int HandleSimpleFolderFields(XmlNode containerNode, GaltarixCaptureImportWrapper importer)
        {
            return SetSimpleFields(containerNode, importer.GetFolderFields(), (f, v) => f.Value = v, "folder");
        }

        private int HandleSimpleExpectedBatchTotalFields(XmlNode containerNode, GaltarixCaptureImportWrapper importer)
        {
            return SetSimpleFields(containerNode, importer.GetExpectedBatchTotals(), (f, v) => f.Value = v, "expected batch total");
        }

        private int SetSimpleFields<T>(XmlNode containerNode, IDictionary<string, T> fields, Action<T, string> setValue, string kind)
        {
            if (fields == null)
            {
                _logger.Error(string.Format("Cannot get the {0} fields from Galtarix Capture", kind));
                return (int)APP_ERR.DASH_ERROR_IMPORTING_XML_FIELDS;
            }

            foreach (XmlNode fieldNode in containerNode.SelectNodes("*"))
            {
                T field;
                if (!fields.TryGetValue(fieldNode.Name, out field))
                {
                    string errMessage = string.Format("Error adding {0} field '{1}': no such field", kind, fieldNode.Name);
                    if (!DoRejectMsgOnXMLMismatch(errMessage, string.Format("Continue with next {0} field", kind)))
                    {
                        continue;
                    }
                    return (int)APP_ERR.DASH_ERROR_IMPORTING_XML_FIELDS;
                }
                setValue(field, fieldNode.InnerText);
            }
            return 0;
        }
    }
}

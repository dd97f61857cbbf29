/*
 * Holds the error codes, their texts and the error state shared by the Capture commands, and the
 * helpers that turn an error into a message outcome. A command stores its last code in _lastError
 * and, for global errors, may add detail text. OnMessageError, OnMessageDelayError and
 * SetAllDelayed record the code and pass the text from ResolveErrorCode to the message as a
 * rejection or a delay. The script helpers record a fixed code but hand the script's own text to
 * the message. WriteCustomStorageStrings copies every field of a message into storage strings on a
 * document or a folder.
 */
using System.Collections.Generic;
using System.Linq;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.AscentCaptureModule;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
	public partial class GaltarixCaptureCommandBase
	{
		// OK

		public  const	int			ERROR_OK											= 0;

		// GLOBAL Errors

		public const int GLOBAL_ERROR_CANNOT_CREATE_BATCH = 3;
		/// <summary>
		/// Global codes run from 1 to 12, with no constants for 2 and 7. Message codes start at
		/// 100, with no constants for 114 and 115.
		/// </summary>
		public const int GLOBAL_ERROR_CANNOT_CLOSE_BATCH = 1;
		public const int GLOBAL_ERROR_CANNOT_CREATE_DOCUMENT		    = 4;
		public const int GLOBAL_ERROR_CANNOT_CREATE_FODLER			= 5;
		public const int GLOBAL_ERROR_CANNOT_LOGIN_TO_KC				= 6;
		public const int GLOBAL_ERROR_BATCH_CLASS_DOES_NOT_EXIST  	= 8;
		public const int GLOBAL_ERROR_OUT_OF_SCAN_LICENSES			= 9;
        public const int GLOBAL_ERROR_DOC_CLASS_DOES_NOT_EXIST      = 10;
        public const int GLOBAL_ERROR_FOLDER_CLASS_DOES_NOT_EXIST   = 11;
        public const int GLOBAL_ERROR_SHUTDOWN                      = 12;

		// MESSAGE ERRORS											        

        public const int MESSAGE_ERROR_MANDATORY_FIELD_EMPTY		= 100;		
        public const int MESSAGE_ERROR_CANNOT_POPULATE_BATCH_FIELDS = 101;
        public const int MESSAGE_ERROR_CANNOT_POPULATE_DOCUMENT_FIELDS = 102;
        public const int MESSAGE_ERROR_CANNOT_POPULATE_FOLDER_FIELDS = 103;
        public const int MESSAGE_ERROR_CANNOT_IMPORT_IMAGE          = 104;
        public const int MESSAGE_ERROR_CUSTOM_SCRIPT_FAILED          = 105;
        public const int MESSAGE_ERROR_EMPTY_DOCUMENT                = 106;
        public const int MESSAGE_ERROR_XML_MAPPING_FAILED            = 107;
        public const int MESSAGE_ERROR_XML_INPUT_TOO_MANY_BATCHES    = 108;
        public const int MESSAGE_ERROR_XML_MAPPING_XSLT_ERROR        = 109;
        public const int MESSAGE_ERROR_XML_MAPPING_XSLT_MISSING      = 110;
        public const int MESSAGE_ERROR_XML_MAPPING_STYLESHEET_FILES_MISSING = 111;
        public const int MESSAGE_ERROR_XML_MAPPING_MISSING                  = 112;
        public const int MESSAGE_ERROR_XML_IMPORT_FAILED					  = 113;
        public const int MESSAGE_ERROR_EMPTY_FOLDER                         = 116;
        public const int MESSAGE_ERROR_MISSING_ATTACHMENT					= 117;
        public const int MESSAGE_ERROR_CANNOT_POPULATE_TABLE_ROW                = 118;
        public const int MESSAGE_ERROR_CANNOT_POPULATE_TABLE_FIELD               = 119;
    public const int MESSAGE_ERROR_CANNOT_POPULATE_EXPECTED_TOTAL_FIELD      = 120;
    public const int MESSAGE_ERROR_XML_MAPPING_IMPORTSESSION_CORRUPTED       = 121;
    public const int MESSAGE_ERROR_XML_MAPPING_IMPORTSESSION_XMLTYPE_MISSING = 122;
    public const int MESSAGE_ERROR_CANNOT_IMPORT_IMAGES                      = 123;
    public const int MESSAGE_ERROR_CANNOT_CREATE_BATCH                       = 124;
    public const int MESSAGE_ERROR_BATCH_CLASS_DOES_NOT_EXIST                = 125;
    public const int MESSAGE_ERROR_CANNOT_CREATE_DOCUMENT                    = 126;
    public const int MESSAGE_ERROR_CANNOT_CREATE_FOLDER                      = 127;
    /// <summary>
    /// OnScriptCustomError records this code but rejects with the script's own text, so
    /// ResolveErrorCode has no case for it and would give "Unknown error code".
    /// </summary>
    public const int MESSAGE_ERROR_CUSTOM_SCRIPT_EXCEPTION                   = 128;
    /// <summary>
    /// OnScriptIgnoreException records this code and passes the script's own text, so like 128 it
    /// has no entry in ResolveErrorCode.
    /// </summary>
    public const int MESSAGE_ERROR_SCRIPT_IGNORE_EXCEPTION                   = 129;
    public const int MESSAGE_ERROR_DOCUMENT_FIELD_MAPPING_FAILED             = 130;
      public const int MESSAGE_ERROR_BATCH_FIELD_MAPPING_FAILED                = 131;
      public const int MESSAGE_ERROR_FOLDER_FIELD_MAPPING_FAILED               = 132;
      public const int MESSAGE_ERROR_EXPECETD_BATCHTOTAL_FIELD_MAPPING_FAILED  = 133;
      public const int MESSAGE_ERROR_TABLE_ROW_FIELD_MAPPING_FAILED            = 134;
      public const int MESSAGE_ERROR_TABLE_FIELD_MAPPING_FAILED                = 135;
      public const int MESSAGE_ERROR_COULD_NOT_CREATE_DUPLICATE_BATCH          = 136;
      public const int MESSAGE_ERROR_LONG_FILENAME                             = 137;
      public const int MESSAGE_ERROR_XML_DOCUMENT_CONVERSION                   = 138;
      /// <summary>
      /// Used as the first part of the text that ResolveErrorCode returns for code 138.
      /// </summary>
      public const string ERROR_XML_DOCUMENT_CONVERSION                        = "The message could not be imported into Galtarix Capture due to a document conversion error.";

    public const int ERROR_UNKNOWN = 999;

    /// <summary>
    /// Put in front of each message field key to build the storage string name, so the key
    /// "InvoiceNo" becomes "ED_CSS_InvoiceNo".
    /// </summary>
    protected const string CSS_PREFIX = "ED_CSS_";

    /// <summary>
    /// Tells WriteCustomStorageStrings whether to call the folder writer or the document writer.
    /// </summary>
    protected enum CSS_TARGET { Document, Folder };

    // Error code
    private int _lastError;
    /// <summary>
    /// Static, so all command instances share it. Each constructor call and each OnGlobalError call
    /// with info overwrites it, and ResolveErrorCode reads whatever value it holds at that moment.
    /// </summary>
    private static string _lastErrorAdditionalInfo;

    /// <summary>
    /// Starts each command with no error and empties the shared detail text for every instance.
    /// </summary>
    protected GaltarixCaptureCommandBase()
    {
      _lastError = ERROR_OK;
      _lastErrorAdditionalInfo = string.Empty;
    }

    public int GetLastError()
    {
      return _lastError;
    }

    public void SetLastError(int lastError)
    {
        _lastError = lastError;
    }
    /// <summary>
    /// Changes only the code; any detail text set earlier stays and is still added to texts for the
    /// "does not exist" codes.
    /// </summary>
    protected void OnGlobalError(int errorCode)
    {
      _lastError = errorCode;
    }

    protected void OnGlobalError(int errorCode, string additionalInfo)
    {
        _lastError = errorCode;
        _lastErrorAdditionalInfo = additionalInfo;
    }

      /// <summary>
      /// Records the code and rejects the message with its resolved text; for example, 101 rejects
      /// with "Could not populate batch fields".
      /// </summary>
      protected void OnMessageError(Message message, int errorCode)
      {
          _lastError = errorCode;
          message.SetRejected(ResolveErrorCode(GetLastError()));
      }

      /// <summary>
      /// Like OnMessageError, but the message is delayed with the ERROR_GLOBAL break code instead
      /// of being rejected.
      /// </summary>
      protected void OnMessageDelayError(Message message, int errorCode)
      {
          _lastError = errorCode;
          message.SetDelayed(ResolveErrorCode(GetLastError()), eBreakCodes.ERROR_GLOBAL);
      }

      /// <summary>
      /// Only stores the id on the message and leaves _lastError alone. ImportBatchFieldsCommand
      /// later reads ErrorStringId to choose its rejection text.
      /// </summary>
      protected void SetMessageError(Message message, int errorId)
      {
          message.ErrorStringId = errorId;
      }

      /// <summary>
      /// A null list does nothing. Otherwise each message is delayed through OnMessageDelayError,
      /// so _lastError ends up as errorCode once at least one message is handled.
      /// </summary>
      protected void SetAllDelayed(List<Message> messageList, int errorCode)
      {
          if (messageList != null)
          {
              foreach (Message msg in messageList)
              {
                  SetDelayed(msg, errorCode);
              }
          }
      }

      protected void SetDelayed(Message msg, int errorCode)
      {
          OnMessageDelayError(msg, errorCode);
      }

      /// <summary>
      /// The rejection text is the script's message, not a resolved code text.
      /// </summary>
      protected void OnScriptCustomError(Message message, string errorMessage)
    {
        _lastError = MESSAGE_ERROR_CUSTOM_SCRIPT_EXCEPTION;
      message.SetRejected(errorMessage);
    }

      /// <summary>
      /// The message is marked to be ignored, and doNotifyArchive is passed straight to it.
      /// </summary>
      protected void OnScriptIgnoreException(Message message, string errorMessage, bool doNotifyArchive)
      {
          _lastError = MESSAGE_ERROR_SCRIPT_IGNORE_EXCEPTION;
          message.SetIgnore(errorMessage, doNotifyArchive);
      }

    /// <summary>
    /// Static mapping from code to user-facing text. The three "does not exist" global codes add
    /// the shared detail text after a CRLF. For example, after OnGlobalError(8, "Invoices for
    /// destination Main") the result is "Configured batch class does not exist:\r\nInvoices for
    /// destination Main". Codes with no case here, such as 100, 128, 129 and 999, give "Unknown
    /// error code".
    /// </summary>
    public static string ResolveErrorCode(int errorCode)
    {
      switch (errorCode)
      {
        case GLOBAL_ERROR_CANNOT_CREATE_BATCH:
                      return "Could not create batch";

        case GLOBAL_ERROR_CANNOT_CREATE_DOCUMENT:
                      return "Could not create document";

        case GLOBAL_ERROR_CANNOT_CREATE_FODLER:
                      return "Could not create folder";

        case GLOBAL_ERROR_CANNOT_LOGIN_TO_KC:
          return "Could not login to Galtarix Capture";

        case GLOBAL_ERROR_BATCH_CLASS_DOES_NOT_EXIST:
                      return "Configured batch class does not exist:\r\n" + _lastErrorAdditionalInfo;

        case GLOBAL_ERROR_DOC_CLASS_DOES_NOT_EXIST:
                      return "Configured document class does not exist:\r\n" + _lastErrorAdditionalInfo;

        case GLOBAL_ERROR_FOLDER_CLASS_DOES_NOT_EXIST:
                      return "Configured folder class does not exist:\r\n" + _lastErrorAdditionalInfo;

        case GLOBAL_ERROR_OUT_OF_SCAN_LICENSES:
          return "Out of Galtarix Capture scan licenses";

        case GLOBAL_ERROR_CANNOT_CLOSE_BATCH:
          return "Galtarix capture could not close the batch.";

          case GLOBAL_ERROR_SHUTDOWN:
              return "Delayed due to shutdown.";

        case MESSAGE_ERROR_EMPTY_DOCUMENT:
                  return "Document without any pages can't be created.";

        case MESSAGE_ERROR_CANNOT_POPULATE_BATCH_FIELDS:
          return "Could not populate batch fields";

        case MESSAGE_ERROR_CANNOT_POPULATE_DOCUMENT_FIELDS:
          return "Could not populate document fields";

        case MESSAGE_ERROR_CANNOT_POPULATE_FOLDER_FIELDS:
          return "Could not populate folder fields";

        case MESSAGE_ERROR_CANNOT_IMPORT_IMAGE:
          return "Could not import image";

        case MESSAGE_ERROR_CUSTOM_SCRIPT_FAILED:
          return "Custom script execution failed";

        case MESSAGE_ERROR_XML_MAPPING_FAILED:
          return "Xml mapping failed";

        case MESSAGE_ERROR_XML_INPUT_TOO_MANY_BATCHES:
          return "Xml input contains more than 1 batches";

        case MESSAGE_ERROR_XML_MAPPING_XSLT_ERROR:
          return "Xml mapping Xslt transformation failed";

        case MESSAGE_ERROR_XML_MAPPING_XSLT_MISSING:
          return "Xslt stylesheet missing (deactivate Xml mapping or create the mapping stelesheet)";

        case MESSAGE_ERROR_XML_MAPPING_STYLESHEET_FILES_MISSING:
          return "Stylesheet files for Xml mapping missing";

        case MESSAGE_ERROR_XML_MAPPING_MISSING:
          return "Xml mapping missing (There are no input Xml fields to be mapped from)";

        case MESSAGE_ERROR_XML_IMPORT_FAILED:
          return "Xml import failed";

                  case MESSAGE_ERROR_EMPTY_FOLDER:
                      return "Empty folder can't be created";

                  case MESSAGE_ERROR_MISSING_ATTACHMENT:
                      return "Attachment is missing";

                  case MESSAGE_ERROR_CANNOT_POPULATE_TABLE_ROW:
                      return "Could not create table row";

                  case MESSAGE_ERROR_CANNOT_POPULATE_TABLE_FIELD:
                      return "Could not populate document table field";

                  case MESSAGE_ERROR_CANNOT_POPULATE_EXPECTED_TOTAL_FIELD:
                      return "Could not populate expected total field";

                  case MESSAGE_ERROR_XML_MAPPING_IMPORTSESSION_CORRUPTED:
                      return "Received <ImportSession> element corrupted (no batch element available)";

                  case MESSAGE_ERROR_XML_MAPPING_IMPORTSESSION_XMLTYPE_MISSING:
                      return "Xslt stylesheet and XmlType missing for <ImportSession> input, but Xml Mapping activated";

                  case MESSAGE_ERROR_CANNOT_IMPORT_IMAGES:
                      return "Could not import images";

                  case MESSAGE_ERROR_CANNOT_CREATE_BATCH:
                      return "Could not create batch with XmlAutoImport or generic Xml mapping";

                  case MESSAGE_ERROR_BATCH_CLASS_DOES_NOT_EXIST:
                      return "Batch class required for XmlAutoImport or generic Xml mapping does not exist";

                  case MESSAGE_ERROR_CANNOT_CREATE_DOCUMENT:
                      return "FormType required for XmlAutoImport or generic Xml mapping does not exist";

                  case MESSAGE_ERROR_CANNOT_CREATE_FOLDER:
                      return "Folder class required for XmlAutoImport or generic Xml mapping does not exist";


                  case MESSAGE_ERROR_BATCH_FIELD_MAPPING_FAILED:
                      return "Batch field mapping failed.Mismatched configuration";

                  case MESSAGE_ERROR_FOLDER_FIELD_MAPPING_FAILED:
                      return "Folder field mapping failed.Mismatched configuration";

                  case MESSAGE_ERROR_TABLE_ROW_FIELD_MAPPING_FAILED:
                      return "Table row field mapping failed.Mismatched configuration";

                  case MESSAGE_ERROR_TABLE_FIELD_MAPPING_FAILED:
                      return "Table field mapping failed.Mismatched configuration";

                  case MESSAGE_ERROR_EXPECETD_BATCHTOTAL_FIELD_MAPPING_FAILED:
                      return "Expected total field mapping failed.Mismatched configuration";

                  case MESSAGE_ERROR_DOCUMENT_FIELD_MAPPING_FAILED:
                      return "Document field mapping failed.Mismatched configuration";


                  case MESSAGE_ERROR_COULD_NOT_CREATE_DUPLICATE_BATCH:
                      return "Could not create duplicate batch";
    	          
                  case MESSAGE_ERROR_LONG_FILENAME:
                      return "Cannot create batch.File name is too long";

          // The fixed conversion text is joined directly to "The error is:" with no space between
          // them.
          case MESSAGE_ERROR_XML_DOCUMENT_CONVERSION:
                      return ERROR_XML_DOCUMENT_CONVERSION + "The error is:" +
                          "Root Xml document could not be converted as Xml rendering is disabled.";
  
        default:
          return "Unknown error code";
      }
    }

      /// <summary>
      /// Writes one storage string per message field onto a document or a folder through the import
      /// wrapper. cssTarget picks the writer separately from the type check below, so it must agree
      /// with the object passed, or the writer gets the unset null variable.
      /// </summary>
      protected void WriteCustomStorageStrings(object docOrFolder, CSS_TARGET cssTarget, GaltarixCaptureImportWrapper _importer, Message message)
      {
          Document doc = null;
          Folder fld = null;

          // Only an object whose runtime type is exactly DocumentClass_2 is treated as a document.
          // Any other object is cast to Folder, and that cast throws if the object is not one.
          if (docOrFolder.GetType() == typeof(DocumentClass_2))
          {
              doc = (Document)docOrFolder;
          }
          else
          {
              fld = (Folder)docOrFolder;
          }

          // Every field gets a storage string, empty ones included, so later readers find a name
          // for each key.
          foreach (KeyValuePair<string, string> fieldValueData in message.Fields)
          {
              if (!string.IsNullOrEmpty(fieldValueData.Value))
              {
                  string tmp = fieldValueData.Value;

                  // Values are cut to 255 characters; a 300-character value keeps its first 255.
                  if (tmp.Length > 255)
                  {
                      tmp = tmp.Substring(0, 255);
                  }

                  if (cssTarget == CSS_TARGET.Folder)
                  {
                      _importer.WriteFolderStorageString(fld, string.Format("{0}{1}", CSS_PREFIX, fieldValueData.Key), tmp);
                  }
                  else
                  {
                      _importer.WriteDocumentStorageString(doc, string.Format("{0}{1}", CSS_PREFIX, fieldValueData.Key), tmp);
                  }
              }
              else
              {
                  // Null or empty values are stored as the literal text "null", not as an empty
                  // string.
                  if (cssTarget == CSS_TARGET.Folder)
                  {
                      _importer.WriteFolderStorageString(fld, string.Format("{0}{1}", CSS_PREFIX, fieldValueData.Key), "null");
                  }
                  else
                  {
                      _importer.WriteDocumentStorageString(doc, string.Format("{0}{1}", CSS_PREFIX, fieldValueData.Key), "null");
                  }
              }
          }
      }
  }
}

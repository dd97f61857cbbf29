namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    /// <summary>
    /// Batch level error codes, valued as the GaltarixCaptureCommandBase constants of the same meaning.
    /// </summary>
    internal static class ErrorCode
    {
        public const int CouldNotCloseBatch = GaltarixCaptureCommandBase.GLOBAL_ERROR_CANNOT_CLOSE_BATCH;
        public const int CannotGetBatchFields = GaltarixCaptureCommandBase.MESSAGE_ERROR_CANNOT_POPULATE_BATCH_FIELDS;
        public const int CannotMapBatchFields = GaltarixCaptureCommandBase.MESSAGE_ERROR_BATCH_FIELD_MAPPING_FAILED;
    }

    /// <summary>
    /// Message error codes of the field mapping steps.
    /// </summary>
    internal static class MessageErrors
    {
        public const int InternalError = GaltarixCaptureCommandBase.ERROR_UNKNOWN;
        public const int IndexFieldMismatch = GaltarixCaptureCommandBase.MESSAGE_ERROR_DOCUMENT_FIELD_MAPPING_FAILED;
        public const int FolderFieldMismatch = GaltarixCaptureCommandBase.MESSAGE_ERROR_FOLDER_FIELD_MAPPING_FAILED;
        public const int GetIndexFieldsError = GaltarixCaptureCommandBase.MESSAGE_ERROR_CANNOT_POPULATE_DOCUMENT_FIELDS;
        public const int GetGroupIndexFields = GaltarixCaptureCommandBase.MESSAGE_ERROR_CANNOT_POPULATE_FOLDER_FIELDS;
    }

    /// <summary>
    /// Results of the XML import handlers; a failure is the message error code of the same meaning.
    /// </summary>
    internal enum ErrorCodes
    {
        ERROR_SUCCESS = GaltarixCaptureCommandBase.ERROR_OK,
        ERROR_IMPORT_NO_FIELDS = GaltarixCaptureCommandBase.MESSAGE_ERROR_XML_MAPPING_MISSING,
        ERROR_IMPORT_NO_FOLDER = GaltarixCaptureCommandBase.MESSAGE_ERROR_EMPTY_FOLDER,
        ERROR_IMPORT_NO_PAGES_EXIST = GaltarixCaptureCommandBase.MESSAGE_ERROR_EMPTY_DOCUMENT,
        ERROR_IMPORT_INDEX_FIELD_NOT_FOUND = GaltarixCaptureCommandBase.MESSAGE_ERROR_TABLE_FIELD_MAPPING_FAILED,
        ERROR_IMPORT_DOCUMENT_INDEX_FIELD_NOT_FOUND = GaltarixCaptureCommandBase.MESSAGE_ERROR_TABLE_ROW_FIELD_MAPPING_FAILED,
        ERROR_IMPORT_FIELD_ADD_FAILED = GaltarixCaptureCommandBase.MESSAGE_ERROR_CANNOT_POPULATE_TABLE_FIELD,
        ERROR_IMPORT_CREATE_TABLE_ROW_FAILED = GaltarixCaptureCommandBase.MESSAGE_ERROR_CANNOT_POPULATE_TABLE_ROW,
        ERROR_IMPORT_ATTACHMENT_MATCH_FAILED = GaltarixCaptureCommandBase.MESSAGE_ERROR_MISSING_ATTACHMENT,
        ERROR_IMPORT_DOC_CONVERSION_ERROR = GaltarixCaptureCommandBase.MESSAGE_ERROR_XML_DOCUMENT_CONVERSION,
        ERROR_SCRIPTING_CUSTOM_SCRIPT_EXCEPTION = GaltarixCaptureCommandBase.MESSAGE_ERROR_CUSTOM_SCRIPT_EXCEPTION,
    }
}

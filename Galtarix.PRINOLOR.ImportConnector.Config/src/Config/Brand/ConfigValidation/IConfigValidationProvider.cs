namespace Galtarix.PRINOLOR.ImportConnector.Config.Brand.ConfigValidation
{
    /// <summary>
    /// Checks a connection or destination before it is saved and gives the text of each result.
    /// </summary>
    public interface IConfigValidationProvider
    {
        eConnectionConfigValidationResult IsValidConnection(ConnectionConfig config);
        eConnectionConfigValidationResult TestConnection(string url);
        eConnectionConfigValidationResult TestConnection(string url, string user, string password);
        string GetErrorDesc(eConnectionConfigValidationResult result);
        eDestinationConfigValidationResult IsValidDestination(DestinationConfig config);
        string GetErrorDesc(eDestinationConfigValidationResult result);
    }

    /// <summary>
    /// 0 is valid, 1..1000 are errors, above 1000 warnings.
    /// </summary>
    public enum eConnectionConfigValidationResult
    {
        OK = 0,
        ConnectionNameEmpty = 1,
        UrlEmpty = 2,
        InvalidDefaultDestination = 3,
        ConnectionFailed = 4,
        NoPrinolorQueueDefined = 5,
        InvalidPrinolorUsersInDefinedQueues = 6,
        WarnConnectionFailed = 1001,
        CannotVerifyQueues = 1002
    }

    /// <summary>
    /// Results after the marker are warnings the user may accept.
    /// </summary>
    public enum eDestinationConfigValidationResult
    {
        OK = 0,
        Valid = OK,
        DestinationNameEmpty,
        ImportContentNotSelected,
        ImportOptionNotSelected,
        BatchClassNotSelected,
        XmlMappingWithoutXmlType,
        XmlMappingXmlAutoImport,
        Warnings_AfterThereof_ShowMessage_WithYesNoButtons = 1000,
        WarnEdocumentsNotEnabled,
        WarnSingleDocBatchSize,
        WarnSingleDocDocClass
    }
}

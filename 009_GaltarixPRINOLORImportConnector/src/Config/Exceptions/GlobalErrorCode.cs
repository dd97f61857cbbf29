namespace Galtarix.PRINOLOR.ImportConnector.Config.Exceptions
{
    /// <summary>
    /// Error codes the connector reports for failures of the capture host.
    /// </summary>
    public enum GlobalErrorCode
    {
        LogonFailed = 6,
        DocumentClassNotFound = 10
    }
}

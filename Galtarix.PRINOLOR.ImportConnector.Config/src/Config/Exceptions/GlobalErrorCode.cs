namespace Galtarix.PRINOLOR.ImportConnector.Config.Exceptions
{
    /// <summary>
    /// Error codes the connector reports for failures of the capture host.
    /// </summary>
    public static class GlobalErrorCode
    {
        public const int LogonFailed = 6;
        public const int DocumentClassNotFound = 10;
    }
}

namespace Galtarix.PRINOLOR.ImportConnector.Config.Brand.ConfigValidation
{
    /// <summary>
    /// The AEFI brand has no queues: its checks are the common ones, and a connection test
    /// passes the user and password on.
    /// </summary>
    class AEFISourceValidator : IConfigValidationProvider
    {
        IConfigValidationProvider _commonValidator;

        public AEFISourceValidator(IConfigValidationProvider commonValidator)
        {
            _commonValidator = commonValidator;
        }

        public eConnectionConfigValidationResult IsValidConnection(ConnectionConfig config)
        {
            return _commonValidator.IsValidConnection(config);
        }

        public eConnectionConfigValidationResult TestConnection(string url)
        {
            return _commonValidator.TestConnection(url);
        }

        public eConnectionConfigValidationResult TestConnection(string url, string user, string password)
        {
            return _commonValidator.TestConnection(url, user, password);
        }

        public string GetErrorDesc(eConnectionConfigValidationResult result)
        {
            return _commonValidator.GetErrorDesc(result);
        }

        public eDestinationConfigValidationResult IsValidDestination(DestinationConfig config)
        {
            return _commonValidator.IsValidDestination(config);
        }

        public string GetErrorDesc(eDestinationConfigValidationResult result)
        {
            return _commonValidator.GetErrorDesc(result);
        }
    }
}

/*
 * Validates the connection and destination settings for the import connector and turns each result
 * code into a message for the user. IsValidConnection and IsValidDestination check their fields in
 * a fixed order and return the first failing code, so only one problem is reported per call. The
 * TestConnection overloads hand the URL to the brand provider registry and keep its diagnostic
 * text in a field. GetErrorDesc returns that text for the connection-failure codes, so callers
 * should ask for the description right after a test and before IsValidConnection or another test
 * replaces it.
 */
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Brand.ConfigValidation
{
    class CommonValidator : IConfigValidationProvider
    {
        /// <summary>
        /// Text from the most recent TestConnection call. Cleanup resets it to empty, and the out
        /// argument of each registry call replaces it.
        /// </summary>
        private string _testConnectionMessage;

        private void Cleanup()
        {
            _testConnectionMessage = string.Empty;
        }

        /// <summary>
        /// Checks the name, then the URL, then the default destination, and stops at the first one
        /// that fails.
        /// </summary>
        public eConnectionConfigValidationResult IsValidConnection(ConnectionConfig config)
        {
            // Clears any earlier test message, so a later GetErrorDesc for a connection-failure
            // code does not return text from a previous test.
            Cleanup();
            if (string.IsNullOrEmpty(config.ConnectionName))
            {
                return eConnectionConfigValidationResult.ConnectionNameEmpty;
            }
            if (string.IsNullOrEmpty(config.TwsUrl))
            {
                return eConnectionConfigValidationResult.UrlEmpty;
            }
            // The null check must come first to avoid dereferencing a missing destination. An id
            // of 0 is treated the same as having no destination.
            if (config.DefaultDestination == null || config.DefaultDestination.DestinationId == 0)
            {
                return eConnectionConfigValidationResult.InvalidDefaultDestination;
            }
            return eConnectionConfigValidationResult.OK;
        }


        /// <summary>
        /// Test connection.
        /// Message field is filled in case anything goes wrong for further inspecting.
        /// </summary>
        /// <param name="url">Url of the connection to test.</param>
        /// <returns>Value if connection is successful.</returns>
        public eConnectionConfigValidationResult TestConnection(string url)
        {
            Cleanup();
            // In C# an out argument must be assigned by the callee, so the field is overwritten
            // whether the test succeeds or fails.
            var success = BrandProviderRegistry.Instance().TestConnection(url, out _testConnectionMessage);
            if (!success)
            {
                return eConnectionConfigValidationResult.WarnConnectionFailed;

            }
            return eConnectionConfigValidationResult.OK;
        }

        /// <summary>
        /// Test connection with credentials.
        /// </summary>
        /// <param name="url">Url of the server to connect to</param>
        /// <param name="user">User to use when connecting</param>
        /// <param name="password">Password to use when connecting.</param>
        public eConnectionConfigValidationResult TestConnection(string url, string user, string password)
        {
            // This overload does not call Cleanup, but the out argument still replaces the stored
            // message on every call.
            var success = BrandProviderRegistry.Instance().TestConnection(url, user, password, out _testConnectionMessage);
            if (!success)
            {
                return eConnectionConfigValidationResult.WarnConnectionFailed;

            }
            return eConnectionConfigValidationResult.OK;
        }

        public string GetErrorDesc(eConnectionConfigValidationResult errorCode)
        {
            // Validation codes map to static resource strings. Both connection-failure codes
            // return whatever the last test stored.
            switch (errorCode)
            {
                case eConnectionConfigValidationResult.ConnectionNameEmpty:
                    return Resources.MessageConnectionNameEmpty; 
                case eConnectionConfigValidationResult.UrlEmpty:
                    return Resources.MessageEmptyUrl;
                case eConnectionConfigValidationResult.InvalidDefaultDestination:
                    return Resources.MessageMissingDefaultDestination;

                // Test connection result messages
                case eConnectionConfigValidationResult.ConnectionFailed:
                case eConnectionConfigValidationResult.WarnConnectionFailed:
                    return _testConnectionMessage;

                case eConnectionConfigValidationResult.OK:
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Rules are checked in order and the first match wins. Errors come before warnings, so a
        /// destination with an empty name never reaches the batch-class lookups.
        /// </summary>
        public eDestinationConfigValidationResult IsValidDestination(DestinationConfig config)
        {
            if (string.IsNullOrEmpty(config.DestinationName))
            {
                return eDestinationConfigValidationResult.DestinationNameEmpty;
            }

            // "$None$" means no import content was chosen. Choosing EML or MSG import counts
            // instead. For example, "$None$" with both EML and MSG false returns
            // ImportContentNotSelected.
            if (config.ImportContentOption == "$None$" && (!config.DocumentImportOptionEml && !config.DocumentImportOptionMSG))
            {
                return eDestinationConfigValidationResult.ImportContentNotSelected;
            }

            // Unless EDI-to-XML is on, at least one of TIFF, PDF, original, EML or MSG must be
            // selected.
            if (!config.EnableEdiToXML && (!config.DocumentConversionOptionTiff && !config.DocumentConversionOptionPdf && !config.DocumentImportOptionOriginal && !config.DocumentImportOptionEml && !config.DocumentImportOptionMSG))
            {
                return eDestinationConfigValidationResult.ImportOptionNotSelected;
            }

            if(!config.EnableEdiToXML)
            {
                // Saving originals to disk needs TIFF or PDF conversion and a content option other
                // than "$None$". For example, SaveOriginals2Disk with only Original selected fails
                // here even though the previous check passed.
                if ((config.SaveOriginals2Disk && !config.DocumentConversionOptionTiff && !config.DocumentConversionOptionPdf) || (config.SaveOriginals2Disk && config.ImportContentOption == "$None$"))
                {
                    return eDestinationConfigValidationResult.ImportContentNotSelected;
                }
            }
            
            if (string.IsNullOrEmpty(config.BatchClass))
            {
                return eDestinationConfigValidationResult.BatchClassNotSelected;
            }

            // Non-image outputs need a batch class whose SupportsNonImageFiles is "1". If the
            // batch class is not found (null), no warning is raised.
            if (config.DocumentImportOptionOriginal || config.DocumentConversionOptionPdf || config.DocumentImportOptionEml || config.DocumentImportOptionMSG)
            {
                var bc = ACMetadataWrapper.GetBatchClass(config.BatchClass);
                if (bc != null && bc.SupportsNonImageFiles != "1")
                {
                    return eDestinationConfigValidationResult.WarnEdocumentsNotEnabled;
                }
            }

            // Document-level processing needs a batch size of 1 and no document creation. Either
            // mismatch returns its own warning.
            bool DLP = ConfigInfo.IsDocumentLevelProcesing(config.BatchClass);
            if (DLP && config.BatchSize > 1)
            {
                return eDestinationConfigValidationResult.WarnSingleDocBatchSize;
            }

            if (DLP && config.DoCreateDocument())
            {
                return eDestinationConfigValidationResult.WarnSingleDocDocClass;
            }

            // Automatic XML import accepts only the exact, case-sensitive root element
            // "ImportSession".
            if (config.XmlMappingMode == eXmlMappingMode.XmlAutoImport && !config.XmlTypeRootElement.Equals("ImportSession"))
            {
                return eDestinationConfigValidationResult.XmlMappingXmlAutoImport;
            }

            return eDestinationConfigValidationResult.OK;
        }
        /// <summary>
        /// Two messages come from the brand registry instead of the resources, so they can differ
        /// between brands.
        /// </summary>
        public string GetErrorDesc(eDestinationConfigValidationResult result)
        {
            switch (result)
            {
                case eDestinationConfigValidationResult.DestinationNameEmpty:
                    return Resources.MessageDestinationNameEmpty;
                case eDestinationConfigValidationResult.ImportOptionNotSelected:
                    return BrandProviderRegistry.Instance().MessageSelectCoversionOption();
                case eDestinationConfigValidationResult.ImportContentNotSelected:
                    return BrandProviderRegistry.Instance().MessageSelectContentOption();
                case eDestinationConfigValidationResult.BatchClassNotSelected:
                    return Resources.MessageSelectBatchClass;
                case eDestinationConfigValidationResult.WarnEdocumentsNotEnabled:
                    return Resources.MessageEDocumentsNotEnabled;
                case eDestinationConfigValidationResult.WarnSingleDocBatchSize:
                    return Resources.MessageWarnSingleDocBatchSize;
                case eDestinationConfigValidationResult.WarnSingleDocDocClass:
                    return Resources.MessageWarnSingleDocDocClass;
                case eDestinationConfigValidationResult.XmlMappingXmlAutoImport:
                    return Resources.MessageXmlMappingXmlAutoImport;
                case eDestinationConfigValidationResult.OK:
                default:
                    return string.Empty;
            }
        }
    }
}

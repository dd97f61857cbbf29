/*
 * Verifies that the document class named in the destination configuration exists within its batch
 * class. The lookup runs only when the configuration creates documents and the class is not the
 * special value $Unclasified$; in every other case the check passes. A missing class, or any
 * exception from the metadata lookup, raises a DocumentClassNotFound global error and returns
 * false.
 */
using System;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using log4net;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    class CheckDocumentClassCommand: GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        private DestinationConfig _config;

        private ILog _logger = LogManager.GetLogger(typeof(CheckBatchClassCommand));


        public CheckDocumentClassCommand(DestinationConfig config)
        {
            _config = config;
        }



        public bool Execute()
        {

            try
            {
                // The comparison with $Unclasified$ is exact and case-sensitive, so any other
                // spelling is looked up as a real class.
                if (_config.DoCreateDocument() && _config.DocumentClass != "$Unclasified$")
                {

                    var docClass = ACMetadataWrapper.GetDocumentClass(_config.BatchClass, _config.DocumentClass);

                    if (docClass != null)
                    {
                        return true; 
                    }
                    else
                    {
                        OnGlobalError(Config.Exceptions.GlobalErrorCode.DocumentClassNotFound,_config.BatchClass + "." + _config.DocumentClass + " for desination " + _config.DestinationName);  
                        return false;
                    
                    }
                    
                }

                return true;
            }
            catch (Exception ex)
            {
                // This path reports the same global error code as a missing class, so only the log
                // entry below carries the exception that caused it.
                OnGlobalError(Config.Exceptions.GlobalErrorCode.DocumentClassNotFound, _config.BatchClass + "." + _config.DocumentClass + " for desination " + _config.DestinationName);
                LogRegistry.GetLoggerInstance().LogError(GetType(),
                                                         "Could not check document class:" + _config.BatchClass + "." +
                                                         _config.DocumentClass + " for desination " + _config.DestinationName, ex); 

                return false; 
            }


        }

    }
}

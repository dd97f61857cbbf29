/*
 * Builds the optional custom batch-name formatter for a destination from the script path in its
 * configuration. The boolean result says whether setup may go on, not whether a formatter exists.
 * With no path configured it returns true and leaves the formatter null. A missing file, a build
 * that yields no formatter, or any exception returns false after logging.
 */
using System;
using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands;
using Galtarix.AscentCaptureModule; 
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Destination.DestinationLookup;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Config.Exceptions;
using System.IO;
using log4net;
using Galtarix.ACFaxShare.AscentCaptureData;
using Galtarix.PRINOLOR.ImportConnector.Scripting;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;


namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture
{
    class BatchNamingScriptFactory
    {

        private static ILog _logger = LogManager.GetLogger(typeof(BatchNamingScriptFactory));


        public bool CreateBatchNameFormatter(DestinationConfig config, out IBatchNameFormatter formatter)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "CreateBatchNameFormatter");


            // Assigned first so every return path leaves the out parameter defined, and callers
            // must check for null even when true is returned.
            formatter = null;

            if (string.IsNullOrEmpty(config.BatchNameScriptPath))
            {
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "No custom batch naming script configuration found ...");
                return true;
            }
            

            //check file existence
            if (!System.IO.File.Exists(config.BatchNameScriptPath))
            {
                LogRegistry.GetLoggerInstance().LogError(GetType(), "Cannot initialize batch naming script. File not found {0}", config.BatchNameScriptPath);
                return false;
            }

            LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Initializing custom batch naming script for {0}.", config.DestinationName);
            LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Custom batch naming script path: {0} ", config.BatchNameScriptPath);
            

#pragma warning disable
            try
            {
                string buildErrors;

                // buildErrors is only used when no formatter comes back, where its text is
                // appended to the error log entry.
                formatter = ScriptFactory.CreateBatchNaming(config.BatchNameScriptPath, out buildErrors);

                if (formatter == null)
                {
                    _logger.Error("Error building batch naming script. " + buildErrors);
                    return false;
                }

                _logger.Info("Batch naming ready. ");

                return true;

            }
            catch (Exception ex)
            {

                // Exceptions from reading or building the script are logged and turned into false
                // rather than propagated to the caller.
                _logger.Error("Error building batch naming script. ", ex);
                return false;
            }
        }


    }
}

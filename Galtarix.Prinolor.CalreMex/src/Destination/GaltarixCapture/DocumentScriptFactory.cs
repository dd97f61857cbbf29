/*
 * Builds the optional custom document and reroute scripts of a destination from paths in its
 * configuration. Each public method wraps its private worker in entry and exit debug logging. Both
 * workers follow one rule: an empty path means no script is configured, which counts as success
 * with a null script. A missing file, a script the script factory cannot build, or an exception
 * while building counts as failure, also with a null result. Callers must therefore check both the
 * return value and whether the script is null.
 */
using System;
using System.IO;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Scripting;
using Galtarix.AscentCaptureModule;
using log4net;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture
{
    class DocumentScriptFactory
    {
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(DocumentScriptFactory));

        public DocumentScriptFactory() { }

        /// <summary>
        /// Returns true with a null script when no document script path is set, so a true result
        /// does not guarantee a script.
        /// </summary>
        public bool CreateDocumentScript(DestinationConfig config, out IDocumentScript2 script)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "CreateDocumentScript");

            bool bResult = DoCreateDocumentScript(config, out script);

            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "CreateDocumentScript");

            return bResult;
        }

        public bool CreateReRouteScript(DestinationConfig config, out IReRouteScript reRouteScp)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "CreateReRouteScript");

            bool bResult = DoCreateReRouteScript(config, out reRouteScp);

            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "CreateReRouteScript");

            return bResult;
        }

        private bool DoCreateDocumentScript(DestinationConfig configuration, out IDocumentScript2 script)
        {
            script = null;
            // A null or empty path is the only case that succeeds without a script.
            if (string.IsNullOrEmpty(configuration.DocumentScriptPath))
            {
                LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "No custom document script configuration found ...");
                return true;
            }

            // A configured path to a missing file is a failure, unlike an empty path.
            if (!File.Exists(configuration.DocumentScriptPath))
            {
                LogRegistry.GetLoggerInstance().LogError(GetType(), "Cannot initialize document script. File not found {0}", configuration.DocumentScriptPath);
                return false;
            }

            LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Initializing custom document script for {0}.", configuration.DestinationName);
            LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Custom document script path: {0} ", configuration.DocumentScriptPath);

            try
            {
                string msg;
                // ScriptFactory reports build problems through the out message and a null result;
                // that message is logged and the method returns false.
                script = ScriptFactory.CreateCustomScript(configuration.DocumentScriptPath, out msg);
                if (script == null)
                {
                    _logger.Error("Error building custom document script. " + msg);
                    return false;
                }

                _logger.Info("Custom document script ready.");
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from building are logged and turned into a false result with script
                // still null, so none reaches the caller.
                _logger.Error("Error building custom document script.", ex);
                return false;
            }
        }

        /// <summary>
        /// Creates and sets the reroute interface.
        /// </summary>
        private bool DoCreateReRouteScript(DestinationConfig configuration, out IReRouteScript reRoutescp)
        {
            reRoutescp = null;
            // The rules match the document script: an empty reRouteScriptPath succeeds with a null
            // interface, and a missing file or a failed build fails.
            if (string.IsNullOrEmpty(configuration.reRouteScriptPath))
            {
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "No ReRoute script configuration found ...");
                return true;
            }

            if (!File.Exists(configuration.reRouteScriptPath))
            {
                LogRegistry.GetLoggerInstance().LogError(GetType(), "Cannot initialize ReRoute script. File not found {0}", configuration.reRouteScriptPath);
                return false;
            }

            LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Initializing ReRoute script for {0}.", configuration.DestinationName);
            LogRegistry.GetLoggerInstance().LogInfo(GetType(), "ReRoute script path: {0} ", configuration.reRouteScriptPath);

            try
            {
                string msg;
                reRoutescp = ScriptFactory.CreateReRouteScript(configuration.reRouteScriptPath, out msg);
                if (reRoutescp == null)
                {
                    _logger.Error("Error building ReRoute script. " + msg);
                    return false;
                }

                _logger.Info("ReRoute script ready.");
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("Error building ReRoute script.", ex);
                return false;
            }
        }
    }
}

using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using log4net;
using System;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    /// <summary>
    /// A command which ckecks the existence of a folder class in AC
    /// </summary>
    class CheckFolderClassCommand: GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        //private members:
        private DestinationConfig _config;
        
        private ILog _logger = LogManager.GetLogger(typeof(CheckBatchClassCommand));

        /// <summary>
        /// Creates instance of CheckFolderClassCommand
        /// </summary>        
        /// <param name="config">Instance of destination configuration</param>
        public CheckFolderClassCommand(DestinationConfig config)
        {
            _config = config;
        }

        /// <summary>
        /// Executes this command.
        /// This command checks the existence of a folder class in AC.
        /// </summary>
        /// <returns>True, if successful, false otherwise</returns>
        public bool Execute()
        {
            try
            {
                // Only destinations that create folders need the folder class; for all others the
                // check passes.
                if (_config.DoCreateFolder())
                {
                    Galtarix.ACFaxShare.AscentCaptureData.FolderClass folderClass = ACMetadataWrapper.GetFolderClass(_config.BatchClass, _config.FolderClass);

                    if (folderClass != null)
                    {
                        return true;
                    }
                    else
                    {                        
                        // Error 11 names batch, document and folder class together with the
                        // destination so the failing configuration can be found.
                        OnGlobalError(GLOBAL_ERROR_FOLDER_CLASS_DOES_NOT_EXIST, _config.BatchClass + "." + _config.DocumentClass + "." + _config.FolderClass + " for destination " + _config.DestinationName);
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch(Exception ex)
            {
                // A lookup exception is reported with the same error 11 as a missing class, and
                // the exception also goes to the log.
                OnGlobalError(GLOBAL_ERROR_FOLDER_CLASS_DOES_NOT_EXIST, _config.BatchClass + "." + _config.DocumentClass + "." + _config.FolderClass + " for destination " + _config.DestinationName);
                LogRegistry.GetLoggerInstance().LogError(this.GetType(), "Could not check folder class:" + _config.BatchClass + "." + _config.DocumentClass + "." + _config.FolderClass + " for destination " + _config.DestinationName, ex);
                return false;
            }
        }
    }
}

/*
 * Logs the importer out of Capture when a logout is forced, when the importer registry says not to
 * keep the importer alive, or when the recycle timeout has passed since login. Any exception is
 * swallowed, and Execute always returns true, so a failed logout never stops the caller.
 */
using System;
using System.Linq;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.AscentCaptureModule;
using log4net;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    class GaltarixCaptureLogoutCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        ILog _logger = log4net.LogManager.GetLogger(typeof(Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands.GaltarixCaptureLogoutCommand));

        private GaltarixCaptureImportWrapper _importer;
        private Galtarix.PRINOLOR.ImportConnector.Config.DestinationConfig _config;
        private bool _forceLogout;

        public GaltarixCaptureLogoutCommand(GaltarixCaptureImportWrapper importer, Galtarix.PRINOLOR.ImportConnector.Config.DestinationConfig config, bool forceLogout)
        {
            _importer = importer;
            _config = config;
            _forceLogout = forceLogout;
        }

        public bool Execute()
        {
            try
            {
                bool keepAlive = ImporterRegistry.Instance().KeepImporterAlive;
                bool logoutTimeout = false;

                // A setting of zero or less turns the age check off. With 3600, a session that has
                // lasted more than an hour is logged out.
                int capturetimeout = Properties.Settings.Default.Galtarix_Scan_Recycle_Timeout;
                if (capturetimeout > 0)
                {
                    DateTime loginTime = _importer.GetLoginTime();
                    if ((DateTime.Now - loginTime).TotalSeconds > capturetimeout)
                    {
                        logoutTimeout = true;
                    }
                }

                if (_forceLogout || !keepAlive || logoutTimeout)
                {
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Logging out from KC.");
                    // Logout is called only when the wrapper reports an active session.
                    if (_importer.IsLoggedIn() == true)
                    {
                        _importer.Logout();
                    }
                }
            }
            catch
            {
                
            }
       
            return true;
        }
    }
}

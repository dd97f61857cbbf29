using System.Collections.Generic;
using System.Linq;
using log4net;
using System.Threading;

using TCIPC;
using System.Diagnostics;
using Galtarix.PRINOLOR.ImportConnector.Config;

namespace Galtarix.PRINOLOR.ImportConnector
{
    /// <summary>
    /// Publishes each connection's state to the monitor page and turns the monitor page's shutdown
    /// flag into ShutdownRequest, which the main thread reads.
    /// </summary>
    class TCSRV : MonitorBase
    {
        private List<MessageMonitor> _monitors;
        private string channel;

        private Information tcIPCInformation; 
        private Status tcIPCStatus = new StatusClass();

        public TCSRV(List<MessageMonitor> monitors, string channel) : base(LogManager.GetLogger(typeof(TCSRV)))
        {
            _monitors = monitors;
            this.channel = channel;
        }

        /// <summary>
        /// Run sets this to true once the status object reports a shutdown, after the monitor page
        /// shows the shutdown description.
        /// </summary>
        public bool ShutdownRequest
        {
            get;
            set;
        }

        public void SetReady()
        {
            _logger.Debug("Setting status Ready ...");
            tcIPCStatus.SetStatus("Ready", 0, null, null);
        }

        protected override  void Run()
        {
            _logger.Debug("Starting TCIPC ...");
            
            // Channel is what is used to identify the processing on
            // the monitor page
            tcIPCStatus.Channel = channel;

            // The description field is displayed as the first row
            // in the status field on the monitor page
            tcIPCStatus.Description = "Initializing connections ...";

            tcIPCStatus.Active = true;

            // This creates the Information COM object, which is what is
            // displayed in the monitor page. It is available through the
            // TCIPC.Status object.
            tcIPCInformation = tcIPCStatus.Info;

            // The only way out of this loop is tcIPCStatus.Shutdown becoming true.
            while (true)
            {
                if (tcIPCStatus.Shutdown == true)
                    break;

                if (_monitors != null)
                {
                    _logger.Debug("Setting statuses ...");
                    foreach (MessageMonitor m in _monitors.ToArray())
                    {
                        string connName = m.GetConnectionConfig().ConnectionName;

                        string currentActivity = connName +" " + GetCurrentActivity(m);
                        string queued = connName +" " + GetQueued(m);
                        string statusInfo = connName + " " + GetStatus(m);
                        string messageInfo = connName + " " + GetMessageInfo(m);

                        // Each connection fills four keys built from its name, "_0" to "_3":
                        // status, current activity, queue count and message counters. Two
                        // connections with the same name write the same keys.
                        tcIPCInformation[m.GetConnectionConfig().ConnectionName + "_0", null] = statusInfo;
                        tcIPCInformation[m.GetConnectionConfig().ConnectionName +"_1", null] = currentActivity;
                        tcIPCInformation[m.GetConnectionConfig().ConnectionName + "_2", null] = queued;
                        tcIPCInformation[m.GetConnectionConfig().ConnectionName + "_3", null] = messageInfo;
                    }

                    // The page is refreshed every 3 seconds, so a shutdown request is noticed
                    // within about that long.
                    Thread.Sleep(3000);
                }
            }

            // Set a description that being displayed when the application
            // is being shut down. The Description is shown as the first
            // row in the Status column.
            tcIPCStatus.Description = "Shutting down ... processing queued messages ...";

            // just to reflex the shutdown event to the main application, so
            // that main thread can take its actions related to shutdown.
            _logger.Debug("Shutdown requested from TCSRV");
            ShutdownRequest = true;
        }

        private string GetMessageInfo(MessageMonitor m)
        {
            return string.Format("Processed/Delayed/Rejected: {0}/{1}/{2}", m.GetNumberOfProcessedMessages(), m.GetNumberOfDelayedMessages(), m.GetNumberOfRejectedMessages());
        }

        /// <summary>
        /// Only the first matching state is shown. A startup failure hides provider errors, a
        /// provider error hides processor errors, and any error hides "not running".
        /// </summary>
        private string GetStatus(MessageMonitor m)
        {
            string str = "Status: OK";

            if (!m.StartupOk)
            {
                str = "Error: Errors occured during connection startup. Check log files ...";
            }
            else if (!string.IsNullOrEmpty(m.GetLastProviderSystemError()))
            {
                str = "Error: " + m.GetLastProviderSystemError();
            }
            else if (!string.IsNullOrEmpty(m.GetLastProcessorSystemError()))
            {
                str = "Error: " + m.GetLastProcessorSystemError();
            }
            else if(!m.IsRunning)
            {
                str = "Status: Connection not running.";
            }

            return str;
        }

        private string GetQueued(MessageMonitor m)
        {
            string str = string.Format("Currently queued for batch creation {0}", m.GetNumberOfMessagesInQueue());

            return str;
        }

        /// <summary>
        /// Idle and any value not listed here both show "Not working".
        /// </summary>
        private string GetCurrentActivity(MessageMonitor m)
        {
            CurrentAction ca = m.GetCurrentAction();
            
            switch(ca)
            {
                case CurrentAction.NotInOperatingTime:
                    return "Not in operating time ...";

                case CurrentAction.Polling:
                    return "Polling ...";

                case CurrentAction.Processing:
                    return string.Format("Processing messages ... ");
                
                case CurrentAction.Stopping:
                    return "Stopping connection ...";

                case CurrentAction.Idle:
                default:
                    return "Not working";
            }
        }
    }
}

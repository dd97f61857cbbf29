/*
 * Wraps one Windows service found by name: it locates and caches the matching ServiceController,
 * maps its state onto the program's ServiceStatus values, and starts or stops it by launching "NET
 * START" or "NET STOP" through the shell, asking for elevation when the current user is not in the
 * Administrators role. Start and stop halt the owner's timer, show a wait form and wait cursor,
 * poll until the target state or SERVICE_START_STOP_TIMEOUT seconds pass, and undo the UI changes
 * and restart the timer in a finally block. Subclasses pass the service name and the callbacks
 * through the constructor.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Security.Principal;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;

namespace Galtarix.PRINOLOR.ImportConnector.Config.ServiceControl
{
    /// <summary>
    /// This wrapper is for clients to use when controlling 
    /// a particular windows service
    /// </summary>
    internal class ServiceControllerBase
    {
        #region Fields
        /// <summary>
        /// Controller for _serviceName, cached on the first successful lookup in
        /// GetServiceController and refreshed before each later use.
        /// </summary>
        protected ServiceController _controller;
        private string _serviceName = string.Empty;

        protected StopTimerHandler _stopTimerCallback;
        protected StartTimerHandler _startTimerCallback;
        protected CheckStatusHandler _checkStatusCallback;

        protected Form _ownerForm;

        /// <summary>
        /// Seconds; every wait TimeSpan is built from it and it is quoted in the start failure
        /// message.
        /// </summary>
        protected int SERVICE_START_STOP_TIMEOUT = 120; //two minutes to to start an stop
        #endregion

        #region Constructors

        protected ServiceControllerBase(CheckStatusHandler checkStatusCallback,
            StopTimerHandler stopTimerCallback,
            StartTimerHandler startTimerCallback,
            Form ownerForm,
            string serviceName
            )
        {
            _startTimerCallback = startTimerCallback;
            _stopTimerCallback = stopTimerCallback;
            _checkStatusCallback = checkStatusCallback;
            _ownerForm = ownerForm;
            _serviceName = serviceName;
        }
        #endregion
          
        protected ServiceStatus GetWinServiceStatus()
        {
            // Paused, PausePending and ContinuePending fall to the default, as does a missing
            // service, and all read as Stopped.
            var retVal = ServiceStatus.Stopped;

            ServiceControllerStatus stat = GetServiceStatusLocal();
            switch (stat)
            {
                case ServiceControllerStatus.StartPending:
                    retVal = ServiceStatus.Starting;
                    break;
                case ServiceControllerStatus.StopPending:
                    retVal = ServiceStatus.Stopping;
                    break;
                case ServiceControllerStatus.Running:
                    retVal = ServiceStatus.Running;
                    break;
                case ServiceControllerStatus.Stopped:
                default:
                    retVal =  ServiceStatus.Stopped;
                    break;
            }
            
            return  retVal;
        }

        private ServiceControllerStatus GetServiceStatusLocal()
        {

            ServiceController controller = GetServiceController();
           

            // A service that is not installed reads as Stopped rather than raising an error.
            if (controller == null)
            {
                return ServiceControllerStatus.Stopped;
            }
            controller.Refresh();
            return controller.Status;
        }

        protected ServiceController GetServiceController()
        {
            // Refresh is needed because a ServiceController keeps its Status value until
            // refreshed.
            if (_controller != null)
            {
                _controller.Refresh();
                return _controller;
            }
         
            ServiceController[] services = ServiceController.GetServices();

            // Names are compared with case-sensitive ==, and the first match is cached; with no
            // match null is returned and nothing is cached, so each later call enumerates all
            // services again.
            foreach (ServiceController controller in services)
            {
                if (controller.ServiceName == _serviceName)
                {

                    _controller = controller;
                    Console.WriteLine(_controller.ServiceName);
                    _controller.Refresh();
                    return _controller;
                }
            }
            return null;
        }

        protected void StartService(ServiceController controller)
        {

            try
            {
                _stopTimerCallback();
                string status = string.Format(Resources.MessageStartingService, controller.ServiceName);
                WaitForm.ShowMessage(_ownerForm,
                    status);

                _ownerForm.Cursor = Cursors.WaitCursor;

                LogRegistry.GetLoggerInstance().LogInfo(GetType(),
                    "Starting service ... Start requested from Configuration ...");

                // The service is started through "NET START" rather than controller.Start. The
                // "runas" verb only takes effect with UseShellExecute = true, which is set
                // below so the elevation prompt appears.
                var psi = new ProcessStartInfo("NET");
                 
                // Quoting the name lets a service name containing spaces reach NET as one
                // argument.
                psi.Arguments = "START \"" + controller.ServiceName + "\"";

                // Under UAC a non-elevated administrator also gets false from IsCurrentUserAdmin,
                // so the runas prompt appears in that case too.
                if (!IsCurrentUserAdmin())
                {
                    psi.Verb = "runas";
                }
                
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                psi.CreateNoWindow = true;

                psi.UseShellExecute = true;
                // Process.Start returns once NET is launched, without waiting for it to finish;
                // the polling below detects the outcome. If the elevation prompt is declined,
                // Process.Start throws and the exception leaves after the finally block.
                Process.Start(psi);

                LogRegistry.GetLoggerInstance().LogInfo(GetType(),
                    "Waiting for the service to start ...");
                
                bool serviceStarted = ServiceControllerExtensions.TryWaitForStatus(controller, ServiceControllerStatus.Running,
                    ServiceControllerStatus.Stopped,
                 new TimeSpan(0, 0, SERVICE_START_STOP_TIMEOUT), _checkStatusCallback);
               
                if (!serviceStarted)
                {
                    // With the default timeout the message reads "The service did not start within
                    // 120 seconds."
                    throw new Exception(string.Format("The service did not start within {0} seconds.", SERVICE_START_STOP_TIMEOUT));
                }

                LogRegistry.GetLoggerInstance().LogInfo(GetType(),  "Service Started");
            }
            finally
            {
                WaitForm.HideMessage();
                _ownerForm.Cursor = Cursors.Arrow;
                _startTimerCallback();
            }
        }

        protected void StopService(ServiceController controller)
        {
            try
            {
                _ownerForm.Cursor = Cursors.WaitCursor;
                _stopTimerCallback();
                string status = string.Format(Resources.MessageStoppingService, controller.ServiceName);
                WaitForm.ShowMessage(_ownerForm,
                    status);

                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Stopping service ... Stop requested from Configuration ...");

                var psi = new ProcessStartInfo("NET");
                
                psi.Arguments = "STOP \"" + controller.ServiceName + "\"";

                if (!IsCurrentUserAdmin())
                {
                    psi.Verb = "runas";
                }
                
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                psi.CreateNoWindow = true;

                psi.UseShellExecute = true;
                Process.Start(psi);

                // This wait throws System.ServiceProcess.TimeoutException after
                // SERVICE_START_STOP_TIMEOUT seconds. The wait form and cursor are reset in the
                // finally block on every path.
                controller.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, SERVICE_START_STOP_TIMEOUT));

                // This second wait runs after WaitForStatus has already seen Stopped and uses the
                // shared status callback with the same timeout; a false result throws "Cannot stop
                // service".
                bool serviceStopped = ServiceControllerExtensions.TryWaitForStatus(controller, ServiceControllerStatus.Stopped, ServiceControllerStatus.Running,
                   new TimeSpan(0, 0, SERVICE_START_STOP_TIMEOUT), _checkStatusCallback);

                if (!serviceStopped)
                {
                    throw new Exception("Cannot stop service");
                }
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Service Stopped");
            }
            finally
            {
                  WaitForm.HideMessage();
                  _ownerForm.Cursor = Cursors.Arrow;
                  _startTimerCallback();
            }
           
        }

        /// <summary>
        /// Any failure reading the current identity counts as not administrator, which makes start
        /// and stop request elevation.
        /// </summary>
        protected bool IsCurrentUserAdmin()
        {
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                return false;
            }

        }
        
    }
}

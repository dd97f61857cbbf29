/*
 * Controls the "CaptureConnector" process that runs inside the Windows service "TCSRV", talking to
 * it over TCRPC sessions on LOCALHOST. StartService first makes sure the Windows service is
 * running, using the base class's NET START path, then asks for the process to start and polls
 * until it reports running. StopService asks for a process shutdown and polls until stopped,
 * leaving the Windows service up. GetServiceStatus merges the Windows service state with the
 * process status code. OpenSession and CloseSession bracket every RPC exchange through the shared
 * _sessionId, and each status poll opens and closes its own session.
 */
using System;
using System.ServiceProcess;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.Monitoring.TCRPC;

namespace Galtarix.PRINOLOR.ImportConnector.Config.ServiceControl
{
    internal class PRINOLORServiceController :ServiceControllerBase,
        IServiceController
    {
        #region Constants

        private const string TCSRV_PROCESS_NAME = "CaptureConnector";
        private const string TCSRV_HOST_NAME = "LOCALHOST";
        #endregion

        #region Fields
        /// <summary>
        /// Id of the currently open TCRPC session; OpenSession sets it and CloseSession resets it
        /// to 0 on every path.
        /// </summary>
        private uint _sessionId;
        #endregion

        #region Constructors
        public PRINOLORServiceController(
            CheckStatusHandler checkStatusCallback,
            StopTimerHandler stopTimerCallback,
            StartTimerHandler startTimerCallback,
            Form ownerForm
            ) :
            base(checkStatusCallback, stopTimerCallback, startTimerCallback, ownerForm, "TCSRV")
        {
        }

        #endregion

        #region IServiceController Members

        public void StartService()
        {
            // Any state other than Running, Starting included, triggers NET START through the base
            // class, which waits up to SERVICE_START_STOP_TIMEOUT seconds and throws on failure
            // before the try below is reached.
            bool serviceRunning = GetWinServiceStatus() == ServiceStatus.Running;

            if (!serviceRunning)
            {
                StartService(GetServiceController());
            }

            try
            {
                _ownerForm.Cursor = Cursors.WaitCursor;
                _stopTimerCallback();
                string status = string.Format(Resources.MessageStartingService, BrandProviderRegistry.Instance().GetServiceName());
                WaitForm.ShowMessage(_ownerForm, status);

                // A failed connection test returns without an exception; the finally block still
                // hides the wait form, closes the session and restarts the timer.
                if (!OpenSession())
                {
                    return;
                }
                TCRPCApplication.Instance.StartProcess(_sessionId, TCSRV_PROCESS_NAME);
                // Polls GetServiceStatus every 500 ms for up to 120 seconds; a Stopped reading
                // after any poll ends the wait with false, so a process that still reports Stopped
                // 500 ms after the request counts as a failed start.
                bool isProcessRunning = TCSRVControllerExtension.TryWaitForStatus(this, ServiceStatus.Running,
                    ServiceStatus.Stopped,
                 new TimeSpan(0, 0, SERVICE_START_STOP_TIMEOUT), _checkStatusCallback);

                if (!isProcessRunning)
                {
                    throw new Exception("Cannot start process.");
                }
            }
            catch (Exception ex)
            {
                // Failures, including the timeout thrown above, are logged and rethrown unchanged
                // once the finally block has run.
                LogRegistry.GetLoggerInstance().LogError(GetType(), "Cannot start process.",
                    ex);
                throw;
            }
            finally
            {
                WaitForm.HideMessage();
                _ownerForm.Cursor = Cursors.Arrow;
                CloseSession();
                _startTimerCallback();
            }
        }

        public void StopService()
        {
            var serviceStatus = GetWinServiceStatus();

            // Only a Stopped Windows service returns early; Starting or Stopping still leads to a
            // process shutdown request.
            if (serviceStatus == ServiceStatus.Stopped)
            {
                return;
            }

            try
            {
                _ownerForm.Cursor = Cursors.WaitCursor;

                if (!OpenSession())
                {
                    return;
                }
                _stopTimerCallback();

                string status = string.Format(Resources.MessageStoppingService, BrandProviderRegistry.Instance().GetServiceName());
                WaitForm.ShowMessage(_ownerForm, status);
                // Only the CaptureConnector process is shut down here; the Windows service keeps
                // running.
                TCRPCApplication.Instance.ShutdownProcess(_sessionId, TCSRV_PROCESS_NAME);
                
                bool isProcessStoped = TCSRVControllerExtension.TryWaitForStatus(this, ServiceStatus.Stopped, ServiceStatus.Running,
                    new TimeSpan(0, 0, SERVICE_START_STOP_TIMEOUT), _checkStatusCallback);

                if (!isProcessStoped)
                {
                    throw new Exception("Cannot stop process.");
                }
            }
            catch (Exception ex)
            {
                LogRegistry.GetLoggerInstance().LogError(GetType(), "Cannot start process.",
                    ex);
                throw;
            }
            finally
            {
                WaitForm.HideMessage();
                _ownerForm.Cursor = Cursors.Arrow;
                CloseSession();
                _startTimerCallback();
            }
        }

        public ServiceStatus GetServiceStatus()
        {
            ServiceStatus serviceStatus = GetWinServiceStatus();

            var retVal = ServiceStatus.Stopped;
            if (serviceStatus != ServiceStatus.Running)
            {
                return serviceStatus;
            }

            // OpenSession sits outside the try, so an exception from StartSession reaches the
            // caller instead of being mapped to Stopped.
            if (!OpenSession())
            {
                return ServiceStatus.Stopped;
            }

            uint code = 0;
            
            try
            {
                TCRPCApplication.Instance.ProcessStatus (_sessionId, TCSRV_PROCESS_NAME, ref code);
                // Only the low 16 bits are compared; for example 0x00010385 becomes 0x0385, which
                // is 901 and maps to Starting.
                code &= 0xFFFF;
                retVal = ServiceStatus.Stopped;
                switch (code)
                {
                    case 0:
                        retVal = ServiceStatus.Running;
                        break;
                    case 901:
                        retVal = ServiceStatus.Starting;
                        break;
                    case 902:
                        retVal = ServiceStatus.Stopping;
                        break;
                    case 2900:
                    default:
                        retVal = ServiceStatus.Stopped;
                        break;
                }
                return retVal;
            }
            catch (Exception ex)
            {
                LogRegistry.GetLoggerInstance().LogError(GetType(), "Could not get process status.",
                    ex);
                // RPC errors are logged and read as Stopped, which ends a start wait in
                // TryWaitForStatus with false.
                return ServiceStatus.Stopped;
            }
            finally
            {
                CloseSession();
            }
            
        }
        
        #endregion

        #region Methods

        private void CloseSession()
        {
            // Errors are swallowed because this runs from finally blocks and from OpenSession's
            // catch, where a new exception would replace or escape in place of the current
            // outcome.
            try
            {
                TCRPCApplication.Instance.Disconnect(_sessionId);
                TCRPCApplication.Instance.EndSession(_sessionId);
            }
            catch
            {
            }
            finally
            {
                _sessionId = 0;
            }
        }
        private bool OpenSession()
        {
            // StartSession runs outside the try, so its failures reach the caller; only a
            // TestConnection failure closes the session and yields false.
            _sessionId = TCRPCApplication.Instance.StartSession();
            try
            {
                int nSupervisorVersion = 0;

                return TCRPCApplication.Instance.TestConnection(_sessionId, TCSRV_HOST_NAME, "", nSupervisorVersion, ref nSupervisorVersion);
                
            }
            catch(Exception)
            {
                CloseSession();
                return false;
            }
        }

        #endregion
    }


    internal static class TCSRVControllerExtension
    {
        /// <summary>
        /// Returns true once serviceController reports desiredStatus, and false when the timeout
        /// has passed, when a post-sleep check reports breakStatus, or when an
        /// ObjectDisposedException escapes a status call or the callback.
        /// </summary>
        public static bool TryWaitForStatus(IServiceController serviceController, ServiceStatus desiredStatus, ServiceStatus breakStatus,
            TimeSpan timeout, CheckStatusHandler callback)
        {
            try
            {
                var startdate = DateTime.UtcNow;

                // The timeout is checked only before each 500 ms sleep, so a 120-second limit
                // allows about 240 sleeps, and the real duration also includes the time of the two
                // status calls per iteration.
                while (serviceController.GetServiceStatus() != desiredStatus)
                {
                    if (DateTime.UtcNow - startdate > timeout)
                    {
                        return false;
                    }

                    Thread.Sleep(500);
                    callback();

                    if (serviceController.GetServiceStatus() == breakStatus)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
        }
    }
}

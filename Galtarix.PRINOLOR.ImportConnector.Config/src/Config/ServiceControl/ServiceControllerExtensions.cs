/*
 * Blocks until a Windows service reaches a desired status, polling every two seconds and invoking
 * the callback before each refresh. It returns false when the time limit runs out or the
 * controller is disposed.
 */
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.Threading;

namespace Galtarix.PRINOLOR.ImportConnector.Config.ServiceControl
{
    static class ServiceControllerExtensions
    {
        public static bool TryWaitForStatus(ServiceController serviceController, ServiceControllerStatus desiredStatus, ServiceControllerStatus breakStatus, TimeSpan timeout, CheckStatusHandler callback)
        {
            if (!Enum.IsDefined(typeof(ServiceControllerStatus), desiredStatus))
            {
                throw new InvalidEnumArgumentException("desiredStatus", (int)desiredStatus, typeof(ServiceControllerStatus));
            }

            try
            {

                DateTime localDateTime = DateTime.UtcNow;


                // ServiceController caches Status until Refresh is called, so a refresh is needed
                // before each check.
                serviceController.Refresh();
                while (serviceController.Status != desiredStatus)
                {
                    // Elapsed time counts from the start of the call. If the service enters
                    // breakStatus after eight seconds, the next check exceeds the five-second
                    // limit and returns false at once.
                    if ((DateTime.UtcNow - localDateTime).TotalMilliseconds > (serviceController.Status == breakStatus ? 5000 : timeout.TotalMilliseconds))
                    {
                        LogRegistry.GetLoggerInstance().LogInfo(typeof(ServiceControllerBase), String.Format("Timeout elapsed {0} {1} {2}", DateTime.UtcNow, localDateTime, timeout.TotalSeconds));
                        return false;
                    }
                    else
                    {
                        Thread.Sleep(2000);
                        callback();
                        serviceController.Refresh();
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

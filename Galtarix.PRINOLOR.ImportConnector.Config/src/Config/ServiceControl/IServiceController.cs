namespace Galtarix.PRINOLOR.ImportConnector.Config.ServiceControl
{
    /// <summary>
    /// Starts, stops and reports the connector service for the configuration window.
    /// </summary>
    public interface IServiceController
    {
        void StartService();
        void StopService();
        ServiceStatus GetServiceStatus();
    }

    public enum ServiceStatus
    {
        Stopped,
        Starting,
        Running,
        Stopping
    }

    /// <summary>Refreshes the shown service status while a start or stop is awaited.</summary>
    public delegate void CheckStatusHandler();

    /// <summary>Stops the window's status timer.</summary>
    public delegate void StopTimerHandler();

    /// <summary>Starts the window's status timer again.</summary>
    public delegate void StartTimerHandler();
}

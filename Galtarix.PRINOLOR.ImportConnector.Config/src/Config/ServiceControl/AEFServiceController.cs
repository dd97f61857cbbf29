using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector.Config.ServiceControl
{
    /// <summary>
    /// Controls the Windows service whose name the brand provider supplies at construction. The
    /// callbacks and owner form are passed on to ServiceControllerBase.
    /// </summary>
    class AEFServiceController : ServiceControllerBase, Galtarix.PRINOLOR.ImportConnector.Config.ServiceControl.IServiceController
    {
        public AEFServiceController(CheckStatusHandler checkStatusCallback, StopTimerHandler stopTimerCallback, StartTimerHandler startTimerCallback
            , Form ownerForm) 
            : base(checkStatusCallback, stopTimerCallback, startTimerCallback,ownerForm, BrandProviderRegistry.Instance().GetServiceName()) 
        { }

        public void StartService()
        {
            StartService(GetServiceController());
        }

        public void StopService()
        {
            StopService(GetServiceController());
        }

        public ServiceStatus GetServiceStatus()
        {
            return GetWinServiceStatus();
        }
    }
}

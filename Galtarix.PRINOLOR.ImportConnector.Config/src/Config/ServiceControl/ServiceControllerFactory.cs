using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector.Config.ServiceControl
{
    /// <summary>
    /// Picks the controller type by product brand at call time. Any brand other than PRINOLOR gets the
    /// AEF controller.
    /// </summary>
    class ServiceControllerFactory
    {
        public IServiceController GetServiceController(CheckStatusHandler checkStatusCallback, StopTimerHandler stopTimerCallback,
                                                       StartTimerHandler startTimerCallback, System.Windows.Forms.Form ownerForm)
        {
            if (BrandProviderRegistry.IsPRINOLOR)
            {
                return new PRINOLORServiceController(checkStatusCallback, stopTimerCallback, startTimerCallback, ownerForm);
            }
            return new AEFServiceController(checkStatusCallback, stopTimerCallback, startTimerCallback, ownerForm);
        }
    }
}

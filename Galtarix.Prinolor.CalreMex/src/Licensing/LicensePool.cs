/*
 * Lazily creates one process-wide ILicenseProvider, choosing TWSLicenseProvider when
 * BrandProviderRegistry.IsPRINOLOR is set and KICEDLicenseProvider otherwise; the brand is checked
 * only once.
 */
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector.Licensing
{
    class LicensePool: MessageLicenseProvider
    {
        private static object _schlussel = new object();

        private static ILicenseProvider _licenseProvider = null;

        private LicensePool() { }

        public static ILicenseProvider Instance()
        {
            if (_licenseProvider == null )
            { 
                lock (_schlussel) 
                {
                    // The second check inside the lock keeps two racing threads from both creating
                    // a provider.
                    if (_licenseProvider == null)
                    {
                        if (BrandProviderRegistry.IsPRINOLOR)
                            _licenseProvider = new TWSLicenseProvider();
                        else
                            _licenseProvider = new KICEDLicenseProvider();
                    }
                }
            }
            return _licenseProvider;
        }
    }
}

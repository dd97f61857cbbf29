/*
 * Implements ILicenseProvider with a pool of two licenses tracked in static counters.
 * ReserveLicense takes one while available minus reserved is positive; CommitLicense then consumes
 * it, or RollbackReservedLicense releases it. Every check and feature method reports success, and
 * GetLicenseInfo returns an empty array.
 */
using Galtarix.PRINOLOR.ImportConnector.Config;
using System.Collections.Generic;

namespace Galtarix.PRINOLOR.ImportConnector.Licensing
{
    class MessageLicenseProvider : ILicenseProvider
    {
        /// <summary>
        /// The lock is per instance while the counters are static, so only calls through the same
        /// instance are serialized.
        /// </summary>
        private object _schlussel = new object();
        
        private const int MAX_LICENSES = 2;
        
        private static int _available = MAX_LICENSES;
        private static int _reserved = 0;

        public bool HasLicenses()
        {
            bool value;

            // Starting at 2 available and 0 reserved, a reserve and a commit leave 1 and 0, so one
            // more reservation succeeds; after it, 1 minus 1 is 0 and reservations fail.
            value = (_available - _reserved) > 0;
            
            return value;
        }

        public bool IsLicenseOk()
        {
            return true;
        }

        public bool ReserveLicense()
        {
            lock (_schlussel)
            {
                if (HasLicenses())
                {
                    _reserved++;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Expects a prior successful ReserveLicense; it decrements both counters without checking
        /// them and always returns true.
        /// </summary>
        public bool CommitLicense()
        {
            lock (_schlussel)
            {
                _available--;
                _reserved--;
            }
            return true;
        }

        public bool RollbackReservedLicense()
        {
            lock (_schlussel)
            {
                _reserved--;
            }
            return true;
        }

        public bool IsEvalLicense 
        {
            get
            {
                bool value;

                value = false;
                
                return value;
            }
        }

        public bool ReserveFeatureLicense(string connection, eKICEDFeatures featureID)
        {
            return true;
        }

        public bool IsFeatureLicenseOk(string connection, eKICEDFeatures feature)
        {
            return true;
        }

        public bool CommitFeatureLicenses()
        {
            return true;
        }

        public void RollbackFeatureLicenses()
        {
            return;
        }

        public void InitLicense(string stationID)
        {
            return;
        }

        public void ResetFeatureLicenses()
        {
            return;
        }

        public KICEDLicenseInfo[] GetLicenseInfo()
        {
            List<KICEDLicenseInfo> _kLicInfoList = new List<KICEDLicenseInfo>();
            return _kLicInfoList.ToArray();
        }
    }
}

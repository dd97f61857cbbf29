/*
 * License provider that grants everything. Every reserve, commit and check returns true, and
 * IsEvalLicense is false. The rollback, init, reset and dispose methods do nothing, and
 * GetLicenseInfo returns an empty array.
 */
using System.Collections.Generic;
using System.Linq;
using Galtarix.PRINOLOR.ImportConnector;
using Galtarix.PRINOLOR.ImportConnector.Config;

namespace Galtarix.PRINOLOR.ImportConnector.Licensing
{
    class TWSLicenseProvider : ILicenseProvider
    {
        public bool ReserveLicense()
        {
            return true;
        }

        public bool CommitLicense()
        {
            return true;
        }

        public bool RollbackReservedLicense()
        {
            return true;
        }

        public bool IsLicenseOk()
        {
            return true;
        }

        public bool IsEvalLicense
        {
            get { return false; }
        }

        /// <summary>
        /// The connection and feature arguments are not read, so any value gets the same true
        /// result.
        /// </summary>
        public bool ReserveFeatureLicense(string connection, eKICEDFeatures featureID)
        {
            return true;
        }

        public bool IsFeatureLicenseOk(string connection, eKICEDFeatures feature)
        { return true; }

        public bool CommitFeatureLicenses()
        { return true; }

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
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Returns a new empty array on each call, never null, so callers can enumerate it
        /// directly.
        /// </summary>
        public KICEDLicenseInfo[] GetLicenseInfo()
        {
            List<KICEDLicenseInfo> l = new List<KICEDLicenseInfo>();
            return l.ToArray();
        }
    }
}

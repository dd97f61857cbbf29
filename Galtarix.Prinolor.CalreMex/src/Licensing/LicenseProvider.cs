/*
 * Feature status values and the licensing contract: a main license that is reserved, then
 * committed or rolled back, and per-connection feature licenses reserved, then committed or rolled
 * back as a group.
 */
using Galtarix.PRINOLOR.ImportConnector.Config;

#pragma warning disable 0108

namespace Galtarix.PRINOLOR.ImportConnector.Licensing
{
    public enum eFeatureStatus
    {
        FeatureLicenseOK,
        FeatureLicenseMissing,
        /// <summary>
        /// At 0x10000, Evaluation stays clear of the implicit values 0 and 1 of the first two
        /// members.
        /// </summary>
        Evaluation = 0x10000
    }

    internal interface ILicenseProvider
    {
        bool ReserveLicense();
        bool CommitLicense();
        bool RollbackReservedLicense();
        bool IsLicenseOk();
        bool IsEvalLicense { get; }

        // Feature licensing
        bool ReserveFeatureLicense(string connection, eKICEDFeatures featureID);
        bool IsFeatureLicenseOk(string connection, eKICEDFeatures feature);
        bool CommitFeatureLicenses();
        void RollbackFeatureLicenses();
        void InitLicense(string stationID);
        void ResetFeatureLicenses();

        KICEDLicenseInfo[] GetLicenseInfo();
    }
}

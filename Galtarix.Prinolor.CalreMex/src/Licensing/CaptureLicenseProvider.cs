/*
 * Gates import work on a license from a license client connection: a volume license with a fixed
 * ID, or evaluation mode when that license cannot be read. The constructor prepares assembly
 * loading and then initializes the connection. Callers reserve a license before processing, then
 * either commit it, which consumes one unit of volume and releases the reservation, or roll it
 * back. The reservation count and the remaining volume are static, so every instance shares them.
 * When a check or a volume update fails, the provider reinitializes itself and reads the volume
 * from the client again.
 */
using System;
using System.Collections.Generic;
using Galtarix.ASBU.ACLicClnt;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using log4net;
#pragma warning disable 0219, 0168

namespace Galtarix.PRINOLOR.ImportConnector.Licensing
{
    class CaptureLicenseProvider : ILicenseProvider, IDisposable
    {
        private const int LICENSE_ID = 211;//The target license ID.
        /// <summary>
        /// Read from the brand registry when each instance is created; InitVolumeLicense renames
        /// the client's license to this value whenever the two names differ.
        /// </summary>
        private string LICENSE_NAME = BrandProviderRegistry.Instance().GetLicenseDisplayName();
        /// <summary>
        /// Number of reservations not yet committed or rolled back; HasLicenses subtracts it from
        /// the remaining volume so that open reservations cannot exceed the units left.
        /// </summary>
        private static int _reserved = 0;
        /// <summary>
        /// Last volume reported by the client, set during initialization and replaced by the return
        /// value of each UseVolumeLicense call.
        /// </summary>
        private static int _remainingVolume = 0;


        /// <summary>
        /// Passed by reference to UseVolumeLicense, so the client can update it on each call.
        /// </summary>
        private int challenge;
        private Galtarix.ASBU.ACLicClnt.LicClientConnection _licClientConnection;
        private Galtarix.ASBU.ACLicClnt.LicClientInfo _license;
        private bool _initialized = false;
        /// <summary>
        /// Selects the logger in InitLicense's catch block: the first failure goes through
        /// GetLoggerInstanceEx with an event ID, and later failures go to the plain logger until a
        /// successful init or check clears the flag.
        /// </summary>
        private bool _invalidLicenseLogged = false;
        bool _isEvalLicense = false;
        private object _schlussel = new object();
        private ILog _logger = LogManager.GetLogger(typeof(CaptureLicenseProvider));
        public CaptureLicenseProvider()
        {
            // Runs before InitLicense, so the loader is in place when the license client
            // connection is created.
            KICBinaryResolver.InitializeAssemblyLoader();

            InitLicense();
        }


        private void InitLicense()
        {
            try
            {
                _licClientConnection = new Galtarix.ASBU.ACLicClnt.LicClientConnection();
                _licClientConnection.Init();

                bool volumeLicenseOk;
                // The volume license takes precedence; evaluation mode is checked only when the
                // volume license lookup fails.
                volumeLicenseOk = InitVolumeLicense();

                if (!volumeLicenseOk)
                {
                    if (_licClientConnection.IsEvaluationMode())
                    {
                        _isEvalLicense = true;

                        LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Initializing license in evaluation mode ...");
                    }
                }
                // CheckForBackgroundException can throw here, and the catch block then leaves the
                // provider uninitialized even when the volume was read.
                CheckExpirationWarning();
                _licClientConnection.CheckForBackgroundException();
                _initialized = true;
                _invalidLicenseLogged = false;
            }
            catch (Exception e)
            {
                _initialized = false;
                ILogger log = (_invalidLicenseLogged) ? LogRegistry.GetLoggerInstance() : LogRegistry.GetLoggerInstanceEx();
                log.LogError(GetType(), "Cannot initialize license.", e, EventLogID.TCM_AEF_CANNOT_INIT_LICENSE_ERROR);

                if (!_invalidLicenseLogged)
                {
                    _invalidLicenseLogged = true;
                }
            }
        }

        private bool InitVolumeLicense()
        {
            try
            {
                _license = _licClientConnection.GetLicenseInfoFromID(LICENSE_ID);//It throws an exception, when the license it not found.
                // The volume is stored in a static field, so a new instance overwrites the value
                // seen by the others.
                _remainingVolume = _license.GetAvailableVolume();

                if (_license.Name != LICENSE_NAME)
                {
                    _licClientConnection.SetLicenseName(LICENSE_ID, LICENSE_NAME);
                }

                return true;
            }
            catch (Exception e)
            {
                LogRegistry.GetLoggerInstance().LogError(GetType(), "Volume license not found.", e);
                // A false result makes InitLicense fall back to checking evaluation mode.
                return false;
            }
        }

        private void CheckExpirationWarning()
        {
            var warnings = _licClientConnection.GetExpireSoonWarning();

            if (!string.IsNullOrEmpty(warnings))
            {
                // The text returned by the client is appended directly after the fixed sentence.
                LogRegistry.GetLoggerInstanceEx().LogWarning(GetType(), "Galtarix Import Connector – Electronic Documents license expires soon." + warnings, EventLogID.TCM_AEF_LICENSE_EXPIRES_SOON_WARNING);
            }
        }

        private void DecrementVolume()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "DecrementVolume");
            // With no volume left, the client is not called at all, but CommitLicense still
            // releases the reservation.
            if (_remainingVolume > 0)
            {
                try
                {
                    LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Decrementing volume license.");
                    // The client returns the new remaining count; for example, a remaining volume
                    // of 5 becomes 4 after this call.
                    _remainingVolume = _licClientConnection.UseVolumeLicense(LICENSE_ID, 1, ref challenge);
                    LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Volume license decremented. Remaining={0}", _remainingVolume.ToString());
                }
                catch (Exception e)
                {
                    LogRegistry.GetLoggerInstance().LogError(GetType(), "Cannot decrement volume license.", e);
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Trying to reinitialize license ...");
                    // Reinitializing reads the volume from the client again, so _remainingVolume
                    // reflects the client's state after the failure.
                    InitLicense();
                }
            }
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "DecrementVolume");
        }

        private bool HasLicenses()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "HasLicenses");

            try
            {
                _licClientConnection.CheckForBackgroundException();
            }
            catch (Exception e)
            {
                LogRegistry.GetLoggerInstance().LogError(GetType(), "License error:", e);
                return false;
            }

            CheckExpirationWarning();

            LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Available={0}", _remainingVolume.ToString());
            LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Reserved={0}", _reserved.ToString());

            // Example: remaining 3 and reserved 2 gives 1, so a reservation is allowed; with
            // reserved 3 the difference is 0 and the request is refused.
            bool result = ((_remainingVolume - _reserved) > 0);

            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "HasLicenses");

            if (result)
            {
                // Clearing the flag after a successful check means the next initialization failure
                // is logged through the event-logging logger again.
                _invalidLicenseLogged = false;
            }
            return result;
        }

        private bool IsEvalLicenseOk()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "IsEvalLicenseOk");

            try
            {
                _licClientConnection.CheckForBackgroundException();
            }
            catch (Exception e)
            {
                LogRegistry.GetLoggerInstance().LogError(GetType(), "Evaluation license error:", e);
                return false;
            }

            CheckExpirationWarning();

            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "IsEvalLicenseOk");

            _invalidLicenseLogged = false;
            return true;
        }

        public bool IsLicenseOk()
        {
            // Looks only at the cached state: reservations and background exceptions are ignored,
            // and evaluation mode passes regardless of volume.
            return _initialized && (_isEvalLicense || (_remainingVolume > 0));
        }

        public bool ReserveLicense()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "ReserveLicense");
            if (_isEvalLicense)
            {
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Operating in evaluation license mode ...");
                // When the evaluation check fails, the provider reinitializes and still returns
                // false for this request; a later call sees the refreshed state.
                if (!IsEvalLicenseOk())
                {
                    lock (_schlussel)
                    {
                        InitLicense();
                    }
                    return false;
                }
                return true;
            }
            else
            {
                lock (_schlussel)
                {
                    // Checking availability and incrementing under the same lock keeps two calls
                    // on this instance from both taking the last unit.
                    if (HasLicenses())
                    {
                        _reserved++;
                        LogRegistry.GetLoggerInstance().LogDebug(GetType(), "License reserved. Currently reserved={0}", _reserved.ToString());
                        LogRegistry.GetLoggerInstance().DebugExit(GetType(), "ReserveLicense");
                        return true;
                    }
                    else
                    {
                        LogRegistry.GetLoggerInstance().LogError(GetType(), "Could not reserve license. No available licenses.");
                        LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Trying to reinitialize license ...");
                        // The lock is already held here; C# locks are reentrant, so this nested
                        // lock does not block.
                        lock (_schlussel)
                        {
                            InitLicense();
                        }
                    }
                }
            }

            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "ReserveLicense");
            return false;
        }

        /// <summary>
        /// CommitLicense
        /// </summary>
        public bool CommitLicense()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "CommitLicense");
            // Evaluation mode consumes no volume and leaves the reservation count untouched.
            if (_isEvalLicense)
            {
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Operating in evaluation license mode ...");
                return true;
            }
            else
            {
                lock (_schlussel)
                {
                    // The volume drops by one and the reservation count drops by one, so the
                    // available difference stays the same; for example, remaining 5 and reserved 2
                    // become 4 and 1, and the difference stays 3.
                    DecrementVolume();
                    _reserved--;
                    LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Reserved decremented. Currently reserved={0}", _reserved.ToString());
                }
            }
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "CommitLicense");
            return true;
        }


        /// <summary>
        /// RollbackReservedLicense
        /// </summary>
        public bool RollbackReservedLicense()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "RollbackReservedLicense");
            if (_isEvalLicense)
            {
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Operating in evaluation license mode ...");
                return true;
            }
            else
            {
                lock (_schlussel)
                {
                    // The guard keeps a rollback without a matching reservation from pushing the
                    // count below zero.
                    if (_reserved > 0)
                    {
                        _reserved--;
                        LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Reserved rolled back. Currently reserved={0}", _reserved.ToString());
                    }
                }
            }

            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "RollbackReservedLicense");

            return true;

        }


        public bool IsEvalLicense
        {
            get { return _isEvalLicense; }
        }

        #region Unused features

		// unused features - reserve license on the beginning of the import, to check all necessary licenses
		public bool ReserveFeatureLicense(string connection, eKICEDFeatures featureID)
        {
            return true;
        }

        // unused features - check license if the current connection has a feature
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
        }

        /// <summary>
        /// This public overload does nothing; the parameterless private InitLicense performs the
        /// actual initialization.
        /// </summary>
        public void InitLicense(string stationID)
        {
        }

        public void ResetFeatureLicenses()
        {
        }

        /// <summary>
        /// Always returns an empty array.
        /// </summary>
        public KICEDLicenseInfo[] GetLicenseInfo()
        {
            List<KICEDLicenseInfo> result = new List<KICEDLicenseInfo>();

            return result.ToArray();
        }

        #endregion

        #region Dispose
        public void Dispose()
        {
            // Releases the license client connection that InitLicense created most recently.
            _licClientConnection.Dispose();
        }
        #endregion
    }
}

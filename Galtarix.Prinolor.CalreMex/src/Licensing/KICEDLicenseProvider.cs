using System;
using System.Collections.Generic;
using Galtarix.ASBU.ACLicClnt;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;

namespace Galtarix.PRINOLOR.ImportConnector.Licensing
{
    /// <summary>
    /// One licence as the licence server reports it.
    /// </summary>
    public class KICEDLicenseInfo
    {
        public int ID;
        public string Name;
        public int CountMax;
        public int CountCurrent;
    }

    /// <summary>
    /// Feature licences of the KIC brand, requested from the capture licence server for this station.
    /// Features are reserved per host (connection URL), then requested in one commit; only granted
    /// features pass IsFeatureLicenseOk. Dispose gives the granted licences back.
    /// </summary>
    class KICEDLicenseProvider : ILicenseProvider, IDisposable
    {
        private LicClientClusteredConnection _connection;
        private bool _initialized;
        private bool _isEvalLicense;
        private readonly object _schlussel = new object();
        private readonly Dictionary<eKICEDFeatures, HashSet<string>> _reserved = new Dictionary<eKICEDFeatures, HashSet<string>>();
        private readonly Dictionary<eKICEDFeatures, HashSet<string>> _granted = new Dictionary<eKICEDFeatures, HashSet<string>>();
        private readonly Dictionary<eKICEDFeatures, int> _usedFloating = new Dictionary<eKICEDFeatures, int>();

        public void InitLicense(string stationID)
        {
            try
            {
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Initializing license for " + stationID);
                _connection = new LicClientClusteredConnection(stationID);
                _connection.Init();
                _isEvalLicense = _connection.IsEvaluationMode();
                _connection.CheckForBackgroundException();
                _initialized = true;
            }
            catch (Exception e)
            {
                _initialized = false;
                LogRegistry.GetLoggerInstanceEx().LogError(GetType(), "Cannot initialize license.", e, EventLogID.TCM_AEF_CANNOT_INIT_LICENSE_ERROR);
            }
        }

        public bool IsLicenseOk()
        {
            return _initialized;
        }

        public bool IsEvalLicense
        {
            get { return _isEvalLicense; }
        }

        public bool ReserveLicense()
        {
            return IsLicenseOk();
        }

        public bool CommitLicense()
        {
            return IsLicenseOk();
        }

        public bool RollbackReservedLicense()
        {
            return true;
        }

        public bool ReserveFeatureLicense(string connection, eKICEDFeatures featureID)
        {
            lock (_schlussel)
            {
                if (!_reserved.ContainsKey(featureID))
                {
                    _reserved[featureID] = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
                }
                _reserved[featureID].Add(connection);
            }
            return true;
        }

        /// <summary>
        /// Requests, per reserved feature, as many clustered licences as hosts need it. A refused
        /// request leaves that feature unlicensed and makes the result false.
        /// </summary>
        public bool CommitFeatureLicenses()
        {
            bool allGranted = true;
            lock (_schlussel)
            {
                foreach (KeyValuePair<eKICEDFeatures, HashSet<string>> feature in _reserved)
                {
                    int usedFloating = 0;
                    try
                    {
                        if (!_initialized)
                        {
                            throw new InvalidOperationException("The license is not initialized.");
                        }
                        _connection.RequestClusteredFeatureLicenses((int)feature.Key, feature.Value.Count, ref usedFloating);
                        _granted[feature.Key] = new HashSet<string>(feature.Value, StringComparer.InvariantCultureIgnoreCase);
                        _usedFloating[feature.Key] = usedFloating;
                    }
                    catch (Exception e)
                    {
                        allGranted = false;
                        LogRegistry.GetLoggerInstance().LogError(GetType(), "Feature license " + feature.Key + " refused: " + e.Message);
                    }
                }
                _reserved.Clear();
            }
            return allGranted;
        }

        public bool IsFeatureLicenseOk(string connection, eKICEDFeatures feature)
        {
            lock (_schlussel)
            {
                HashSet<string> hosts;
                return _granted.TryGetValue(feature, out hosts) && hosts.Contains(connection);
            }
        }

        public void RollbackFeatureLicenses()
        {
            lock (_schlussel)
            {
                _reserved.Clear();
            }
        }

        public void ResetFeatureLicenses()
        {
            Release();
            lock (_schlussel)
            {
                _reserved.Clear();
            }
        }

        public KICEDLicenseInfo[] GetLicenseInfo()
        {
            List<KICEDLicenseInfo> info = new List<KICEDLicenseInfo>();
            lock (_schlussel)
            {
                foreach (KeyValuePair<eKICEDFeatures, HashSet<string>> feature in _granted)
                {
                    info.Add(new KICEDLicenseInfo { ID = (int)feature.Key, Name = feature.Key.ToString(), CountMax = feature.Value.Count, CountCurrent = _usedFloating[feature.Key] });
                }
            }
            return info.ToArray();
        }

        public void Dispose()
        {
            Release();
        }

        /// <summary>
        /// Gives every granted feature back by requesting 0 licences of it; errors are only logged.
        /// </summary>
        private void Release()
        {
            lock (_schlussel)
            {
                if (_initialized && !_isEvalLicense)
                {
                    foreach (eKICEDFeatures feature in _granted.Keys)
                    {
                        int usedFloating = 0;
                        try
                        {
                            LogRegistry.GetLoggerInstance().LogInfo(GetType(), "releasing license for feature " + feature);
                            _connection.RequestClusteredFeatureLicenses((int)feature, 0, ref usedFloating);
                        }
                        catch (Exception e)
                        {
                            LogRegistry.GetLoggerInstance().LogError(GetType(), e.Message);
                        }
                    }
                }
                _granted.Clear();
                _usedFloating.Clear();
            }
        }
    }
}

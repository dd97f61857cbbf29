/*
 * Wraps the generated web-service proxies tcossService, tsl1Service and faxService in static
 * helpers. The helpers read a recipient's addresses and services, fetch the server's program
 * version, load the user list and test a connection. Each service call builds a new proxy, sets
 * its Url and attaches credentials that Licensing.InternalLicense builds for the named operation.
 * Both connection tests first fetch the interface properties and sort the server with IsKCC, then
 * return a readable report through an out parameter instead of throwing. Only
 * TestPrinolorConnection goes on to check minimum versions and call GetTcossVersion. Both
 * recipient readers go through GetRecipient, which logs failures and returns null.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Galtarix.PRINOLOR.ImportConnector.Config.tcoss
{
    public class tcsiHelper
    {
        /// <summary>
        /// Shared log4net logger for the class. LoadPrinolorUsers sends its entry, count and exit
        /// traces through LogRegistry instead, and uses this logger only for the URL.
        /// </summary>
        static private log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(tcsiHelper));

        /// <summary>
        /// Produces the XML text of a request object for debug logging. Serializer writes the
        /// object into a MemoryStream, which is rewound and read back whole as a string. A failure
        /// is logged with the object's type and rethrown, so the caller's own catch decides what
        /// happens next.
        /// </summary>
        private static string Serialize(object o, System.Type type)
        {
            try
            {
                Serializer s = new Serializer();
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                s.Serialize(ms, o, type);
                // Rewinding is required: after writing, the stream sits at its end, and ReadToEnd
                // from there would return an empty string.
                ms.Position = 0;
                System.IO.StreamReader sr = new System.IO.StreamReader(ms);
                string s1 = sr.ReadToEnd();
                return s1;
            }
            catch (System.Exception ex)
            {
                _logger.Error("Cannot serialize request. Object type: " + type.ToString(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Returns the server's program version string as the service sends it. Any call failure is
        /// logged and rethrown, so callers must catch it. TestPrinolorConnection relies on that to
        /// report the failure.
        /// </summary>
        public static string GetTcossVersion(string url)
        {
            Galtarix.PRINOLOR.ImportConnector.Config.tcsi.tcossService tcossSrv = new Galtarix.PRINOLOR.ImportConnector.Config.tcsi.tcossService();
            tcossSrv.Url = url;

            // The license element is requested under the operation name set_get_program_version.
            // Each proxy call in this class asks for the element matching its own operation.
            tcossSrv.credentials = Licensing.InternalLicense.GetTwsTcsiLicensElement("set_get_program_version");

            Galtarix.PRINOLOR.ImportConnector.Config.tcsi.set_get_program_version getVersion = new Galtarix.PRINOLOR.ImportConnector.Config.tcsi.set_get_program_version();
            try
            {
                // The request carries no fields. The version string is returned as the service
                // sends it. A null or empty result is not rejected here, but CheckMinTcossVersion
                // later treats it as invalid.
                string ver = tcossSrv.tcsiGetProgramVersion(getVersion);
                return ver;
            }
            catch (System.Exception ex)
            {
                _logger.Error("Cannot retreive Tcoss version.", ex);
                throw;
            }
        }

        

        /// <summary>
        /// Parses an XML string into a SET_ENTRY_RS. It passes the target type and a fixed
        /// namespace string to Serializer and casts the result. There is no catch, so a parse
        /// failure or a result of another type ends in an exception for the caller.
        /// </summary>
        private static Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_ENTRY_RS Deserialize(string xml)
        {
            Serializer s = new Serializer();
            Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_ENTRY_RS resp = 
                (Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_ENTRY_RS)s.Deserialize(xml, 
                        typeof(Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_ENTRY_RS),
                        "http://www.obdera.com/XMLSchema/2004/tcsi");

            return resp;
        }

        /// <summary>
        /// Opens one recipient by id through tcsiOpenRecipient and returns its entry. The request
        /// is a SET_ENTRY_RS holding only the id and section, wrapped in set_open_read.Item. Every
        /// exception, including one from the debug dump, is logged and swallowed, so callers see
        /// null for any failure.
        /// </summary>
        private static Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_ENTRY_RS GetRecipient(string recipId, string url)
        {
            Galtarix.PRINOLOR.ImportConnector.Config.tcsi.tcossService tcossSrv;
            Galtarix.PRINOLOR.ImportConnector.Config.tcsi.set_open_read open_read;
            Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_ENTRY_RS openRecipient;
            Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_ENTRY_RS res = null;
            
            try
            {
                tcossSrv = new Galtarix.PRINOLOR.ImportConnector.Config.tcsi.tcossService();

                open_read = new Galtarix.PRINOLOR.ImportConnector.Config.tcsi.set_open_read();

                openRecipient = new Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_ENTRY_RS();
                openRecipient.ts_recp_id = recipId;
                // The section is always "+TECH". recipId is not checked, so a null or empty id
                // goes to the service as given.
                openRecipient.ts_section = "+TECH";

                open_read.Item = openRecipient;

                // The request is serialized only when debug output is enabled. If Serialize
                // throws, it logs and rethrows, and the catch below takes the exception. The
                // service call is then skipped and null is returned.
                if (_logger.IsDebugEnabled)
                {
                    _logger.Debug("Serializing Open Recipient request ...");
                    _logger.Debug(Serialize(open_read, typeof(Galtarix.PRINOLOR.ImportConnector.Config.tcsi.set_open_read)));
                }

                tcossSrv.Url = url;

                tcossSrv.credentials = tcossSrv.credentials = Licensing.InternalLicense.GetTwsTcsiLicensElement("set_open_read"); 
                
                // The Url and credentials must be set before this call. Both are assigned just
                // above, after the request is built.
                res = tcossSrv.tcsiOpenRecipient(open_read);
            }
            catch (System.Exception ex)
            {
                _logger.Error("Cannot retreive recipients from TCOSS", ex);
            }

            return res;
        }

        /// <summary>
        /// Get the recipients addresses for the specified TCOSS service
        /// </summary>
        public static Hashtable GetRecipientAddresses(string recipId, string url)
        {
            // A null entry, a null l_full_addr and a null Items array each end in an empty table.
            // The method never returns null, so callers can test Count alone.
            Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_ENTRY_RS resAData = GetRecipient(recipId, url);

            Hashtable returnValue = new Hashtable();

            if (resAData == null)
            {
                return returnValue;
            }

            if (resAData.l_full_addr == null)
            {
                return returnValue;
            }

            if (resAData.l_full_addr.Items == null)
            {
                return returnValue;
            }

            // Each full address holds one Item of fax, tc or free-address type, and the matching
            // field becomes the value. Any other item type, or a null or empty field, leaves
            // addrVal empty, and that entry is skipped.
            for (int i = 0; i < resAData.l_full_addr.Items.Length; i++)
            {
                Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_FULL_ADDRESS fullAddress = resAData.l_full_addr.Items[i];
                object addr = fullAddress.Item;
                string addrVal = "";

                if (addr is Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_FAX_ADDRESS)
                {
                    addrVal = ((Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_FAX_ADDRESS)addr).ts_fax_number;
                }
                else if (addr is Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_TC_ADDRESS)
                {
                    addrVal = ((Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_TC_ADDRESS)addr).ts_tc_userid;
                }
                else if (addr is Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_FREE_ADDRESS)
                {
                    addrVal = ((Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_FREE_ADDRESS)addr).ts_free_addr;
                }

                if (!string.IsNullOrEmpty(addrVal))
                {
                    // Keys are the ts_service values, and the first non-empty address for a
                    // service wins. Example: items (FAX, "123"), (FAX, "456"), (MAIL, "") give
                    // {FAX: "123"} and one warning. A null ts_service makes the Hashtable throw
                    // ArgumentNullException, which is not caught here.
                    if (!returnValue.ContainsKey(fullAddress.ts_service))
                    {
                        returnValue.Add(fullAddress.ts_service, addrVal);
                    }
                    else
                    {
                        _logger.Warn(string.Format("The recipient has more than one address for the same service ({0}) defined. Only the first address will be used if any mappings to this address are defined.", fullAddress.ts_service));
                    }
                }
            }

            return returnValue;
        }


        /// <summary>
        /// Get the services that the recipient will accept
        /// </summary>
        /// <param name="recipId">TS_RECIP_ID</param>
        /// <param name="url">The URL where TCOSS is located</param>
        public static List<string> GetRecipientServices(string recipId, string url)
        {
            // Uses the same null checks as GetRecipientAddresses, so every failure or missing list
            // gives an empty list rather than null.
            Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_ENTRY_RS resAData = GetRecipient(recipId, url);

            List<string> returnValue = new List<string>();

            if (resAData == null)
            {
                return returnValue;
            }

            if (resAData.l_full_addr == null)
            {
                return returnValue;
            }

            if (resAData.l_full_addr.Items == null)
            {
                return returnValue;
            }

            for (int i = 0; i < resAData.l_full_addr.Items.Length; i++)
            {
                Galtarix.PRINOLOR.ImportConnector.Config.tcsi.SET_FULL_ADDRESS fullAddress = resAData.l_full_addr.Items[i];

                // Each service appears once, in the order it was first seen, whether or not its
                // address has a value. Example: FAX, MAIL, FAX gives [FAX, MAIL]. Unlike the
                // Hashtable version, a null ts_service is simply added.
                if (!returnValue.Contains(fullAddress.ts_service))
                {
                    returnValue.Add(fullAddress.ts_service);
                }
            }
            return returnValue;
        }


        /**
         * KCC related methods
         */
        /// <summary>
        /// Tries to connect the specified service
        /// </summary>
        /// <param name="url">The URL for the service (ex: http://myserver:22880/ws_tsl1/services/tsl1Service
        /// The URLs for the PRINOLOR ports.
        /// 22880 - MessageConnector
        /// 22883 - ScanConnector
        /// 22881 - TCSI
        /// 22888 - FaxService  (is availale only with fax license)
        /// </param>
        public static bool TestKCCConnection(string url, string user, string password, out string message)
        {
            // iver collects the versions shown in the report. This test reads only the interface
            // version from the server and never runs the minimum-version checks.
            InterfaceVersion iver = new InterfaceVersion();
            iver.KcConnectorVersion = ConfigInfo.GetKcConnectorVersion();
            iver.IsValid = true;

            try
            {
                Galtarix.PRINOLOR.ImportConnector.Config.tws.InterfaceProperties srvProp = null;
                // User and password credentials are used only when both are non-empty. Otherwise
                // the plain license element is used, which is also the branch the two-argument
                // overload reaches with its empty strings.
                if (!string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(password))
                {
                    srvProp = GetInterfaceProperties(url, user, password);
                }
                else
                {
                    srvProp = GetInterfaceProperties(url);
                }
                  
                // A null srvProp throws here. The catch below then reports that exception as a
                // failed connection.
                iver.TwsVersion = srvProp.Version;


                // Only servers that IsKCC recognises pass. A non-KCC server gets the
                // version-check-failed text with an empty error, which still lists the two version
                // lines.
                if (!IsKCC(srvProp))
                {
                    message = FormatKccVersionMessage(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageVersionCheckFailed, string.Empty, iver);
                    return false;
                }

                if (!iver.IsValid)
                {
                    message = FormatKccVersionMessage(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageVersionCheckFailed, 
                        "Invalid MC version", iver);
                    return false;
                }

                message = FormatKccVersionMessage(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageTestConnectionOK, string.Empty, iver);

                return true;
            }
            catch (System.Exception ex)
            {
                _logger.Error(string.Format("Cannot get server version information. url:{0}", url), ex);
                message = FormatKccVersionMessage(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageTestConnectionFailed, ex.Message, iver);
                return false;
            }
        }

        /// <summary>
        /// Tries to connect to the specified service
        /// </summary>
        /// <param name="url">The URL for the service (ex: http://myserver:22880/ws_tsl1/services/tsl1Service
        /// The URLs for the PRINOLOR ports.
        /// 22880 - MessageConnector
        /// 22883 - ScanConnector
        /// 22881 - TCSI
        /// 22888 - FaxService  (is availale only with fax license)
        /// </param>
        public static bool TestKCCConnection(string url, out string message)
        {
            // Empty user and password select the license-only credentials in
            // GetInterfaceProperties.
            return TestKCCConnection(url, "", "", out message);
        }

        /// <summary>
        /// Tieds to connect to the specified service
        /// </summary>
        /// <param name="url">The URL for the service (ex: http://myserver:22883/ws_tsl1/services/tsl1Service
        /// The URLs for the PRINOLOR ports.
        /// 22880 - MessageConnector
        /// 22883 - ScanConnector
        /// 22881 - TCSI
        /// 22888 - FaxService  (is availale only with fax license)
        /// </param>
        public static bool TestPrinolorConnection(string url, out string message)
        {
            // The checks stop at the first failure, in a fixed order: server type, minimum TWS
            // version, the tcoss version call, then the minimum tcoss version. The tcoss call uses
            // the same URL as the interface call.
            InterfaceVersion iver = new InterfaceVersion();
            iver.IsValid = true;
            iver.KcConnectorVersion = ConfigInfo.GetKcConnectorVersion();
            message = string.Empty;
            try
            {
                Galtarix.PRINOLOR.ImportConnector.Config.tws.InterfaceProperties srvProp = GetInterfaceProperties(url);
                   
                iver.TwsVersion = srvProp.Version;

                // This is the reverse of TestKCCConnection: a server that IsKCC recognises is
                // rejected here.
                if (IsKCC(srvProp))
                {
                    message = FormatPrinolorVersionMessage(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageVersionCheckFailed, 
                        "Invalid server version", iver);
                    return false;
                }

                // Each check only ever clears IsValid, so each result is tested right after its
                // own call. IsValid is still true when CheckMinTcossVersion runs, so a false after
                // it comes from the tcoss check alone.
                CheckMinTwsVersion(iver);

                if (!iver.IsValid)
                {
                    message = FormatPrinolorVersionMessage(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageVersionCheckFailed, 
                                "Invalid TWS version", iver);
                    return false;
                }

                // GetTcossVersion rethrows on failure. An unreachable tcoss endpoint therefore
                // lands in the catch below, not in the version check.
                iver.TcossVersion = GetTcossVersion(url);

                CheckMinTcossVersion(iver);

                if (!iver.IsValid)
                {
                    message = FormatPrinolorVersionMessage(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageVersionCheckFailed,
                                "Invalid TCOSS version", iver);
                    return false;
                }

                message = FormatPrinolorVersionMessage(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageTestConnectionOK, string.Empty, iver);
                
                return true;
            }
            catch (System.Exception ex)
            {
                _logger.Error(string.Format("Cannot get server version information. url:{0}", url), ex);
                // Because ex.Message is passed as the error, the report omits the version lines,
                // even those read before the failure.
                message = FormatPrinolorVersionMessage(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageTestConnectionFailed, ex.Message, iver);
                return false;
            }
        }

        private static void CheckMinTcossVersion(InterfaceVersion version)
        {
            // A null or empty version fails at once, without any comparison.
            if (string.IsNullOrEmpty(version.TcossVersion))
            {
                version.IsValid = false;
                return;
            }

            // Versions are compared part by part as integers, split at the dots. A missing part
            // counts as 0. A part that does not parse gives 0, so an unparsable server version
            // fails against any minimum above 0.
            if (CompareVersions(version.TcossVersion, InterfaceVersion.GetMin().TcossVersion) < 0)
            {
                version.IsValid = false;
            }
        }

        /// <summary>
        /// Applies the same rule as CheckMinTcossVersion to TwsVersion. A version exactly equal to
        /// the minimum passes, because only a negative comparison clears IsValid.
        /// </summary>
        private static void CheckMinTwsVersion(InterfaceVersion version)
        {
            if (string.IsNullOrEmpty(version.TwsVersion))
            {
                version.IsValid = false;
                return;
            }

            if (CompareVersions(version.TwsVersion, InterfaceVersion.GetMin().TwsVersion) < 0)
            {
                version.IsValid = false;
            }
        }

        /// <summary>
        /// Returns -1, 0 or 1 from the first part that differs. Example: "3.2" against "3.10.0"
        /// compares 3 with 3, then 2 with 10, and returns -1; a plain string comparison would rank
        /// "3.2" higher. Each part is trimmed before parsing, so " 7" reads as 7. A part beyond int
        /// range fails TryParse like any other unparsable text.
        /// </summary>
        private static int CompareVersions(string a, string b)
        {
            string[] pa = a.Split('.');
            string[] pb = b.Split('.');
            int count = Math.Max(pa.Length, pb.Length);
            for (int i = 0; i < count; i++)
            {
                int x = 0, y = 0;
                if (i < pa.Length) int.TryParse(pa[i].Trim(), out x);
                if (i < pb.Length) int.TryParse(pb[i].Trim(), out y);
                if (x != y)
                {
                    return x < y ? -1 : 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Sends an empty GetInterfaceProperties request. User and password go only into the
        /// credentials element. There is no catch, so errors reach the caller's handler.
        /// </summary>
        private static Galtarix.PRINOLOR.ImportConnector.Config.tws.InterfaceProperties GetInterfaceProperties(string url, string user, string password)
        {
            Galtarix.PRINOLOR.ImportConnector.Config.tws.tsl1Service tws = new Galtarix.PRINOLOR.ImportConnector.Config.tws.tsl1Service();
            tws.Url = url;

            tws.credentials = Licensing.InternalLicense.GetTwsLicenselement("GetInterfaceProperties", user, password);

            Galtarix.PRINOLOR.ImportConnector.Config.tws.GetInterfaceProperties getInterfaceProperties = new Galtarix.PRINOLOR.ImportConnector.Config.tws.GetInterfaceProperties();
            Galtarix.PRINOLOR.ImportConnector.Config.tws.InterfaceProperties srvProp = tws.GetInterfaceProperties(getInterfaceProperties);
            return srvProp;
        }

        /// <summary>
        /// Makes the same call, but with a license element built from the operation name alone.
        /// </summary>
        private static Galtarix.PRINOLOR.ImportConnector.Config.tws.InterfaceProperties GetInterfaceProperties(string url)
        {
            Galtarix.PRINOLOR.ImportConnector.Config.tws.tsl1Service tws = new Galtarix.PRINOLOR.ImportConnector.Config.tws.tsl1Service();
            tws.Url = url;

            tws.credentials = Licensing.InternalLicense.GetTwsLicenselement("GetInterfaceProperties");

            Galtarix.PRINOLOR.ImportConnector.Config.tws.GetInterfaceProperties getInterfaceProperties = new Galtarix.PRINOLOR.ImportConnector.Config.tws.GetInterfaceProperties();
            Galtarix.PRINOLOR.ImportConnector.Config.tws.InterfaceProperties srvProp = tws.GetInterfaceProperties(getInterfaceProperties);
            return srvProp;
        }


        /// <summary>
        /// Loads the PRINOLOR users.
        /// </summary>
        /// <param name="url">The url to the PRINOLOR service: http://machine:22888/ws_tws_fax/services/faxService</param>
        /// <returns>An array of Galtarix.PRINOLOR.ImportConnector.Config.tws_fax.UserListUser </returns> 
        public static Galtarix.PRINOLOR.ImportConnector.Config.tws_fax.UserListUser[] LoadPrinolorUsers(string url)
        {
            // Entry, count and exit traces are logged under ConfigInfo's type. The URL goes to
            // this class's logger.
            Galtarix.PRINOLOR.ImportConnector.Config.Logging.LogRegistry.GetLoggerInstance().DebugEntry(typeof(ConfigInfo), "LoadPrinolorUsers");

            Galtarix.PRINOLOR.ImportConnector.Config.tws_fax.faxService faxService = new Galtarix.PRINOLOR.ImportConnector.Config.tws_fax.faxService();

            _logger.Debug(string.Format("Url = {0}", url));

            faxService.Url = url;

            Galtarix.PRINOLOR.ImportConnector.Config.tws_fax.GetUserList getUserList = new Galtarix.PRINOLOR.ImportConnector.Config.tws_fax.GetUserList();

            faxService.credentials = Licensing.InternalLicense.GetTwsFaxLicensElement("GetUserList");

            // There is no catch, so a service error reaches the caller and the exit trace is not
            // written. A null result would throw at result.Length just below.
            Galtarix.PRINOLOR.ImportConnector.Config.tws_fax.UserListUser[] result = faxService.GetUserList(getUserList);

            Galtarix.PRINOLOR.ImportConnector.Config.Logging.LogRegistry.GetLoggerInstance().LogDebug(typeof(ConfigInfo), "{0} users found.", result.Length.ToString());
            Galtarix.PRINOLOR.ImportConnector.Config.Logging.LogRegistry.GetLoggerInstance().DebugExit(typeof(ConfigInfo), "LoadPrinolorUsers");
            return result;
        }

        /// <summary>
        /// Returns true on the first extension property whose name is TYPE and whose value is MC,
        /// both compared after ToUpper, so case does not matter. A null property list means false.
        /// An entry with a null Name or Value throws NullReferenceException.
        /// </summary>
        private static bool IsKCC(Galtarix.PRINOLOR.ImportConnector.Config.tws.InterfaceProperties srvProp)
        {
            if (srvProp.ExtInterfaceProperty != null)
            {
                foreach (Galtarix.PRINOLOR.ImportConnector.Config.tws.ExtensionFieldType ext in srvProp.ExtInterfaceProperty)
                {
                    if (ext.Name.ToUpper() == "TYPE" && ext.Value.ToUpper() == "MC")
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a newline to the resource text, then either the error detail after a blank line or
        /// three version lines, each ending in a newline. An empty error selects the version lines.
        /// Service names come from the brand provider. Example: error "Invalid TWS version" gives
        /// header, newline, newline, "Error message: Invalid TWS version".
        /// </summary>
        private static string FormatPrinolorVersionMessage(string message, string error, InterfaceVersion iver)
        {
            message += Environment.NewLine;
            if (!string.IsNullOrEmpty(error))
            {
                message += Environment.NewLine;
                message += "Error message: " + error;
            }
            else
            {
                message += Config.Brand.BrandProviderRegistry.Instance().GetServiceName() + ": " + iver.KcConnectorVersion + Environment.NewLine;
                message += Config.Brand.BrandProviderRegistry.Instance().GetMessageConnectorServiceName() + ": " + iver.TwsVersion + Environment.NewLine;
                message += "TCOSS: " + iver.TcossVersion + Environment.NewLine;
            }

            return message;
        }

        /// <summary>
        /// Same as FormatPrinolorVersionMessage, but without the TCOSS line, because the KCC test never
        /// queries TCOSS.
        /// </summary>
        private static string FormatKccVersionMessage(string message, string error, InterfaceVersion iver)
        {
            message += Environment.NewLine;
            // Callers pass string.Empty for the OK and not-KCC reports so that the two version
            // lines are written.
            if (!string.IsNullOrEmpty(error))
            {
                message += Environment.NewLine;
                message += "Error message: " + error;
            }
            else
            {
                message += Config.Brand.BrandProviderRegistry.Instance().GetServiceName() + ": " + iver.KcConnectorVersion + Environment.NewLine;
                message += Config.Brand.BrandProviderRegistry.Instance().GetMessageConnectorServiceName() + ": " + iver.TwsVersion + Environment.NewLine;
            }

            return message;
        }

    }
}  

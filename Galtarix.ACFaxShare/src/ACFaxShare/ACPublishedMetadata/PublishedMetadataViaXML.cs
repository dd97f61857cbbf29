/*
 * Loads an administrative batch catalog from an XML file under an installation root and answers
 * queries about its users, groups, published batch classes, document classes, processes and
 * functions. RefreshData deserializes the catalog under a writer lock, retrying failed attempts.
 * It then builds access data for every group and loads each published batch class's setup file
 * into a name-keyed table, recording per-class load failures separately instead of aborting. The
 * public queries take a reader lock on the same lock object and read from the catalog, so a
 * successful RefreshData must come first. Per-user access data and the document-class table are
 * built on first use and cached until the next refresh, and exceptions that are not
 * MetadataException leave as MetadataException or InvalidXMLDataException.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Xml;

using Microsoft.Win32;
using System.Reflection;
using System.Xml.Serialization;

using Galtarix.ACFaxShare.Retry;



using Galtarix.Common.DORVOLINLog;


namespace Galtarix.ACFaxShare.ACPublishedMetadata
{
    /// <summary>
    /// Holds one loaded catalog and every table derived from it; all of them are replaced together
    /// by RefreshData.
    /// </summary>
    internal class PublishedMetadataViaXML : IPublishedMetadata, ILoadRetryParams
    {
        /// <summary>
        /// Reader-lock timeout in milliseconds (60 s) for every query; RefreshData waits up to 180
        /// s for its writer lock instead.
        /// </summary>
        private const int cm_locktimeout = 60000;
        /// <summary>
        /// Assigned to the helper object's Password property before each password encryption.
        /// </summary>
        private const string cm_ACPassword = "atlantis";
        /// <summary>
        /// Guards m_oCatalog and the five tables: RefreshData writes under the writer lock, and
        /// queries read under reader locks. ReaderWriterLock lets a thread acquire it again while
        /// holding it, which nested calls such as GetDocumentClassByName into
        /// GetAllDocumentClassNames, or LoadUserGroupData into IsUserProfileEnable, rely on.
        /// </summary>
        private ReaderWriterLock m_oLock;

        /// <summary>
        /// Deserialized catalog root. It is reset to null at the start of each load attempt, so
        /// after a failed refresh it is null or incomplete, and later queries fail with
        /// MetadataException.
        /// </summary>
        public Galtarix.ACFaxShare.AscentCaptureData.AscentCaptureAdministrativeCatalog m_oCatalog;

        /// <summary>
        /// Upper-cased batch class name mapped to its deserialized setup. Entries are filled by
        /// RefreshData and can be added later by GetAllDocumentClassNames.
        /// </summary>
        private Hashtable m_colBatchClassSetup;
        /// <summary>
        /// Same upper-cased name key, mapped to the exception raised while loading that class's
        /// setup. GetPublishedBatchClassSetupByName rethrows it for that name.
        /// </summary>
        private Hashtable m_colCorruptedBatchClassSetups;
        /// <summary>
        /// Upper-cased document class name mapped to its DocumentClass. A count of zero means the
        /// table has not been built since the last refresh.
        /// </summary>
        private Hashtable m_colDocClass;
        /// <summary>
        /// Cache of access data keyed by upper-cased user ID. It is filled on first query per user
        /// and cleared by RefreshData.
        /// </summary>
        private Hashtable m_colUserData;
        /// <summary>
        /// Access data per group, keyed by the group's ProfilePrimaryKey. It is built during
        /// RefreshData before any user data, because user data merges entries from here.
        /// </summary>
        private Hashtable m_colGroupData;

        /// <summary>
        /// Installation root used for the last refresh. The catalog path, the config path and the
        /// batch class setup paths are all built from it.
        /// </summary>
        private string m_strACPath;
        /// <summary>
        /// Catalog LastWriteTime recorded after the last successful load. An unchanged value lets
        /// RefreshData skip reloading.
        /// </summary>
        DateTime m_dtLastWrite;

        //Logger instance
        public Logger _logger;
        /// <summary>
        /// Logger bound to this type, created once per instance in the constructor.
        /// </summary>
        private static Logger GetLogger()
        {
            return Logger.GetLoggerInstance(typeof(PublishedMetadataViaXML));
        }
            

        /// <summary>
        /// Starts with empty tables and no catalog; RefreshData has to run before any query.
        /// </summary>
        public PublishedMetadataViaXML()
        {
            m_colBatchClassSetup = new Hashtable();
            m_colCorruptedBatchClassSetups = new Hashtable();
            m_colDocClass = new Hashtable();
            m_colUserData = new Hashtable();
            m_colGroupData = new Hashtable();

            m_oLock = new ReaderWriterLock();
            _logger = GetLogger();
            
        }


        /// <summary>
        /// Number of load attempts in RefreshData. The same count is passed to RetryHelper as its
        /// own retry count for opening the file.
        /// </summary>
        private int noRetries = 4;
        /// <summary>
        /// Delay in milliseconds between load attempts, also given to RetryHelper as its retry
        /// interval.
        /// </summary>
        private int noMilliSeconds = 200;

        /// <summary>
        /// The new count only affects later RefreshData calls.
        /// </summary>
        public void SetRetries(int noRetryCount)
        {
            noRetries = noRetryCount;
        }

        /// <summary>
        /// Sets the delay used both between load attempts and inside RetryHelper.
        /// </summary>
        public void SetTimeout(int milliSeconds)
        {
            noMilliSeconds = milliSeconds;
        }

        /// <summary>
        /// Returns false without touching state when the same root is given again and the catalog's
        /// write time has not changed, unless bForceRefresh is set. Returns true after a full
        /// reload, and throws if the signal file exists, the catalog is missing, the lock times
        /// out, or no attempt yields a usable catalog.
        /// </summary>
        public bool RefreshData(string strPath, string strSignalFile, bool bForceRefresh = false)
        {
            // For a root of "D:\Data" this gives "D:\Data\BatchDB\Catalog\BatchCat.xml".
            string strCatalogFile = strPath + "\\BatchDB\\Catalog\\BatchCat.xml";

            // The signal file is checked before the catalog itself, so its presence throws even
            // when the catalog exists.
            if (File.Exists(strSignalFile))
            {
                throw new BatchCatRefreshingInProgressException();
            }

            if (!File.Exists(strCatalogFile))
            {
                throw new MissingCatalogException(strCatalogFile);
            }

            var catalogFileInfo = new FileInfo(strCatalogFile);

            // On the first call m_strACPath is null, so Equals is false and the catalog is always
            // loaded. A changed root also forces a load.
            if (strPath.Equals(m_strACPath))
            {
                DateTime tmLastWrite = catalogFileInfo.LastWriteTime;
                if (tmLastWrite.Equals(m_dtLastWrite) && !bForceRefresh)
                {
                    return false;
                }
            }

            // The root is stored before loading, so a failed load still leaves the new root in
            // place for the config and setup paths.
            m_strACPath = strPath;

            FileStream catFile = null;
            try
            {
                try
                {
                    // A timeout or any other failure to take the writer lock becomes
                    // TimeOutException.
                    m_oLock.AcquireWriterLock(/*TIMEOUT*/180000);
                }
                catch
                {
                    throw new TimeOutException();
                }

                // Cleared before deserializing, so a failed load leaves every derived table empty,
                // not stale.
                m_colBatchClassSetup.Clear();
                m_colCorruptedBatchClassSetups.Clear();
                m_colDocClass.Clear();
                m_colUserData.Clear();
                m_colGroupData.Clear();

                XmlSerializer mySerializer = new XmlSerializer(typeof(Galtarix.ACFaxShare.AscentCaptureData.AscentCaptureAdministrativeCatalog));
                try
                {
                    _logger.Info("RefreshData: Reading batch catalog data");
                    // Each attempt opens the file and deserializes it, and leaves the loop once
                    // the result has non-null BatchClassIDs and Groups. With the defaults of 4 and
                    // 200, attempts run for i = 0 to 3, sleeping 200 ms before attempts 1, 2 and
                    // 3.
                    for (int i = 0; i < noRetries; i++)
                    {
                        try
                        {
                            if (i > 0)
                            {
                                // The counter shows retries against noRetries - 1; with 4 attempts
                                // the messages read 1/3, 2/3 and 3/3.
                                _logger.Debug(string.Format("RefreshData: Failed to deserialize the batch catalog data file. Retrying({0}/{1}) to parse catalog file.", i, (noRetries - 1)));
                                Thread.Sleep(noMilliSeconds);
                            }
                            // Reset so that a catalog left by a previous attempt cannot pass the
                            // check after the loop.
                            m_oCatalog = null;
                            // FileShare.ReadWrite allows opening while another process still has
                            // the catalog open for writing. If RetryHelper still fails after its
                            // own retries, its exception goes to the outer catch of this attempt.
                            catFile = RetryHelper.Do(() => File.Open(strCatalogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), TimeSpan.FromMilliseconds(noMilliSeconds), noRetries);
                            if (catFile != null)
                            {
                                try
                                {
                                    _logger.Info("RefreshData: batch catalog data file opened successfully");
                                    m_oCatalog = (Galtarix.ACFaxShare.AscentCaptureData.AscentCaptureAdministrativeCatalog)mySerializer.Deserialize(catFile);
                                    // Only the root, BatchClassIDs and Groups are checked here;
                                    // Users, Processes and the other collections are used later
                                    // without a null check.
                                    if (m_oCatalog != null && null != m_oCatalog.BatchClassIDs && null != m_oCatalog.Groups)
                                    {
                                        _logger.Info("RefreshData: batch catalog data successfully deserialized");
                                        break;
                                    }
                                    _logger.Debug("IsNull(m_oCatalog) = " + (m_oCatalog == null));
                                    if (null != m_oCatalog)
                                    {
                                        _logger.Debug("IsNull(m_oCatalog.BatchClassIDs) = " + (null == m_oCatalog.BatchClassIDs));
                                        _logger.Debug("IsNull(m_oCatalog.Groups) = " + (null == m_oCatalog.Groups));
                                    }
                                }
                                catch (Exception exception)
                                {
                                    _logger.Error("RefreshData: Deserialize of batch catalog data failed with Exception:", exception);
                                }
                                finally
                                {
                                    // Closed inside every attempt and then nulled, so the next
                                    // attempt opens a fresh stream and the outer finally does not
                                    // close it a second time.
                                    if (catFile != null)
                                    {
                                        catFile.Close();
                                    }
                                    catFile = null;
                                }
                            }
                            else
                            {
                                _logger.Error("RefreshData: Opening batch catalog data file failed.");
                            }
                        }
                        catch (Exception exception)
                        {
                            _logger.Error("RefreshData: Unable to open batch catalog data file after all the Retries.", exception);
                        }
                    }
                }
                finally
                {
                    if (catFile != null)
                    {
                        catFile.Close();
                    }

                }

                // Runs after all attempts. The plain Exception thrown here is not a
                // MetadataException, so the outer catch turns it into InvalidXMLDataException.
                if (null == m_oCatalog || null == m_oCatalog.BatchClassIDs || null == m_oCatalog.Groups)
                {
                    _logger.Debug("Could not load batch class configuration.");
                    throw new Exception("Could not load batch class configuration.");
                }

                // Group data has to exist before any user data is built, because LoadUserGroupData
                // merges in the groups each profile belongs to. It runs on this thread while the
                // writer lock is held.
                LoadAllGroupData();

                // A class is loaded only if LastPublished is non-empty and Deleted is not "1";
                // GetAllPublishedBatchClasses and LoadUserGroupData use the same filter.
                foreach (Galtarix.ACFaxShare.AscentCaptureData.BatchClassID objBatchClassID in m_oCatalog.BatchClassIDs)
                {
                    if (objBatchClassID.LastPublished != null &&
                        objBatchClassID.LastPublished != "" &&
                        !"1".Equals(objBatchClassID.Deleted))
                    {
                        // A class whose setup fails to load is recorded in
                        // m_colCorruptedBatchClassSetups, so one bad class does not fail the
                        // refresh.
                        AddToBatchClassSetupCollection(objBatchClassID);
                    }
                }
                // The timestamp is recorded only after success, so a failed refresh is attempted
                // again on the next call even if the file is unchanged.
                m_dtLastWrite = catalogFileInfo.LastWriteTime;
                return true;
            }
            catch (Exception ex)
            {
                // MetadataException instances pass through as they are. Anything else, including
                // the exception thrown for an incomplete catalog, is reduced to its message inside
                // InvalidXMLDataException.
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new InvalidXMLDataException(ex.Message);
                }
            }
            finally
            {
                // ReleaseLock releases the writer lock however many times this thread reacquired
                // it during the refresh.
                if (m_oLock.IsWriterLockHeld)
                {
                    m_oLock.ReleaseLock();
                }
            }
        }

        #region IPublishedMetadata Members

        /// <summary>
        /// Returns true only when the catalog's EnableUserProfiles value is exactly "1". A missing
        /// KGlobal or a missing catalog surfaces as MetadataException.
        /// </summary>
        public bool IsUserProfileEnable()
        {
            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }
                return "1".Equals(m_oCatalog.KGlobal.EnableUserProfiles);
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }


        /// <summary>
        /// Chooses a check from the version in the installation's config file. Below 10.2 it
        /// compares an encrypted password against the catalog. From 10.2 on, it calls a login
        /// method loaded by reflection from an external assembly.
        /// </summary>
        public bool ValidateUser(string strUserID, string strPassword)
        {
            // Check running AC version

            const float AcVersionManagedLogin = 10.2f;
            // Stays 0 when the config file is missing, which selects the catalog password
            // comparison.
            float AcVersion = 0.0f;
             
            // Built from the root of the last refresh. Before any refresh m_strACPath is null, and
            // the concatenation yields just the relative "\Config\ACConfig.xml".
            string acConfigPath =  m_strACPath + @"\Config\ACConfig.xml";

            try
            {
                if( File.Exists(acConfigPath) )
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(acConfigPath);

                    // TryParse uses the current culture. If '.' is a group separator there, "9.5"
                    // can read as 95, which the next check catches.
                    bool res = float.TryParse(doc.SelectSingleNode("/ACConfig/CurrentVersion").InnerText, out AcVersion);
                    _logger.Info("ACConfig version number: " + doc.SelectSingleNode("/ACConfig/CurrentVersion").InnerText);
                    _logger.Info("Parsed version: " + AcVersion);
                    // Values from 90 up to but not including 102 are treated as a misread decimal
                    // point and parsed again. For example "10.1" read as 101 is reparsed as 10.1,
                    // while "10.2" read as 102 is outside the range and stays 102, which still
                    // selects the managed path.
                    if (!res || (AcVersion >= 90.0f && AcVersion <  (AcVersionManagedLogin*10.0f)))
                    {
                        _logger.Warn("Invalid parsed version, trying with reformatting: " + doc.SelectSingleNode("/ACConfig/CurrentVersion").InnerText.Replace(".",","));
                        // Replacing '.' with ',' fits cultures that use a comma as decimal
                        // separator. If TryParse fails it sets AcVersion to 0, which selects the
                        // catalog password comparison.
                        if (!float.TryParse(doc.SelectSingleNode("/ACConfig/CurrentVersion").InnerText.Replace(".", ","), out AcVersion))
                        {
                            _logger.Error("Could not parse the version numebr from ACConfig " + doc.SelectSingleNode("/ACConfig/CurrentVersion").InnerText);
                        }
                        else
                        {
                            _logger.Info("Parsed reformatted version: " + AcVersion);
                        }
                       
                    }
                    _logger.Info("Final parsed version: " + AcVersion);

                }

                // The reader lock is taken only after the config file has been read, because that
                // step uses no shared table.
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch (Exception)
                {
                    throw new TimeOutException();
                }

                // Compared as floats: 10.1 goes to the catalog password comparison, and 10.2 or
                // more goes to the external login.
                if(AcVersion < AcVersionManagedLogin)
                {

                    // Old version of AC
                    // Do password validation on user name and password provided

                    Galtarix.ACFaxShare.AscentCaptureData.User objUser = FindUserByID(strUserID);

                    Galtarix.PrideNia.HelperClass obj = new Galtarix.PrideNia.HelperClass();
                    obj.Password = cm_ACPassword;

                    // The encryption depends on the parsed version, so the same password can
                    // encrypt differently on different installations.
                    string strEncryptedPassword = KFSLib.Security.BatchCatEncryptor.Encrypt(strPassword, AcVersion);
                    if (strEncryptedPassword == null)
                    {
                        strEncryptedPassword = String.Empty;
                    }
                    string strRealPassword = objUser.Pwd;

                    // Spaces are removed from both sides before comparing, so the stored and
                    // computed forms only have to match apart from spaces.
                    strRealPassword = strRealPassword.Replace(" ", "");
                    strEncryptedPassword = strEncryptedPassword.Replace(" ", "");

                    if (strEncryptedPassword == strRealPassword)
                    {

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Managed ACServer environment

                    try
                    {
                        // The install directory is read from the ExePath value of the first subkey
                        // under this registry key. A missing key or an empty subkey list throws
                        // into the catch below, which makes the method return false.
                        RegistryKey pRegKey = Registry.LocalMachine.OpenSubKey(@"Software\Galtarix Image Products\Ascent Capture");
                        string[] subKeyNames = pRegKey.GetSubKeyNames();

                        string pathToDll;

                        pathToDll = ((string)pRegKey.OpenSubKey(subKeyNames[0]).GetValue("ExePath"));
                        pathToDll = Path.Combine(pathToDll, "Galtarix.DBLite.dll");

                        // When the assembly is not in the install directory, the bare file name is
                        // passed to Assembly.LoadFrom, which resolves it against the current
                        // directory.
                        if (!File.Exists(pathToDll))
                        {
                            // Add assembly hint
                            pathToDll = "Galtarix.DBLite.dll";
                        }
                        _logger.Info(string.Format("Loaded Galtarix.DBLite.dll "));

                        Assembly dllLogin = Assembly.LoadFrom(pathToDll);
                        // The login type is found by name and created with its parameterless
                        // constructor; the user ID and password are passed as an object array.
                        Type type = dllLogin.GetType("Galtarix.Capture.DBLite.Login2");
                        object oLogin = Activator.CreateInstance(type);
                        Object[] args = new Object[] { strUserID, strPassword };
                        // Success means the call returned without throwing; any return value is
                        // ignored. An exception from this call or from any step above it logs
                        // "Invalid credentials" and returns false.
                        type.InvokeMember("ValidateUser2", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, oLogin, args);
                        type.InvokeMember("ValidateUser2", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, oLogin, args);
                        _logger.Info(string.Format("Validation succeeded "));
                    }
                    catch (Exception)
                    {
                        _logger.Error(string.Format("Invalid credentials "));
                        return false;
                    }

                    return true;

                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from the config parsing, the lock or the user lookup end here;
                // non-metadata ones are wrapped as MetadataException.
                if (ex is MetadataException) 
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        /// <summary>
        /// Checks a plain password against the stored one for the user. On a match it returns the
        /// password encrypted again with Tools.Encrypt and converted to a string; on a mismatch it
        /// returns an empty string. An unknown user throws.
        /// </summary>
        public string GetEncryptedUserPassword(string strUserID, string strUserPlainPassword)
        {
            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch (Exception)
                {
                    throw new TimeOutException();
                }
                Galtarix.ACFaxShare.AscentCaptureData.User objUser = FindUserByID(strUserID);
				
				
				
                Galtarix.PrideNia.HelperClass obj = new Galtarix.PrideNia.HelperClass();
                obj.Password = cm_ACPassword;

				// Checks user passwor with Ascent Capture checksum calculation
                string strEncryptedPassword = obj.StoreExt(strUserPlainPassword, "RU&UHY*IJW#SO");

                if (strEncryptedPassword == null)
                {
                    strEncryptedPassword = String.Empty;
                }

                // The comparison is exact, without the space stripping ValidateUser does, and is
                // independent of the config version.
                if (strEncryptedPassword.Equals(objUser.Pwd))
                {
                    return Tools.Encrypt.ConvertToString(Tools.Encrypt.EncryptString(strUserPlainPassword));
                }
                else
                {
                    return String.Empty;
                }
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        /// <summary>
        /// Reads the admin flag from the user's access data, building and caching that data on
        /// first use.
        /// </summary>
        public bool IsUserAdmin(string strUserID)
        {
            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }

                // Upper-casing makes the cache key case-insensitive. A null ID throws
                // NullReferenceException, which is wrapped as MetadataException.
                strUserID = strUserID.ToUpper();
                UserData userData;
                // The lookup runs before the cache is checked, so an unknown user throws
                // InvalidUserException even though nothing would be cached for it.
                Galtarix.ACFaxShare.AscentCaptureData.User objUser = FindUserByID(strUserID);
                // Several threads can hold the reader lock at once, so adding to the shared cache
                // needs this extra lock on SyncRoot. The check and the Add sit inside it so that
                // two threads cannot both add the same key.
                lock (m_colUserData.SyncRoot)
                {
                    if (m_colUserData[strUserID] != null)
                    {
                        userData = (UserData)m_colUserData[strUserID];
                    }
                    else
                    {
                        // Built from the user's own profile relationships plus the groups the
                        // profile belongs to. This call takes the reader lock again on the same
                        // thread through IsUserProfileEnable.
                        userData = LoadUserGroupData(objUser.ProfilePrimaryKey);
                        m_colUserData.Add(strUserID, userData);
                    }
                }

                return userData.IsAdmin();
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        /// <summary>
        /// Same cached lookup as IsUserAdmin, answering HasScanRight from the user's rights.
        /// </summary>
        public bool HasUserScanRight(string strUserID)
        {
            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }
                // Upper-cased so that "user1" and "USER1" share one cache entry.
                strUserID = strUserID.ToUpper();
                UserData userData;
                Galtarix.ACFaxShare.AscentCaptureData.User objUser = FindUserByID(strUserID);
                lock (m_colUserData.SyncRoot)
                {
                    if (m_colUserData[strUserID] != null)
                    {
                        userData = (UserData)m_colUserData[strUserID];
                    }
                    else
                    {
                        // Built on first query per user and reused until the next RefreshData
                        // clears the cache.
                        userData = LoadUserGroupData(objUser.ProfilePrimaryKey);
                        m_colUserData.Add(strUserID, userData);
                    }
                }

                return userData.HasScanRight();
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        /// <summary>
        /// Returns the published batch classes the user may access. With profiles disabled, that is
        /// every published class.
        /// </summary>
        public Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem[] GetAllPublishedBatchClassesAssignedToUser(string strUserIDIn)
        {
            string strUserID = strUserIDIn;
            int index = strUserID.LastIndexOf(@"\");
            if (-1 != index && index < strUserID.Length - 1)
            {
                strUserID = strUserID.Substring(index + 1);
            }

            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }

                strUserID = strUserID.ToUpper();
                UserData userData;
                Galtarix.ACFaxShare.AscentCaptureData.User objUser = FindUserByID(strUserID);
                // This uses the same cache as the other user queries, so the stripped and
                // upper-cased name is the key they share.
                lock (m_colUserData.SyncRoot)
                {
                    if (m_colUserData[strUserID] != null)
                    {
                        userData = (UserData)m_colUserData[strUserID];
                    }
                    else
                    {
                        userData = LoadUserGroupData(objUser.ProfilePrimaryKey);
                        m_colUserData.Add(strUserID, userData);
                    }
                }

                return userData.BatchClassItems;
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        /// <summary>
        /// Builds a new array from the catalog on each call, not from m_colBatchClassSetup.
        /// Published classes whose setup failed to load are therefore still listed.
        /// </summary>
        public Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem[] GetAllPublishedBatchClasses()
        {
            ArrayList arrBatchClassItems = new ArrayList();

            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }
                foreach (Galtarix.ACFaxShare.AscentCaptureData.BatchClassID objBatchClassID in m_oCatalog.BatchClassIDs)
                {
                    if (objBatchClassID.LastPublished != null &&
                        objBatchClassID.LastPublished != "" &&
                        !"1".Equals(objBatchClassID.Deleted))
                    {
                        Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem objBatchClassItem = new Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem();
                        objBatchClassItem.ID = objBatchClassID.BatchDefID;
                        objBatchClassItem.Name = objBatchClassID.Name;
                        objBatchClassItem.LastPublishedDate = objBatchClassID.LastPublished;
                        objBatchClassItem.AscentCollectionServerCompatibilityLevel = objBatchClassID.AscentCollectionServerCompatibilityLevel;
                        // A missing compatibility level defaults to "1"; LoadUserGroupData applies
                        // the same default.
                        if (objBatchClassItem.AscentCollectionServerCompatibilityLevel == null)
                        {
                            objBatchClassItem.AscentCollectionServerCompatibilityLevel = "1";
                        }
                        arrBatchClassItems.Add(objBatchClassItem);
                    }
                }
                // Items keep the order of the catalog's BatchClassIDs.
                return (Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem[])(arrBatchClassItems.ToArray(typeof(Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem))); 
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        /// <summary>
        /// Case-insensitive lookup of a setup that loaded successfully. If loading failed, the
        /// exception recorded for that name is rethrown; if the name is unknown,
        /// NotExistBatchClassNameException is thrown.
        /// </summary>
        public Galtarix.ACFaxShare.AscentCaptureData.BatchClassSetup GetPublishedBatchClassSetupByName(string strBatchClassName)
        {
            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }
                strBatchClassName = strBatchClassName.ToUpper();

                Galtarix.ACFaxShare.AscentCaptureData.BatchClassSetup oBatchClassSetup = (Galtarix.ACFaxShare.AscentCaptureData.BatchClassSetup) m_colBatchClassSetup[strBatchClassName];

                if (null != oBatchClassSetup)
                {
                    return oBatchClassSetup;
                }

                // Only names that failed during loading are here; a name in neither table is
                // unknown or unpublished.
                System.Exception exception = (System.Exception) m_colCorruptedBatchClassSetups[strBatchClassName];
                if (null != exception)
                {
                    // The stored exception goes through the catch below, so it is wrapped as
                    // MetadataException unless it already is one.
                    throw exception;
                }

                throw new NotExistBatchClassNameException(strBatchClassName);
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        public string[] GetAllProcessUniqueIDs()
        {
            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }

                // Index i of the result matches index i of the catalog's Processes array. An empty
                // array gives an empty result.
                string[] arrProcessUniqueIDs = new string[m_oCatalog.Processes.Length];
                for (int i = 0; i < m_oCatalog.Processes.Length; i++)
                {
                    arrProcessUniqueIDs[i] = m_oCatalog.Processes[i].UniqueID;
                }
                return arrProcessUniqueIDs;
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        /// <summary>
        /// Unlike GetAllPublishedBatchClassesAssignedToUser, this does not remove a domain part
        /// before the lookup.
        /// </summary>
        public string[] GetAllProcessUniqueIDsAssignedToUser(string strUserID)
        {
            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }

                strUserID = strUserID.ToUpper();

                UserData userData;
                Galtarix.ACFaxShare.AscentCaptureData.User objUser = FindUserByID(strUserID);
                lock (m_colUserData.SyncRoot)
                {
                    if (m_colUserData[strUserID] != null)
                    {
                        userData = (UserData)m_colUserData[strUserID];
                    }
                    else
                    {
                        userData = LoadUserGroupData(objUser.ProfilePrimaryKey);
                        m_colUserData.Add(strUserID, userData);
                    }
                }

                // With profiles disabled, this holds every process ID in the catalog.
                return userData.ProcessUniqueIDs;
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        /// <summary>
        /// Case-insensitive linear search where the first match wins; no match throws
        /// NotExistProcessUniqueIDException.
        /// </summary>
        public Galtarix.ACFaxShare.AscentCaptureData.Process GetProcessByUniqueID(string strProcessUniqueID)
        {
            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }
                strProcessUniqueID = strProcessUniqueID.ToUpper();
                foreach (Galtarix.ACFaxShare.AscentCaptureData.Process objProcess in m_oCatalog.Processes)
                {
                    if (objProcess.UniqueID.ToUpper().Equals(strProcessUniqueID))
                    {
                        return objProcess;
                    }
                }
                throw new NotExistProcessUniqueIDException(strProcessUniqueID);
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        /// <summary>
        /// Builds the document-class table on first call after a refresh and returns its keys. The
        /// table is rebuilt whenever it is empty, including when the catalog has no document
        /// classes.
        /// </summary>
        public string[] GetAllDocumentClassNames()
        {
            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }
                // The lock statement has no braces, so it covers the whole if block, including the
                // additions to m_colBatchClassSetup.
                lock (m_colDocClass.SyncRoot)
                if (0 == m_colDocClass.Count)
                {
                    // Loads setups for classes in neither table. This covers classes RefreshData
                    // skipped as unpublished or deleted, so their document classes are included
                    // too.
                    foreach (Galtarix.ACFaxShare.AscentCaptureData.BatchClassID objBatchClassID in m_oCatalog.BatchClassIDs)
                    {
                        if (m_colBatchClassSetup[objBatchClassID.Name.ToUpper()] == null && m_colCorruptedBatchClassSetups[objBatchClassID.Name.ToUpper()] == null)
                        {
                            AddToBatchClassSetupCollection(objBatchClassID);
                        }
                    }

                    foreach (Galtarix.ACFaxShare.AscentCaptureData.BatchClassID objBatchClassID in m_oCatalog.BatchClassIDs)
                    {
                        if (m_colBatchClassSetup.ContainsKey(objBatchClassID.Name.ToUpper()))
                        {
                            // Document classes are gathered only from setups that loaded
                            // successfully.
                            foreach (Galtarix.ACFaxShare.AscentCaptureData.DocumentClass objDocClass in ((Galtarix.ACFaxShare.AscentCaptureData.BatchClassSetup)m_colBatchClassSetup[objBatchClassID.Name.ToUpper()]).DocumentClasses)
                            {
                                try
                                {
                                    // Names are upper-cased, and a repeated name makes Add throw,
                                    // which is ignored, so the first class loaded with that name
                                    // is kept.
                                    m_colDocClass.Add(objDocClass.Name.ToUpper(), objDocClass);
                                }
                                catch { }
                            }
                        }
                        
                    }
                }

                // The keys are the upper-cased names, in the Hashtable's unspecified order.
                return (string[])(new ArrayList(m_colDocClass.Keys)).ToArray(typeof(string));
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        /// <summary>
        /// Case-insensitive lookup that first makes sure the document-class table is built. An
        /// unknown name throws NotExistDocumentClassNameException.
        /// </summary>
        public Galtarix.ACFaxShare.AscentCaptureData.DocumentClass GetDocumentClassByName(string strDocumentClassName)
        {
            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }
                strDocumentClassName = strDocumentClassName.ToUpper();
                // Called for its side effect of building m_colDocClass. It takes the reader lock
                // again on this thread.
                GetAllDocumentClassNames();
                Galtarix.ACFaxShare.AscentCaptureData.DocumentClass oDocumentClass = ((Galtarix.ACFaxShare.AscentCaptureData.DocumentClass)m_colDocClass[strDocumentClassName]);
                if (null == oDocumentClass)
                {
                    throw new NotExistDocumentClassNameException(strDocumentClassName);
                }

                return oDocumentClass;
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        public string[] GetAllFunctionNames()
        {
            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }
                // Index i matches the catalog's FunctionsColl order.
                string[] arrFunctionNames = new string[m_oCatalog.FunctionsColl.Length];
                for (int i = 0; i < m_oCatalog.FunctionsColl.Length; i++)
                {
                    arrFunctionNames[i] = m_oCatalog.FunctionsColl[i].Name;
                }
                return arrFunctionNames;
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        /// <summary>
        /// Case-insensitive linear search where the first match wins; no match throws
        /// NotExistFunctionNameException.
        /// </summary>
        public Galtarix.ACFaxShare.AscentCaptureData.Functions GetFunctionByName(string strFunctionName)
        {
            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }
                strFunctionName = strFunctionName.ToUpper();
                foreach (Galtarix.ACFaxShare.AscentCaptureData.Functions objFunction in m_oCatalog.FunctionsColl)
                {
                    if (objFunction.Name.ToUpper().Equals(strFunctionName))
                    {
                        return objFunction;
                    }
                }
                throw new NotExistFunctionNameException(strFunctionName);
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        public Galtarix.ACFaxShare.AscentCaptureData.KGlobal GetKGlobal()
        {
            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }
                // Returns the catalog's KGlobal, which may be null if the catalog has none.
                return m_oCatalog.KGlobal;
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }

        public Galtarix.ACFaxShare.AscentCaptureData.User[] GetAllUsers()
        {
            try
            {
                try
                {
                    m_oLock.AcquireReaderLock(cm_locktimeout);
                }
                catch
                {
                    throw new TimeOutException();
                }
                // Returns the catalog's Users array directly.
                return m_oCatalog.Users;
            }
            catch (Exception ex)
            {
                if (ex is MetadataException)
                {
                    throw ex;
                }
                else
                {
                    throw new MetadataException(ex);
                }
            }
            finally
            {
                if (m_oLock.IsReaderLockHeld)
                {
                    m_oLock.ReleaseReaderLock();
                }
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Case-insensitive search where the first match wins and users with a null UserID are
        /// skipped. Throws InvalidUserException when nothing matches. Callers hold the reader lock.
        /// </summary>
        private Galtarix.ACFaxShare.AscentCaptureData.User FindUserByID(string strID)
        {
            foreach (Galtarix.ACFaxShare.AscentCaptureData.User objUser in m_oCatalog.Users)
            {
                if (objUser.UserID != null)
                {
                    if (objUser.UserID.ToUpper().Equals(strID.ToUpper()))
                    {
                        return objUser;
                    }
                }
            }
            throw new InvalidUserException(strID);
        }

        /// <summary>
        /// Builds access data for each group in catalog order. A repeated ProfilePrimaryKey makes
        /// Add throw, which fails the whole refresh.
        /// </summary>
        private void LoadAllGroupData()
        {
            foreach (Galtarix.ACFaxShare.AscentCaptureData.Group group in m_oCatalog.Groups)
            {
                UserData oGroupData = LoadUserGroupData(group.ProfilePrimaryKey);
                m_colGroupData.Add(group.ProfilePrimaryKey, oGroupData);
            }
        }

        /// <summary>
        /// Merges oSource into oOrig as a union of batch classes, process IDs and rights. Entries
        /// already in oOrig win on key clashes, and the merged arrays come out in Hashtable order,
        /// not input order.
        /// </summary>
        private void MergeUserData(UserData oOrig, UserData oSource)
        {
            Hashtable colBatchClassItems = new Hashtable();
            Hashtable colProcessUniqueIDs = new Hashtable();
            Hashtable colRights = new Hashtable();
            // Batch classes are keyed by ID: with oOrig IDs {1, 2} and oSource IDs {2, 3}, the
            // result is {1, 2, 3}, and item 2 comes from oOrig.
            for (int i = 0; i < oOrig.BatchClassItems.Length; i++)
            {
                if (!colBatchClassItems.ContainsKey(oOrig.BatchClassItems[i].ID))
                {
                    colBatchClassItems.Add(oOrig.BatchClassItems[i].ID, oOrig.BatchClassItems[i]);
                }
            }
            for (int i = 0; i < oSource.BatchClassItems.Length; i++)
            {
                try
                {
                    // A repeated ID makes Add throw, which is ignored, so the entry already
                    // present is kept.
                    colBatchClassItems.Add(oSource.BatchClassItems[i].ID, oSource.BatchClassItems[i]);
                }
                catch { }
            }
            oOrig.BatchClassItems = (Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem[])(new ArrayList(colBatchClassItems.Values)).ToArray(typeof(Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem));

            for (int j = 0; j < oOrig.ProcessUniqueIDs.Length; j++)
            {
                colProcessUniqueIDs.Add(oOrig.ProcessUniqueIDs[j], oOrig.ProcessUniqueIDs[j]);
            }
            for (int j = 0; j < oSource.ProcessUniqueIDs.Length; j++)
            {
                try
                {
                    // Process IDs already present are skipped through the ignored Add exception.
                    colProcessUniqueIDs.Add(oSource.ProcessUniqueIDs[j], oSource.ProcessUniqueIDs[j]);
                }
                catch { }
            }
            oOrig.ProcessUniqueIDs = (string[])(new ArrayList(colProcessUniqueIDs.Values)).ToArray(typeof(string));

            for (int k = 0; k < oOrig.Rights.Length; k++)
            {
                colRights.Add(oOrig.Rights[k], oOrig.Rights[k]);
            }
            for (int k = 0; k < oSource.Rights.Length; k++)
            {
                try
                {
                    // Rights are keyed by the Right objects themselves, so a right is dropped only
                    // when its key compares equal to one already present.
                    colRights.Add(oSource.Rights[k], oSource.Rights[k]);
                }
                catch { }
            }
            oOrig.Rights = (Galtarix.ACFaxShare.AscentCaptureData.Right[])(new ArrayList(colRights.Values)).ToArray(typeof(Galtarix.ACFaxShare.AscentCaptureData.Right));
        }

        /// <summary>
        /// Resolves the batch classes, process IDs and rights linked to one profile key through the
        /// catalog's relationship records, then merges in the data of each group the profile
        /// belongs to. With user profiles disabled it returns everything in the catalog.
        /// </summary>
        private UserData LoadUserGroupData(string strProfilePrimaryKey)
        {
            ArrayList arrBatchClassItems = new ArrayList();

            UserData userGroupData = new UserData();

            // This takes the reader lock again on the current thread. During RefreshData the same
            // thread already holds the writer lock.
            if (IsUserProfileEnable())
            {
                //1. Load BatchClassItem
                string strBatchClassTableType = "";
                // Finds the relationship type code for batch classes by table name. If several
                // entries match, the last one wins; if none matches, the code stays empty.
                foreach (Galtarix.ACFaxShare.AscentCaptureData.ACRightTableType objRightTableType in m_oCatalog.RightTableTypes)
                {
                    if (objRightTableType.Table_Name.Equals("BatchDefID"))
                    {
                        strBatchClassTableType = objRightTableType.RightTableType;
                    }
                }
                foreach (Galtarix.ACFaxShare.AscentCaptureData.Relationship objRelationship in m_oCatalog.Relationships)
                {
                    // A relationship counts when it belongs to this profile and is of the
                    // batch-class type. Its RightTablePrimaryKey holds a BatchDefID.
                    if (objRelationship.ProfilePrimaryKey.Equals(strProfilePrimaryKey) && objRelationship.RightTableType.Equals(strBatchClassTableType))
                    {
                        foreach (Galtarix.ACFaxShare.AscentCaptureData.BatchClassID objBatchClassID in m_oCatalog.BatchClassIDs)
                        {
                            // Only published, non-deleted classes are granted, the same filter
                            // RefreshData uses.
                            if (objBatchClassID.BatchDefID.Equals(objRelationship.RightTablePrimaryKey) && objBatchClassID.LastPublished != null &&
                                objBatchClassID.LastPublished != "" &&
                                !"1".Equals(objBatchClassID.Deleted))
                            {
                                Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem objBatchClassItem = new Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem();
                                objBatchClassItem.ID = objBatchClassID.BatchDefID;
                                objBatchClassItem.Name = objBatchClassID.Name;
                                objBatchClassItem.LastPublishedDate = objBatchClassID.LastPublished;
                                objBatchClassItem.AscentCollectionServerCompatibilityLevel = objBatchClassID.AscentCollectionServerCompatibilityLevel;
                                if (objBatchClassItem.AscentCollectionServerCompatibilityLevel == null)
                                {
                                    objBatchClassItem.AscentCollectionServerCompatibilityLevel = "1";
                                }
                                arrBatchClassItems.Add(objBatchClassItem);
                            }
                        }
                    }
                }

                userGroupData.BatchClassItems = (Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem[])(arrBatchClassItems.ToArray(typeof(Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem)));

                //////////////////////////////////////////////////////////////////////
                //2. Load Process
                arrBatchClassItems.Clear();
                // The process type code is found by the table name "Processes"; the ArrayList
                // cleared above is reused to collect process IDs.
                string strProcessTableType = "";
                foreach (Galtarix.ACFaxShare.AscentCaptureData.ACRightTableType objRightTableType in m_oCatalog.RightTableTypes)
                {
                    if (objRightTableType.Table_Name.Equals("Processes"))
                    {
                        strProcessTableType = objRightTableType.RightTableType;
                    }
                }

                foreach (Galtarix.ACFaxShare.AscentCaptureData.Relationship objRelationship in m_oCatalog.Relationships)
                {
                    if (objRelationship.ProfilePrimaryKey.Equals(strProfilePrimaryKey) && objRelationship.RightTableType.Equals(strProcessTableType))
                    {
                        foreach (Galtarix.ACFaxShare.AscentCaptureData.Process objProcess in m_oCatalog.Processes)
                        {
                            // The relationship key is matched against ProcessID, but the UniqueID
                            // is what gets stored, because the public process queries use
                            // UniqueID.
                            if (objProcess.ProcessID.Equals(objRelationship.RightTablePrimaryKey))
                            {
                                arrBatchClassItems.Add(objProcess.UniqueID);
                            }
                        }
                    }
                }
                userGroupData.ProcessUniqueIDs = (string[])(arrBatchClassItems.ToArray(typeof(string)));

                /////////////////////////////////////////////////////////////
                //3. Load Right
                ArrayList colRight = new ArrayList();
                // Rights are resolved the same way through the "Rights" table, matching RightID.
                string strRightTableType = "";
                foreach (Galtarix.ACFaxShare.AscentCaptureData.ACRightTableType objRightTableType in m_oCatalog.RightTableTypes)
                {
                    if (objRightTableType.Table_Name.Equals("Rights"))
                    {
                        strRightTableType = objRightTableType.RightTableType;
                    }
                }

                foreach (Galtarix.ACFaxShare.AscentCaptureData.Relationship objRelationship in m_oCatalog.Relationships)
                {
                    if (objRelationship.ProfilePrimaryKey.Equals(strProfilePrimaryKey) && objRelationship.RightTableType.Equals(strRightTableType))
                    {
                        foreach (Galtarix.ACFaxShare.AscentCaptureData.Right objRight in m_oCatalog.Rights)
                        {
                            if (objRight.RightID.Equals(objRelationship.RightTablePrimaryKey))
                            {
                                colRight.Add(objRight);
                            }
                        }
                    }
                }
                userGroupData.Rights = (Galtarix.ACFaxShare.AscentCaptureData.Right[])(colRight.ToArray(typeof(Galtarix.ACFaxShare.AscentCaptureData.Right)));
                /////////////////////////////////////////////
                //3. Handling MemberUser
                foreach (Galtarix.ACFaxShare.AscentCaptureData.MemberUser objMemberUser in m_oCatalog.MemberUsers)
                {
                    // Merges data only from groups already in m_colGroupData. While
                    // LoadAllGroupData is still building groups, a group that belongs to another
                    // group sees only the groups built before it.
                    if (strProfilePrimaryKey.Equals(objMemberUser.UserProfilePrimaryKey))
                    {
                        UserData oGroupData = (UserData)m_colGroupData[objMemberUser.GroupProfilePrimaryKey];
                        if (null != oGroupData)
                        {
                            MergeUserData(userGroupData, oGroupData);
                        }
                    }
                }
            }
            else
            {
                // These public methods take the reader lock again on this thread. The batch class
                // list and process IDs are the unfiltered catalog sets.
                userGroupData.BatchClassItems = GetAllPublishedBatchClasses();
                userGroupData.ProcessUniqueIDs = GetAllProcessUniqueIDs();
                userGroupData.Rights = m_oCatalog.Rights;
                userGroupData.ProfilePrimaryKey = strProfilePrimaryKey;
            }
            return userGroupData;
        }

        /// <summary>
        /// Loads one class's setup into m_colBatchClassSetup under its upper-cased name. Any load
        /// failure is stored under the same key in m_colCorruptedBatchClassSetups instead of
        /// propagating.
        /// </summary>
        private void AddToBatchClassSetupCollection(Galtarix.ACFaxShare.AscentCaptureData.BatchClassID oBatchClassID)
        {

            try
            {
                Galtarix.ACFaxShare.AscentCaptureData.BatchClassSetup oBatchClassSetup = LoadABatchClassSetup(oBatchClassID);
                m_colBatchClassSetup.Add(oBatchClassID.Name.ToUpper(), oBatchClassSetup);
            }
            catch (Exception e)
            {
                m_colCorruptedBatchClassSetups.Add(oBatchClassID.Name.ToUpper(), e);
            }

        }

        /// <summary>
        /// Opens the class's setup file and deserializes it. Failures come out as
        /// InvalidPathException with the class name, as InvalidXMLDataException with file and
        /// parser details, or as other exceptions from the open.
        /// </summary>
        private Galtarix.ACFaxShare.AscentCaptureData.BatchClassSetup LoadABatchClassSetup(Galtarix.ACFaxShare.AscentCaptureData.BatchClassID oBatchClassID)
        {
            bool throwEx = false;

            FileStream paramFile = null;
            string paramPath = "";
            try
            {
                // BatchDefID is parsed as a decimal Int32. A non-numeric ID throws
                // FormatException, which the general catch below rethrows.
                paramPath = GetPubTypeFilePath(Convert.ToInt32(oBatchClassID.BatchDefID));

                if (!File.Exists(paramPath))
                {
                    throw new InvalidPathException(paramPath);
                }
                paramFile = File.Open(paramPath, FileMode.Open, FileAccess.Read);
            }
            catch (InvalidPathException)
            {
                // Rethrown with the batch class name and the missing path, so the message stored
                // in the failure table names both.
                throw new InvalidPathException(string.Format("\r\nBatch class: '{0}'\r\nMissing file: {1}", oBatchClassID.Name, paramPath));
            }
            catch (Exception ex)
            {
                throwEx = true;
                throw ex;
            }
            finally
            {
                // throwEx is set only on the general failure path, and the stream is closed here
                // only in that case. On success the stream stays open for the deserialization
                // below.
                if (throwEx && paramFile != null)
                {
                    paramFile.Close();
                }
            }

            try
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(Galtarix.ACFaxShare.AscentCaptureData.BatchClassSetup));
                return (Galtarix.ACFaxShare.AscentCaptureData.BatchClassSetup)mySerializer.Deserialize(paramFile);
            }
            catch (Exception ex)
            {
                // XmlSerializer usually reports parse errors as an InvalidOperationException whose
                // inner exception holds the position details, so both messages go into the new
                // exception.
                string innerExMsg = null == ex.InnerException ? "" : ex.InnerException.Message;
                throw new InvalidXMLDataException(string.Format("Batch class: '{0}'\r\nFile: {1}\r\n{2}\r\n{3}", oBatchClassID.Name, paramPath, ex.Message, innerExMsg));
            }
            finally
            {
                // The stream is closed whether deserialization succeeds or fails.
                if (paramFile != null)
                {
                    paramFile.Close();
                }
            }
        }

        /// <summary>
        /// Maps a batch definition ID to its setup file path as eight upper-case hex digits. For
        /// example, ID 26 under root "D:\Data" gives "D:\Data\PubTypes\0000001A.pub\0000001A.xml".
        /// </summary>
        private string GetPubTypeFilePath(long nBatchID)
        {
            string strHexVal = nBatchID.ToString("X8");

            while (strHexVal.Length < 8)
            {
                strHexVal = "0" + strHexVal;
            }

            return m_strACPath + "\\PubTypes\\" + strHexVal + ".pub\\" + strHexVal + ".xml";
        }

        #endregion

    }
}

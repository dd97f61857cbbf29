/*
 * Keeps OAuth2 access and refresh tokens in a JSON cache file next to the product config file,
 * guarded by a named system-wide mutex that processes can share. The static helper keeps an
 * in-memory copy of the file in _oAuth2CachedTokenInfo and records the file's UTC last write time
 * in CacheFileLoadDateTime, so readers reload only when the file has changed since. Tokens are
 * encrypted through ConfigInfo before storage and decrypted on the way out unless the caller opts
 * out. LoadTokenCacheIfAny must run first in a process: it is the only method that creates the
 * mutex, and the others call WaitOne on it directly.
 */
using Galtarix.Common.DORVOLINLog;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// Root object of the cache file. FileFormatInfo and ProductVersionInfo are written when the
    /// file is created. OAuth2TokenInfo maps keys built by ConstructTokenCacheKey to token entries
    /// and is null in a newly created file.
    /// </summary>
    public class OAuth2CachedTokenInfo
    {
        public string FileFormatInfo { get; set; }
        public string ProductVersionInfo { get; set; }
        public Dictionary<string, OAuth2TokenInfo> OAuth2TokenInfo { get; set; }
    }

    /// <summary>
    /// In the cache, AccessToken and RefreshToken hold encrypted text; ExpiresIn and ExpiresOn pass
    /// through unchanged in both directions.
    /// </summary>
    public class OAuth2TokenInfo
    {
        public string AccessToken { get; set; }
        public double ExpiresIn { get; set; }
        public string ExpiresOn { get; set; }
        public string RefreshToken { get; set; }
    }

    public class OAuth2TokenErrorInfo
    {
        public string Error { get; set; }
        public string ErrorDescription { get; set; }
    }

    public static class OAuth2TokenCacheHelper
    {
        private static Logger _logger = Logger.GetLoggerInstance(typeof(OAuth2TokenCacheHelper));
        /// <summary>
        /// Null until InitializeOAuth2TokenCacheMutex runs. With null, the methods that only call
        /// WaitOne throw NullReferenceException inside their own try, and their finally skips the
        /// release.
        /// </summary>
        private static Mutex _tokenCacheMutex = null;

        /// <summary>
        /// Written as FileFormatInfo into newly created cache files.
        /// </summary>
        private static readonly string _cacheFileFormat = "100";
        private static readonly string _oAuth2TTokenCacheFileName = "OAuth2TokenCache.cache";

        /// <summary>
        /// UTC last write time of the cache file as of this process's last load or write.
        /// GetCachedTokenInfo compares it with the file to decide whether to reload.
        /// </summary>
        public static DateTime CacheFileLoadDateTime { set; get; }

        /// <summary>
        /// In-memory copy of the whole file, shared by all methods. It is replaced wholesale on
        /// each load and each time AddOrUpdateTokenCache reads a non-empty file.
        /// </summary>
        private static OAuth2CachedTokenInfo _oAuth2CachedTokenInfo = null;

        /// <summary>
        /// Creates the mutex once per process; later calls return at once.
        /// </summary>
        private static void InitializeOAuth2TokenCacheMutex()
        {
            if (_tokenCacheMutex != null)
            {
                return;
            }

            // Gives every account full control, so processes running under different identities
            // can open the same mutex.
            var allowEveryoneRule = new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), MutexRights.FullControl, AccessControlType.Allow);
            var securitySettings = new MutexSecurity();
            securitySettings.AddAccessRule(allowEveryoneRule);

            bool doesMutexExist;

            // The Global\ prefix puts the name in the machine-wide namespace, so processes in
            // other sessions share the lock. initiallyOwned false means creating the mutex does
            // not take ownership of it.
            _tokenCacheMutex = new Mutex(false, @"Global\Galtarix.KIC.KCPlugIn.OAuth2TokenCacheMutex", out doesMutexExist, securitySettings);
        }

        /// <summary>
        /// Get the path to the token cache file.
        /// </summary>
        /// <returns></returns>
        private static string GetTokenCacheFilePath()
        {
            return Path.Combine(Path.GetDirectoryName(BrandProviderRegistry.Instance().GetConfigFilePath()), _oAuth2TTokenCacheFileName);
        }

        /// <summary>
        /// Serialize the given OAuth2TokenInfo object to the token cache file.
        /// </summary>
        /// <param name="tokenCacheFilePath"></param>
        /// <param name="cacheFileFormatValue"></param>
        /// <param name="productVersionValue"></param>
        /// <param name="oAuth2TokenInfo"></param>
        private static void SerializeTokenCache(string tokenCacheFilePath, string cacheFileFormatValue, string productVersionValue, Dictionary<string, OAuth2TokenInfo> oAuth2TokenInfo)
        {
            // Overwrites the whole file with indented JSON; callers hold the mutex.
            var cachedOAuth2TokenInfo = new OAuth2CachedTokenInfo();
            cachedOAuth2TokenInfo.FileFormatInfo = cacheFileFormatValue;
            cachedOAuth2TokenInfo.ProductVersionInfo = productVersionValue;
            cachedOAuth2TokenInfo.OAuth2TokenInfo = oAuth2TokenInfo;

            string serializedTokenString = JsonConvert.SerializeObject(cachedOAuth2TokenInfo, Formatting.Indented);
            File.WriteAllText(tokenCacheFilePath, serializedTokenString);
        }


        /// <summary>
        /// If the cache file do not exists, create a cache file with format and product version info
        /// </summary>
        /// <param name="tokenCacheFilePath"></param>
        private static void CreateTokenCacheFileWithMetdata(string tokenCacheFilePath)
        {
            // Runs with the mutex held. File.Create is closed at once so WriteAllText can open the
            // file. The null dictionary is written as a null property, so the file is not empty
            // afterwards.
            _logger.Info(string.Format("OAuth Local Token Cache file '{0}' not found. Creating it now @ '{1}'.", GetTokenCacheFilePath(), DateTime.Now.ToString()));
            File.Create(tokenCacheFilePath).Close();
            string cacheFileFormat = _cacheFileFormat;
            string productVersion = BrandProviderRegistry.Instance().GetGaltarixProductVersion();
            SerializeTokenCache(tokenCacheFilePath, cacheFileFormat, productVersion, null);
        }

        /// <summary>
        /// This method would load the token cache, if there are entries inside the cache file.
        /// If the cache file does not exist, it is created with the format and product version info.
        /// </summary>
        /// <param name="tokenCacheFileFormat"></param>
        /// <returns></returns>
        public static bool LoadTokenCacheIfAny(string tokenCacheFileFormat = null)
        {
            // Returns true only when an existing non-empty file was read. A missing file is
            // created with metadata and returns false. An existing empty file returns false and
            // leaves the in-memory copy as it was. In every path that does not throw,
            // CacheFileLoadDateTime is then set from the file.
            bool retVal = false;
            try
            {
                //Create the token cache Mutex, if not done yet.
                InitializeOAuth2TokenCacheMutex();

                // A .NET Mutex is re-entrant for its owning thread. GetCachedTokenInfo and
                // PurgeTokenCache already hold it when they call this method, so their call
                // acquires it again, and this method's release undoes only that acquisition.
                _tokenCacheMutex.WaitOne();
                _logger.Debug("Acquired Mutex inside LoadTokenCacheIfAny");
                string tokenCacheFilePath = GetTokenCacheFilePath();
                if (!File.Exists(tokenCacheFilePath))
                {
                    CreateTokenCacheFileWithMetdata(tokenCacheFilePath);
                }
                else
                {
                    string tokenData = File.ReadAllText(tokenCacheFilePath);
                    if (tokenData.Length > 0)
                    {
                        if (_oAuth2CachedTokenInfo == null)
                        {
                            _oAuth2CachedTokenInfo = new OAuth2CachedTokenInfo();
                        }

                        if (_oAuth2CachedTokenInfo.OAuth2TokenInfo == null)
                        {
                            _oAuth2CachedTokenInfo.OAuth2TokenInfo = new Dictionary<string, OAuth2TokenInfo>();
                        }

                        _oAuth2CachedTokenInfo.OAuth2TokenInfo.Clear();

                        // From here the in-memory copy matches the file exactly, including entries
                        // written or removed by other processes; the steps just above only empty
                        // the old dictionary before it is replaced.
                        _oAuth2CachedTokenInfo = JsonConvert.DeserializeObject<OAuth2CachedTokenInfo>(tokenData);
                        _logger.Info("OAuth Local Token Cache loaded successfully");
                        retVal = true;
                    }
                    else
                    {
                        _logger.Info(string.Format("No entries found inside OAuth Local Token Cache file '{0}'", GetTokenCacheFilePath()));
                    }
                }

                CacheFileLoadDateTime = File.GetLastWriteTimeUtc(GetTokenCacheFilePath());
            }
            catch (Exception ex)
            {
                _logger.Error("Exception occured while acquiring Mutex inside GetCachedTokenInfo(). Message is :: " + ex.ToString());
            }
            finally
            {
                try
                {
                    if (null != _tokenCacheMutex)
                    {
                        // If WaitOne threw, this thread does not own the mutex and ReleaseMutex
                        // throws. The inner catch logs that, so the exception does not leave the
                        // method.
                        _tokenCacheMutex.ReleaseMutex();
                        _logger.Debug("Released Mutex inside LoadTokenCacheIfAny");
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("Exception caught while releasing the exception. Message is: " + ex.ToString());
                }
            }
            return retVal;
        }

        /// <summary>
        /// This method would remove the token cache entry for the given token key. 
        /// If there are no entries found under the given token key, it would return false.
        /// </summary>
        /// <param name="tokenKey"></param>
        /// <returns></returns>
        public static Tuple<bool, string> RemoveCacheEntry(string tokenKey)
        {
            // Works on the in-memory copy without reloading the file, then rewrites the whole file
            // from that copy. Returns (true, "") only when the key was present and removed,
            // (false, "") when it was absent, and (false, message) on an exception.
            bool retVal = false;
            var errorMessage = string.Empty;

            try
            {
                _tokenCacheMutex.WaitOne();
                _logger.Debug("Acquired Mutex inside RemoveCacheEntry");

                if (_oAuth2CachedTokenInfo != null && _oAuth2CachedTokenInfo.OAuth2TokenInfo != null && _oAuth2CachedTokenInfo.OAuth2TokenInfo.ContainsKey(tokenKey))
                {
                    if (_oAuth2CachedTokenInfo.OAuth2TokenInfo.Remove(tokenKey))
                    {
                        var newJsonString = JsonConvert.SerializeObject(_oAuth2CachedTokenInfo, Formatting.Indented);
                        File.WriteAllText(GetTokenCacheFilePath(), newJsonString);

                        retVal = true;
                        // Recording the write time keeps this process's own write from triggering
                        // a reload in GetCachedTokenInfo.
                        CacheFileLoadDateTime = File.GetLastWriteTimeUtc(GetTokenCacheFilePath());
                        _logger.Debug(string.Format("RemoveCacheEntry, requested token cache entry is deleted for the key '{0}'", tokenKey));
                    }
                    else
                    {
                        _logger.Debug(string.Format("RemoveCacheEntry, unable to delete the requested tokens for the key '{0}'", tokenKey));
                    }
                }
                else
                {
                    _logger.Debug(string.Format("RemoveCacheEntry, no cached tokens found for the key '{0}'", tokenKey));
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                _logger.Error("Exception occured while acquiring Mutex inside RemoveCacheEntry(). Message is :: " + ex.ToString());
            }
            finally
            {
                try
                {
                    if (null != _tokenCacheMutex)
                    {
                        _tokenCacheMutex.ReleaseMutex();
                        _logger.Debug("Released Mutex inside RemoveCacheEntry");
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("Exception caught while releasing the exception. Message is: " + ex.ToString());
                }
            }
            return new Tuple<bool, string>(retVal, errorMessage);
        }

        /// <summary>
        /// This method would return the tokens and the expiry information
        /// for the given token key.
        /// </summary>
        /// <param name="tokenKey"></param>
        /// <returns></returns>
        public static Tuple<OAuth2TokenInfo, string> GetCachedTokenInfo(string tokenKey, bool decryptToken = true)
        {
            // Item1 stays null when the key is absent or an error occurs; Item2 holds the
            // exception message, or empty.
            OAuth2TokenInfo cachedTokenInfo = null;
            var errorMessage = string.Empty;

            try
            {
                _tokenCacheMutex.WaitOne();
                _logger.Debug("Acquired Mutex inside GetCachedTokenInfo");

                var tokenCacheFilePath = GetTokenCacheFilePath();
                //If the cache file exists, and the last file update date is different from the one of the last load,
                //load the cache file again. This is to handle caching done by another Galtarix module. 
                if (File.Exists(tokenCacheFilePath) && File.GetLastWriteTimeUtc(tokenCacheFilePath) != CacheFileLoadDateTime)
                {
                    // The re-entrant mutex lets this nested acquisition succeed. If the file is
                    // missing, no reload happens and the in-memory copy is used as is.
                    LoadTokenCacheIfAny();
                }

                if (_oAuth2CachedTokenInfo != null &&
                _oAuth2CachedTokenInfo.OAuth2TokenInfo != null &&
                _oAuth2CachedTokenInfo.OAuth2TokenInfo.ContainsKey(tokenKey))
                {
                    OAuth2TokenInfo storedTokenInfo;
                    if (_oAuth2CachedTokenInfo.OAuth2TokenInfo.TryGetValue(tokenKey, out storedTokenInfo))
                    {
                        _logger.Debug(string.Format("GetCachedTokenInfo, tokens retrieved successfully for the key '{0}'", tokenKey));

                        //Should create a new copy of the OAuth2TokenInfo object and return it, so that we don't
                        //return the reference of the object inside the OAuth2 cache.
                        cachedTokenInfo = new OAuth2TokenInfo();
                        if (decryptToken)
                        {
                            // Stored tokens are decrypted through ConfigInfo and converted with
                            // ToStringAndClear. The cache entry itself stays encrypted.
                            cachedTokenInfo.AccessToken = ConfigInfo.DecryptPassword(storedTokenInfo.AccessToken).ToStringAndClear();
                            cachedTokenInfo.RefreshToken = ConfigInfo.DecryptPassword(storedTokenInfo.RefreshToken).ToStringAndClear();
                            cachedTokenInfo.ExpiresIn = storedTokenInfo.ExpiresIn;
                            cachedTokenInfo.ExpiresOn = storedTokenInfo.ExpiresOn;
                        }
                        else
                        {
                            // Without decryption the stored object itself is returned. The caller
                            // sees encrypted tokens, and any change it makes alters the in-memory
                            // cache entry.
                            cachedTokenInfo = storedTokenInfo;
                        }
                    }
                    else
                    {
                        _logger.Debug(string.Format("GetCachedTokenInfo, unable to get the requested tokens for the key '{0}'", tokenKey));
                    }
                }
                else
                {
                    _logger.Debug(string.Format("GetCachedTokenInfo, no cached tokens found for the key '{0}'", tokenKey));
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                _logger.Error("GetCachedTokenInfo, exception occured while acquiring Mutex. Message is :: " + ex.ToString());
            }
            finally
            {
                try
                {
                    if (null != _tokenCacheMutex)
                    {
                        _tokenCacheMutex.ReleaseMutex();
                        _logger.Debug("Released Mutex inside GetCachedTokenInfo");
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("Exception caught while releasing the exception. Message is: " + ex.ToString());
                }
            }
            return new Tuple<OAuth2TokenInfo, string>(cachedTokenInfo, errorMessage);
        }

        /// <summary>
        /// If the specified token key exist in the local token cache file, the information will be updated with 
        /// the new token info. If the key is not found, a new entry would be inserted.
        /// </summary>
        /// <param name="tokenKey"></param>
        /// <param name="oAuth2TokenInfo"></param>
        public static Tuple<bool, string> AddOrUpdateTokenCache(string tokenKey, OAuth2TokenInfo oAuth2TokenInfo)
        {
            // Re-reads the file under the mutex before merging, so entries written by other
            // processes since the last load survive the rewrite. Returns (true, "") on success and
            // (false, message) on an exception.
            bool retVal = false;
            var errorMessage = string.Empty;
            try
            {
                _tokenCacheMutex.WaitOne();
                _logger.Debug("Acquired Mutex inside UpdateTokenCache");

                // Encrypts into a new object, so the caller's OAuth2TokenInfo keeps its plain
                // values. A null argument throws here, and its message is returned.
                OAuth2TokenInfo encryptedTokenInfo = new OAuth2TokenInfo();
                encryptedTokenInfo.AccessToken = ConfigInfo.EncryptPassword(oAuth2TokenInfo.AccessToken);
                encryptedTokenInfo.RefreshToken = ConfigInfo.EncryptPassword(oAuth2TokenInfo.RefreshToken);
                encryptedTokenInfo.ExpiresIn = oAuth2TokenInfo.ExpiresIn;
                encryptedTokenInfo.ExpiresOn = oAuth2TokenInfo.ExpiresOn;

                string tokenCacheFilePath = GetTokenCacheFilePath();
                if (!File.Exists(tokenCacheFilePath))
                {
                    // A newly created file already holds the metadata JSON, so the non-empty
                    // branch below runs, finds a null dictionary and creates one.
                    CreateTokenCacheFileWithMetdata(tokenCacheFilePath);
                }

                string tokenData = File.ReadAllText(tokenCacheFilePath);
                if (tokenData.Length > 0)
                {
                    //append to existing dictionary.
                    _oAuth2CachedTokenInfo = JsonConvert.DeserializeObject<OAuth2CachedTokenInfo>(tokenData);
                    // The in-memory copy was just replaced by the file's content. The key is
                    // overwritten if present and added otherwise.
                    if (_oAuth2CachedTokenInfo.OAuth2TokenInfo != null)
                    {
                        if (_oAuth2CachedTokenInfo.OAuth2TokenInfo.ContainsKey(tokenKey))
                        {
                            _oAuth2CachedTokenInfo.OAuth2TokenInfo[tokenKey] = encryptedTokenInfo;
                        }
                        else
                        {
                            _oAuth2CachedTokenInfo.OAuth2TokenInfo.Add(tokenKey, encryptedTokenInfo);
                        }
                    }
                    else
                    {
                        _oAuth2CachedTokenInfo.OAuth2TokenInfo = new Dictionary<string, OAuth2TokenInfo>();
                        _oAuth2CachedTokenInfo.OAuth2TokenInfo.Add(tokenKey, encryptedTokenInfo);
                    }
                }
                else
                {
                    // Only an existing empty file reaches this branch. The entry is added to
                    // whatever is already in memory, and Add throws ArgumentException if that copy
                    // already has the key, returning (false, message).
                    if (_oAuth2CachedTokenInfo == null)
                    {
                        _oAuth2CachedTokenInfo = new OAuth2CachedTokenInfo();
                    }
                    if (_oAuth2CachedTokenInfo.OAuth2TokenInfo == null)
                    {
                        _oAuth2CachedTokenInfo.OAuth2TokenInfo = new Dictionary<string, OAuth2TokenInfo>();
                    }
                    _oAuth2CachedTokenInfo.OAuth2TokenInfo.Add(tokenKey, encryptedTokenInfo);
                }

                var newJsonString = JsonConvert.SerializeObject(_oAuth2CachedTokenInfo, Formatting.Indented);
                File.WriteAllText(tokenCacheFilePath, newJsonString);
                // Stamped after the write so the next GetCachedTokenInfo does not reload this
                // process's own change.
                CacheFileLoadDateTime = File.GetLastWriteTimeUtc(GetTokenCacheFilePath());
                retVal = true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                _logger.Error("Exception occured while acquiring Mutex inside AddOrUpdateTokenCache(). Message is :: " + ex.ToString());
            }
            finally
            {
                try
                {
                    if (null != _tokenCacheMutex)
                    {
                        _tokenCacheMutex.ReleaseMutex();
                        _logger.Debug("Released Mutex inside AddOrUpdateTokenCache");
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("Exception caught while releasing the exception. Message is: " + ex.ToString());
                }
            }
            return new Tuple<bool, string>(retVal, errorMessage);
        }

        /// <summary>
        /// This method would clear out any tokens in the local token cache
        /// that do not exist in the given server config token keys list.
        /// This could happen if the administrator deleted the servers from the KC config,
        /// and in such case we would need to remove the leftover junk cached tokens.
        /// </summary>
        /// <param name="configuredTokenCacheKeys"></param>
        public static void PurgeTokenCache(List<string> configuredTokenCacheKeys)
        {
            // Removes every cached entry whose key is not in configuredTokenCacheKeys, comparing
            // without regard to case, and rewrites the file only if something was removed.
            // Configured ["SVC_ABC_IMAP"] against cached "svc_abc_imap" and "OLD_XYZ_POP3" removes
            // only "OLD_XYZ_POP3". Errors are only logged.
            try
            {
                _tokenCacheMutex.WaitOne();
                _logger.Debug("Acquired Mutex inside PurgeTokenCache");
                // Nested inside this method's own acquisition, which the re-entrant mutex allows;
                // it refreshes the in-memory copy from the file before the comparison.
                LoadTokenCacheIfAny(); //Load the cache

                bool isAnyPurged = false;
                // Keys are copied to a list first because removing from the dictionary while
                // enumerating its Keys would throw. If no cache has been loaded, or the loaded one
                // has a null dictionary, this line throws; the exception is logged and the file is
                // left unchanged.
                var cacheKeys = new List<string>(_oAuth2CachedTokenInfo.OAuth2TokenInfo.Keys);
                for (int i = 0; i < cacheKeys.Count; ++i)
                {
                    if (!configuredTokenCacheKeys.Contains(cacheKeys[i], StringComparer.OrdinalIgnoreCase))
                    {
                        _oAuth2CachedTokenInfo.OAuth2TokenInfo.Remove(cacheKeys[i]);
                        isAnyPurged = true;
                    }
                }
                cacheKeys.Clear();

                if (isAnyPurged)
                {
                    var newTokenCache = JsonConvert.SerializeObject(_oAuth2CachedTokenInfo, Formatting.Indented);
                    // CacheFileLoadDateTime is not updated after this write, so the next
                    // GetCachedTokenInfo sees a newer write time and reloads.
                    File.WriteAllText(GetTokenCacheFilePath(), newTokenCache);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Exception occured while acquiring Mutex inside PurgeTokenCache(). Message is :: " + ex.ToString());
            }
            finally
            {
                try
                {
                    if (null != _tokenCacheMutex)
                    {
                        _tokenCacheMutex.ReleaseMutex();
                        _logger.Debug("Released Mutex inside PurgeTokenCache");
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("Exception caught while releasing the exception. Message is: " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// This method would construct the key to be used to store/fetch token caches.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="clientId"></param>
        /// <param name="protocol"></param>
        /// <returns></returns>
        public static string ConstructTokenCacheKey(string userName, string clientId, string protocol)
        {
            // All three parts must be non-empty; otherwise the result is the empty string. User
            // name and client id are trimmed, all three are upper-cased with the current culture
            // and joined by '_', so " svc ", "abc", "imap" gives "SVC_ABC_IMAP".
            if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(clientId) && !string.IsNullOrEmpty(protocol))
            {
                return userName.Trim().ToUpper() + "_" + clientId.Trim().ToUpper() + "_" + protocol.ToUpper();
            }
            return string.Empty;
        }
    }
}

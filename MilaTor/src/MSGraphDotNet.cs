/*
 * Polls a mailbox through the Microsoft Graph v1.0 REST API. It gets OAuth tokens with the
 * password grant and caches them per user, poll folder and client id, and it turns
 * backslash-separated folder paths into folder ids. It finds the oldest message in a folder, or in
 * its subfolders, and can claim that message with an expiring lock stored in a multi-value
 * extended property; it can then download, mark, move or delete messages. Every Graph call goes
 * through GetHttpResponse, which builds a request with CreateHttpRequest and retries on timeout or
 * unavailable answers over one static HttpClient. The first constructor call sets up the static
 * client, the token cache and the process-wide certificate and TLS settings, and all later
 * instances share them. Login supplies the token that the mail methods take, and GetFolderPath
 * reports the folder found by the last CheckIfNewMailIsAvailable call.
 */
namespace MilaTor
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Threading.Tasks;
    using System.Threading;
    using System.Net.Security;

    /// <summary>
    /// Each instance serves one account, but the HTTP client and token cache are static and shared
    /// by every instance in the process. The folder-path fields are reset and rewritten by every
    /// CheckIfNewMailIsAvailable call, so GetFolderPath describes only the latest poll.
    /// </summary>
    public class MSGraphDotNet
    {
        /// <summary>
        /// Path segment used by ConstructBaseRequestUri when there is no shared mailbox and OAuth2
        /// is off. It gives URIs of the form "&lt;base&gt;/me/...", which address the user the
        /// token belongs to.
        /// </summary>
        private const string _loggedInUserContext = "me";
        private const string _mailFoldersResourceName = "mailFolders";
        private const string _childFoldersResourceName = "childFolders";
        private const string _messagesResourceName = "messages";
        private const string _verbMove = "move";

        /// <summary>
        /// Holds the credentials and poll settings given to the full constructor. The parameterless
        /// constructor leaves it unset, so every method that builds a URI or logs in needs the full
        /// constructor to have run.
        /// </summary>
        private readonly UserAccount account;
        /// <summary>
        /// Base of every URI built through ConstructBaseRequestUri; a non-empty mailboxHostUrl
        /// replaces it. The shared-mailbox check in Login writes its own fixed URL and does not
        /// read this field.
        /// </summary>
        private string _graphV1EndPointBaseUri = "https://graph.microsoft.com/v1.0";
        /// <summary>
        /// Backslash-separated path of the folder being searched. CheckIfNewMailIsAvailable starts
        /// it at PollMailbox, FindMessagesRecusively appends a child name on the way down and cuts
        /// the last segment off on the way back up.
        /// </summary>
        private string parentFolder = string.Empty;
        /// <summary>
        /// Path of the last subfolder FindMessagesRecusively visited, or empty when only the root
        /// folder was searched. GetFolderPath prefers this value over parentFolder.
        /// </summary>
        private string folderHierarchyPath = string.Empty;

        /// <summary>
        /// Value of $top for each page in GetOldestMessageId. A folder of 1200 messages comes back
        /// as pages of 500, 500 and 200, and only the final page is kept.
        /// </summary>
        private readonly int readMsgPageSize = 500;

        /// <summary>
        /// Seconds to wait before a retry when a retriable response carries no Retry-After header.
        /// </summary>
        private readonly int httpDefaultRetryAfter = 3;
        /// <summary>
        /// Highest retry index in GetHttpResponse; the loop runs for indexes 0 through 3, so one
        /// request is sent at most four times.
        /// </summary>
        private readonly int retryHttpRequestCountMax = 3;

        private bool ignoreCertificateErrors;
        /// <summary>
        /// SecurityProtocolType flags stored as an int; 0 selects the TLS 1.1, 1.2 and 1.3 default
        /// in SetCertValidationAndSecurityProtocols.
        /// </summary>
        private int securityProtocols;

        /// <summary>
        /// Cache of token results shared across all instances, keyed by "USER_POLLMAILBOX_CLIENTID"
        /// in upper case. The first constructor creates it, and Login reads and writes it.
        /// </summary>
        private static Dictionary<string, AuthenticationContext> authContextCache;
        /// <summary>
        /// Token context last returned by Login for this instance. It is the same object as the
        /// cache entry, so later changes to its status also show up in the cache.
        /// </summary>
        private AuthenticationContext authResult = null;

        /// <summary>
        /// A single client for the whole process, built by the first constructor that finds it
        /// null. The proxy and certificate settings in force at that moment therefore apply to
        /// every later instance.
        /// </summary>
        private static HttpClient client;
        private static HttpClientHandler handler;

        public MSGraphDotNet()
        {
        }

        /// <summary>
        /// Builds the account first, because CreateHttpClient reads its proxy. Client creation and
        /// the certificate and TLS setup happen together, and only when no static client exists
        /// yet. As a result, ignoreCertErrors and configuredSecurityProtocols given to later
        /// instances are stored but never applied to the process.
        /// </summary>
        public MSGraphDotNet(string ClientId, string userName, SecureString password, string sharedMailbox, string pollMailbox, bool pollSubFolders, int MsgLockTimeoutMins, WebProxy webproxy, 
            string TenantId, SecureString ClientSecret, bool isOAuth2Enabled, bool ignoreCertErrors, int configuredSecurityProtocols, string mailboxHostUrl)
        {
            account = new UserAccount(userName, password, ClientId, TenantId, ClientSecret, sharedMailbox, pollMailbox, pollSubFolders, MsgLockTimeoutMins, webproxy, isOAuth2Enabled);

            // A null or empty host keeps the default Graph v1.0 base.
            if (!string.IsNullOrEmpty(mailboxHostUrl))
                _graphV1EndPointBaseUri = mailboxHostUrl;

            ignoreCertificateErrors = ignoreCertErrors;
            securityProtocols = configuredSecurityProtocols;

            if (client == null)
            {
                CreateHttpClient(account.WebProxy);
                SetCertValidationAndSecurityProtocols();
            }

            if(authContextCache == null)
            {
                authContextCache = new Dictionary<string, AuthenticationContext>();
            }
        }

        public void SetTraceCallback(MyTraceCallback traceCallback)
        {
            Trace.SetCallback(traceCallback);
        }
        public void SetIsEnabledTraceCallback(IsEnabledTraceCallback isEnabledTraceCallback)
        {
            Trace.SetIsEnabledTraceCallback(isEnabledTraceCallback);
        }

        /// <summary>
        /// Creates a handler only when a proxy is given; otherwise the client uses default
        /// settings. The Accept header is set once as a default header, so it goes with every
        /// request, including the token POST in AcquireTokenSilent. The ten-minute timeout bounds
        /// each single send, not the retries in GetHttpResponse.
        /// </summary>
        private static void CreateHttpClient(WebProxy webProxy)
        {
            if (webProxy != null)
            {
                handler = new HttpClientHandler()
                {
                    Proxy = webProxy,
                    UseProxy = true,
                };
                client = new HttpClient(handler);
            }
            else
            {
                client = new HttpClient();
            }

            client.Timeout = TimeSpan.FromMinutes(10);
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        /// <summary>
        /// Lenient callback that SetCertValidationAndSecurityProtocols installs when certificate
        /// errors are to be ignored.
        /// </summary>
        public static bool IgnoreCertificateValidation(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return ValidateServerCertificateMain(sender, certificate, chain, sslPolicyErrors, ignoreCertError: true);
        }

        /// <summary>
        /// Strict callback that SetCertValidationAndSecurityProtocols installs by default.
        /// </summary>
        public static bool CertificateValidation(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return ValidateServerCertificateMain(sender, certificate, chain, sslPolicyErrors, ignoreCertError: false);
        }

        /// <summary>
        /// Decides in three steps. If no policy errors are reported, the certificate passes. If
        /// chain errors are flagged, only the chain statuses decide, whatever other flags are also
        /// set. Otherwise, for example with a name mismatch alone, the result equals
        /// ignoreCertError. With chain errors, a status other than NoError fails under the strict
        /// mode, and a missing chain or status list passes. For example, a chain whose only status
        /// is UntrustedRoot fails under CertificateValidation and passes under
        /// IgnoreCertificateValidation.
        /// </summary>
        private static bool ValidateServerCertificateMain(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors, bool ignoreCertError)
        {
            // If the certificate is a valid, signed certificate, return true.
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                Trace.WriteStr(Trace.TraceIds.General_60, string.Format("MSGraph.CertificateValidation OK (cert.subject={0}, cert.issuer={1})", certificate.Subject, certificate.Issuer));
                return true;
            }
            // check each cert. in the chain
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) != 0)
            {
                Trace.WriteStr(Trace.TraceIds.General_60, "MSGraph.CertificateValidation, RemoteCertificateChainErrors, still check each cert. in chain ... ");
                if (chain != null && chain.ChainStatus != null)
                {
                    foreach (X509ChainStatus status in chain.ChainStatus)
                    {
                        // The self-signed test compares the subject and issuer of the server's own
                        // certificate, not of the chain element the status belongs to. An
                        // untrusted root under a leaf that is not self-signed is therefore handled
                        // by the generic non-NoError branch.
                        if (certificate.Subject == certificate.Issuer && status.Status == X509ChainStatusFlags.UntrustedRoot)
                        {
                            Trace.WriteStr(Trace.TraceIds.General_60, string.Format("MSGraph.CertificateValidation self-signed cert. in chain with untrusted root, issuer={0}", certificate.Issuer));
                            if (!ignoreCertError)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (status.Status != X509ChainStatusFlags.NoError)
                            {
                                // Found cert. chain error
                                Trace.WriteStr(Trace.TraceIds.General_60, string.Format("MSGraph.CertificateValidation error in cert. chain={0}", status.Status));
                                if (!ignoreCertError)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                // Reached when no status fails in strict mode, or when every failure was tolerated
                // in lenient mode.
                return true;
            }
            else
            {
                Trace.WriteStr(Trace.TraceIds.General_60, string.Format("MSGraph.ValidateServerCertificate error={0}", sslPolicyErrors));
                if (ignoreCertError)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Writes process-wide ServicePointManager settings, so the choice affects every connection
        /// that uses them in the process, not just this class. The constructor calls it only once,
        /// right after the static client is created.
        /// </summary>
        private void SetCertValidationAndSecurityProtocols()
        {
            if (ignoreCertificateErrors)
            {
                Trace.WriteStr(Trace.TraceIds.General_60, "MSGraph, AcquireTokenSilent, ignoreCertificateError activated");
                ServicePointManager.ServerCertificateValidationCallback = IgnoreCertificateValidation;
            }
            else
            {
                ServicePointManager.ServerCertificateValidationCallback = CertificateValidation;
            }

            Trace.WriteStr(Trace.TraceIds.General_40, "Security protocol configured value is: " + securityProtocols);
            // A configured value of 0 means "not set" and becomes TLS 1.1, 1.2 and 1.3. That
            // default is also written back into the field, so it appears in the error trace if the
            // assignment fails.
            if (securityProtocols == 0)
            {
                securityProtocols = (int)(SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13);
            }
            try
            {
                // ServicePointManager rejects flag values it does not support by throwing. The
                // catch only logs, so the previous protocol setting stays in force.
                ServicePointManager.SecurityProtocol = (SecurityProtocolType)(securityProtocols);
            }
            catch (System.Exception e)
            {
                string sMsg = Utils.AggregateMessages(e);
                Trace.WriteStr(Trace.TraceIds.General_Error, string.Format("MSGraph:` set SecurityProtocol exception: SecurityProtocolValue={0} Message={1}", securityProtocols, sMsg));
            }
        }

        /// <summary>
        /// Picks the mailbox segment in order of precedence: a shared mailbox wins, then the user
        /// name when OAuth2 is on, else "me". For example, with the default base and SharedMailbox
        /// "box1" the result is ".../v1.0/users/box1" whatever the OAuth2 flag is. The last else-if
        /// always holds when reached, so the result is never empty.
        /// </summary>
        private string ConstructBaseRequestUri(UserAccount userAccount)
        {
            string baseRequestUri = string.Empty;
            if (!string.IsNullOrEmpty(userAccount.SharedMailbox))
            {
                baseRequestUri = string.Format("{0}/users/{1}", _graphV1EndPointBaseUri, userAccount.SharedMailbox);
            }
            else if (userAccount.IsOAuth2Enabled)
            {
                baseRequestUri = string.Format("{0}/users/{1}", _graphV1EndPointBaseUri, userAccount.UserName);
            }
            else if (!userAccount.IsOAuth2Enabled)
            {
                baseRequestUri = string.Format("{0}/{1}", _graphV1EndPointBaseUri, _loggedInUserContext);
            }
            return baseRequestUri;
        }

        /// <summary>
        /// Returns an empty string when listing mail folders succeeds, otherwise a message taken
        /// from the Graph error body, the reason phrase or the exception. The decoded account
        /// Password value is passed as the token argument, so it is sent in the bearer header.
        /// Exceptions never escape this method.
        /// </summary>
        public string TryAccessMailbox()
        {
            Trace.WriteStr(Trace.TraceIds.General_40, "Inside " + nameof(TryAccessMailbox));

            string testAccessMbxErrMsg = string.Empty;
            string requestUri = string.Empty;
            try
            {
                string strPassword = Utils.SecureStringToString(account.Password);
                requestUri = string.Format("{0}/{1}", ConstructBaseRequestUri(account), _mailFoldersResourceName);
                using (HttpResponseMessage httpResponse = GetHttpResponse(requestUri, strPassword, HttpMethod.Get, null, null, out _))
                {
                    if (httpResponse == null)
                    {
                        testAccessMbxErrMsg = $"Empty response returned while verifying the access to the mailbox of the user \"{account.UserName}\"";
                        Trace.WriteStr(Trace.TraceIds.General_10, testAccessMbxErrMsg);
                    }
                    else if(!httpResponse.IsSuccessStatusCode)
                    {
                        // GetJSONObjectFromResponse disposes the response after reading it, but
                        // StatusCode and ReasonPhrase stay readable for the trace below.
                        JObject content = GetJSONObjectFromResponse(httpResponse);
                        if (content != null && content.ContainsKey("error"))
                        {
                            testAccessMbxErrMsg = $" {content["error"]["message"]}";
                        }
                        else
                        {
                            testAccessMbxErrMsg = httpResponse.ReasonPhrase;
                        }
                        Trace.WriteStr(Trace.TraceIds.General_Error, $"Unable to retrieve response for the user {account.UserName}. Response Code is {(int)httpResponse.StatusCode}. Response Message is {httpResponse.ReasonPhrase}");
                    }
                    else
                    {
                        Trace.WriteStr(Trace.TraceIds.General_40, $"{nameof(TryAccessMailbox)}, TestConnection successful");
                    }
                }
            }
            catch (Exception ex)
            {
                string err = Utils.AggregateMessages(ex);
                Trace.WriteStr(Trace.TraceIds.General_Error, $"Exception through while receiving response from {requestUri}. Exception Code is {ex.HResult}, Exception Message is {err}");
                testAccessMbxErrMsg = err;
            }

            return testAccessMbxErrMsg;
        }

        // Requests a new token from the token endpoint using the password grant with the account's credentials.
        public AuthenticationContext AcquireTokenSilent(UserAccount account)
        {
            AuthenticationContext result = new AuthenticationContext();
            try
            {
                string tokenEndpointUrl = "https://login.microsoftonline.com/";

                if (!string.IsNullOrEmpty(account.TenantId))
                {
                    tokenEndpointUrl = tokenEndpointUrl + account.TenantId + $"/oauth2/token";
                }
                else
                {
                    tokenEndpointUrl = tokenEndpointUrl + "common/oauth2/token";
                }

                // Prepare form content to post
                List<KeyValuePair<string, string>> paramsList = new List<KeyValuePair<string, string>>();
                paramsList.Add(new KeyValuePair<string, string>("resource", "https://graph.microsoft.com"));
                paramsList.Add(new KeyValuePair<string, string>("client_id", account.ClientId));
                paramsList.Add(new KeyValuePair<string, string>("grant_type", "password"));
                paramsList.Add(new KeyValuePair<string, string>("username", account.UserName));
                paramsList.Add(new KeyValuePair<string, string>("password", Utils.SecureStringToString(account.Password)));

                // The secret is added only when it is non-blank after trimming, so a public client
                // can log in with just a user name and password.
                if (!string.IsNullOrEmpty(Utils.SecureStringToString(account.ClientSecret).Trim()))
                {
                    paramsList.Add(new KeyValuePair<string, string>("client_secret", Utils.SecureStringToString(account.ClientSecret)));
                }

                FormUrlEncodedContent content = new FormUrlEncodedContent(paramsList);

                // Blocks on the asynchronous POST. It uses the shared client but not
                // GetHttpResponse, so token requests get no retry and no bearer header.
                using (HttpResponseMessage response = client.PostAsync(tokenEndpointUrl, content).ConfigureAwait(false).GetAwaiter().GetResult())
                {
                    // The status code is stored before the success check, so callers such as Login
                    // can tell a failed grant by a code other than 200.
                    result.statusCode = (int)response.StatusCode;
                    if (!response.IsSuccessStatusCode)
                    {
                        result.statusMessage = ConstructErrorMessage(response);
                        Trace.WriteStr(Trace.TraceIds.General_Error, result.statusMessage);
                    }
                    else
                    {
                        JObject json = GetJSONObjectFromResponse(response);
                        result.AccessToken = (string)json["access_token"];
                        result.RefreshToken = (string)json["refresh_token"];
                        DateTime expiresOn = DateTime.UtcNow.AddSeconds((Double)json["expires_in"]);
                        result.ExpiresIn = (long)Utils.ToEpoch(expiresOn);
                        result.ExpiresOn = (long)json["expires_on"];
                        result.statusMessage = response.ReasonPhrase;

                        Trace.WriteStr(Trace.TraceIds.General_40, $"{nameof(AcquireTokenSilent)}, Successfully obtained token information");
                    }
                }
            }
            catch (Exception ex)
            {
                string err = Utils.AggregateMessages(ex);
                Trace.WriteStr(Trace.TraceIds.General_Error, $"{nameof(AcquireTokenSilent)}, exception caught while acquiring the access token. Message is :: {err} ");
                result.statusMessage = err;
            }

            return result;
        }

        /// <summary>
        /// Returns null on an exception or on an already expired token. It returns a result whose
        /// statusCode is not 200 when the grant or the shared-mailbox check fails. With
        /// usingROPCGrant the server is always asked and only a successful result is cached.
        /// Otherwise a cached entry is reused unless it has 600 seconds or less left. When a shared
        /// mailbox is set, a successful login also probes that mailbox's folders.
        /// </summary>
        public AuthenticationContext Login(bool usingROPCGrant)
        {
            DateTime expiryTime;

            try
            {
                // Upper-casing makes the key ignore case: user "Ann", poll folder "Inbox" and
                // client "abc" give "ANN_INBOX_ABC". A null PollMailbox or ClientId throws here,
                // and the catch below turns that into a null return.
                string key = account.UserName.ToUpper() + "_" + account.PollMailbox.ToUpper() + "_" + account.ClientId.ToUpper();
                Trace.WriteStr(Trace.TraceIds.General_60, $"Inside Login(), {nameof(AuthenticationContext)} Cache Key is '{key}'");

                if (usingROPCGrant)
                {
                    Trace.WriteStr(Trace.TraceIds.General_60, $"Test connection for ROPC grant, sending a fresh request to the server to get the tokens for the user='{account.UserName}, PollMailbox='{account.PollMailbox}' and ClientId='{account.ClientId}'.");
                    authResult = AcquireTokenSilent(account);
                    if (authResult.statusCode != 200)
                    {
                        return authResult;
                    }
                    authContextCache[key] = authResult;
                }
                else
                {
                    AuthenticationContext cacheValue = null;
                    authContextCache.TryGetValue(key, out cacheValue);
                    // On a cache miss the new result is stored whether or not the grant succeeded,
                    // so a failed result can sit in the cache until the expiry check below
                    // replaces it.
                    if (cacheValue == null)
                    {
                        Trace.WriteStr(Trace.TraceIds.General_60, $"No tokens found in cache for the user='{account.UserName}, PollMailbox='{account.PollMailbox}' and ClientId='{account.ClientId}'. So, getting tokens again by contacting the server");
                        authResult = AcquireTokenSilent(account);
                        authContextCache[key] = authResult;
                    }
                    else if (Utils.FromEpoch(cacheValue.ExpiresIn).Subtract(DateTime.UtcNow).TotalSeconds <= 600)
                    {
                        Trace.WriteStr(Trace.TraceIds.General_60, $"Existing tokens found in cache for the user='{account.UserName}', PollMailbox='{account.PollMailbox}' and ClientId='{account.ClientId}', but they are about to expire. So, acquiring tokens again by contacting server");
                        authResult = AcquireTokenSilent(account);
                        authContextCache[key] = authResult;
                    }
                    else
                    {
                        Trace.WriteStr(Trace.TraceIds.General_60, $"Existing tokens are alive for the user='{account.UserName}', PollMailbox='{account.PollMailbox}' and ClientId='{account.ClientId}'. So, just use them");
                        authResult = cacheValue;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteStr(Trace.TraceIds.General_Error, $"Exception caught : Unable to acquire the tokens for the user='{account.UserName}', PollMailbox='{account.PollMailbox}' and ClientId='{account.ClientId}'. Exception caught is:'{ex.ToString()}'");
                return null;
            }

            // A failed grant is returned as is, before the expiry check, so its status and message
            // reach the caller.
            if (authResult.statusCode != 200)
            {
                return authResult;
            }
            expiryTime = Utils.FromEpoch(authResult.ExpiresIn);
            // An ExpiresIn of 0 counts as "no expiry" and passes this check. Any other past value
            // makes Login return null.
            if (authResult == null || (authResult.ExpiresIn != 0 && expiryTime < DateTime.UtcNow))
                return null;

            try
            {
                //Trying to get user mailbox folders to verify if the user has access to his mailbox 
                if (!string.IsNullOrEmpty(account.SharedMailbox))
                {
                    // Uses the fixed public Graph v1.0 host, not the configured mailbox host, even
                    // when mailboxHostUrl replaced the base.
                    string url = $"https://graph.microsoft.com/v1.0/users/{account.SharedMailbox}/mailFolders";
                    using (HttpResponseMessage httpResponse = GetHttpResponse(url, authResult.AccessToken, HttpMethod.Get, null, null, out _))
                    {

                        // Overwrites the status on the same object that sits in the cache. A
                        // denied shared mailbox therefore turns a valid token result into, for
                        // example, a 403 result with the Graph error text, both here and in the
                        // cache.
                        authResult.statusCode = (int)httpResponse.StatusCode;
                        if (!httpResponse.IsSuccessStatusCode)
                        {
                            authResult.statusMessage = ConstructErrorMessage(httpResponse);
                            Trace.WriteStr(Trace.TraceIds.General_Error, $"Inside Login(), unable to access the shared mailbox '{account.SharedMailbox}', PollMailbox='{account.PollMailbox}' and ClientId='{account.ClientId}'. Error code:'{authResult.statusCode}', Error message:'{authResult.statusMessage}'");
                        }
                        else
                        {
                            Trace.WriteStr(Trace.TraceIds.General_60, $"Inside Login(), Test access for mailbox folders successful for the shared mailbox '{account.SharedMailbox}', PollMailbox='{account.PollMailbox}' and ClientId='{account.ClientId}'.");
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Trace.WriteStr(Trace.TraceIds.General_Error, $" Exception caught while accessing the mailFolders of the shared mailbox='{account.SharedMailbox}', PollMailbox='{account.PollMailbox}' and ClientId='{account.ClientId}'. Exception caught is '{ex.ToString()}'");
            }

            return authResult;
        }

        /// <summary>
        /// Sends DELETE for the message and returns true only for 204 No Content; any other status
        /// returns false. serverConnectionOk reports whether GetHttpResponse got a non-retriable
        /// answer. Exceptions are logged and rethrown wrapped with the request URI.
        /// </summary>
        public bool DeleteEmail(string messageId, string token, ref bool serverConnectionOk)
        {
            string requestUri = string.Empty;
            try
            {
                //construct graph api request Uri
                requestUri = string.Format("{0}/{1}/{2}", ConstructBaseRequestUri(account), _messagesResourceName, messageId);
                using (HttpResponseMessage httpResponse = GetHttpResponse(requestUri, token, HttpMethod.Delete, null, null, out serverConnectionOk))
                {
                    if (httpResponse == null)
                    {
                        serverConnectionOk = false;
                        Trace.WriteStr(Trace.TraceIds.General_40, "DeleteEmail: request URI=" + requestUri + ", response returned is null");
                        return false;
                    }

                    Trace.WriteStr(Trace.TraceIds.General_40, "DeleteEmail: request URI=" + requestUri + ", response =" + httpResponse.ToString() + "'.");
                    return httpResponse.StatusCode == HttpStatusCode.NoContent;
                }
            }
            catch (Exception ex)
            {
                serverConnectionOk = false;
                var msg = "Deleting email with request URI " + requestUri + " failed with an exception: " + ex.ToString() + ".";
                Trace.WriteStr(Trace.TraceIds.General_Error, msg);
                throw new Exception(msg, ex);
            }
        }

        /// <summary>
        /// Resolves the destination as a folder path through GetFolderId. When that yields nothing,
        /// the given string is used as the destination id itself, so a caller may pass either a
        /// path or an id. Success means 201 Created from the move call.
        /// </summary>
        public bool MoveEmail(string messageId, string folder, string token, ref bool serverConnectionOk)
        {
            string requestUri = string.Empty;
            try
            {
                //construct graph api request Uri
                // There is no way to move based on a folder path ending, Graph api expects the destination folder ID
                // So, use the function GetFolderId() to get the mail folder id
                requestUri = string.Format("{0}/{1}/{2}/{3}", ConstructBaseRequestUri(account), _messagesResourceName, messageId, _verbMove);

                string destinationFolderId = GetFolderId(folder, token);

                if (string.IsNullOrEmpty(destinationFolderId))
                {
                    destinationFolderId = folder;
                }

                // The id is placed into the JSON body by string interpolation, so it is sent as
                // is.
                string body = $"{{\"destinationId\":\"{destinationFolderId}\"}}";

                using (HttpResponseMessage httpResponse = GetHttpResponse(requestUri, token, HttpMethod.Post, body, null, out serverConnectionOk))
                {
                    if (httpResponse == null)
                    {
                        serverConnectionOk = false;
                        Trace.WriteStr(Trace.TraceIds.General_40, "MoveEmail: request URI=" + requestUri + ", response returned is null");
                        return false;
                    }

                    Trace.WriteStr(Trace.TraceIds.General_40, "MoveEmail: request URI=" + requestUri + ", response =" + httpResponse.ToString() + "'.");
                    return httpResponse.StatusCode == HttpStatusCode.Created;
                }
            }
            catch (Exception ex)
            {
                serverConnectionOk = false;
                var msg = "Moving email with requestURI=" + requestUri + " failed with an exception: " + ex.ToString() + ".";
                Trace.WriteStr(Trace.TraceIds.General_Error, msg);
                throw new Exception(msg, ex);
            }
        }

        /// <summary>
        /// PATCHes isRead on the message and reports success only for a 200 answer. A null response
        /// and any exception both give false, and exceptions are not rethrown.
        /// </summary>
        public bool MarkMessageAsRead(string messageId, string token)
        {
            string requestUri = string.Empty;
            try
            {
                //construct graph api request Uri , marking the email as read - isRead' to 'true'
                requestUri = string.Format("{0}/{1}/{2}", ConstructBaseRequestUri(account), _messagesResourceName, messageId);
                string body = $"{{\"isRead\":\"true\"}}";

                using (HttpResponseMessage httpResponse = GetHttpResponse(requestUri, token, new HttpMethod("PATCH"), body, null, out _))
                {
                    return httpResponse != null && httpResponse.StatusCode == HttpStatusCode.OK;
                }
            }
            catch(Exception ex)
            {
                Trace.WriteStr(Trace.TraceIds.General_Error, $"Exception occuring while {nameof(MarkMessageAsRead)}. Request URI: {requestUri}. Exception message is: {ex.ToString()}");
                return false;
            }
        }

        //To fetch the oldest message present in the user's mailbox, using mailbox host URL
        public Tuple<bool, string> GetOldestMessageId(string folderId, string token, bool useLocking, string uniqueId)
        {

            JObject json = new JObject();
            Tuple<bool, string> messageId = null;
            try
            {
                string url = $"{ConstructBaseRequestUri(account)}/{_mailFoldersResourceName}/{folderId}/{_messagesResourceName}?$count=true&$select=id&$orderby=receivedDateTime+desc&$top={readMsgPageSize}";

                while (true)
                {
                    bool serverConnectionOk;
                    using (HttpResponseMessage httpResponse = GetHttpResponse(url, token, HttpMethod.Get, null, null, out serverConnectionOk))
                    {
                        // A null response falls through to GetJSONObjectFromResponse, which
                        // returns null, and the loop then stops as if the folder were empty.
                        if (httpResponse != null && !httpResponse.IsSuccessStatusCode)
                        {
                            Trace.WriteStr(Trace.TraceIds.General_60, $"Response error code inside {nameof(GetOldestMessageId)}: '{httpResponse.StatusCode}'");
                            Trace.WriteStr(Trace.TraceIds.General_60, $"Response error message inside {nameof(GetOldestMessageId)}: '{httpResponse.ReasonPhrase}'");

                            if (httpResponse.Content == null)
                            {
                                string err = $"Response content returned from {nameof(GetHttpResponse)} inside {nameof(GetOldestMessageId)} is null";
                                Trace.WriteStr(Trace.TraceIds.General_60, err);
                                return new Tuple<bool, string>(false, err);
                            }
                            return new Tuple<bool, string>(false, ConstructErrorMessage(httpResponse));
                        }

                        JObject currentPageJson = GetJSONObjectFromResponse(httpResponse);

                        // An empty page ends paging without replacing json, so a trailing empty
                        // page keeps the previous page as the result.
                        if (currentPageJson != null && currentPageJson.ContainsKey("value") && currentPageJson["value"].Count() > 0)
                        {
                            json = currentPageJson;
                        }
                        else
                        {
                            // No messages found
                            break;
                        }

                        if (currentPageJson.ContainsKey("@odata.nextLink") && currentPageJson["@odata.nextLink"] != null)
                        {
                            url = (string)currentPageJson["@odata.nextLink"];
                        }
                        else
                        {
                            // No more pages
                            break;
                        }
                    }
                }

                // Without locking, the oldest message is returned even if another poller holds a
                // lock on it.
                if (!useLocking && json != null && json.ContainsKey("value") && json["value"].Count() > 0)
                {
                    // if locking is not required, return now with the last message
                    return new Tuple<bool, string>(true, (string)json["value"][json["value"].Count() - 1]["id"]);
                }
                else if (json != null && json.ContainsKey("value") && json["value"].Count() > 0)
                {
                    // Only messages on the last page are tried. If all of them are locked, the
                    // method returns null even though older pages may have unlocked messages.
                    for (int i = json["value"].Count() - 1; i >= 0; i--)
                    {
                        var currMailId = (string)json["value"][i]["id"];
                        if (LockMessage(currMailId, token, uniqueId))
                        {
                            return new Tuple<bool, string>(true, currMailId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string err = $"Unable to fetch message from the mailbox during {nameof(GetOldestMessageId)}() with an exception: " + ex.ToString();
                Trace.WriteStr(Trace.TraceIds.General_Error, err);
                messageId = new Tuple<bool, string>(false, err);
            }
            return messageId;
        }

        //Method to check is there are any new emails available or not
        public Tuple<bool, string, bool> CheckIfNewMailIsAvailable(string token, bool useLocking, string uniqueId)
        {
            Tuple<bool, string, bool> newMailAvailable = null;
            Tuple<bool, string> messageId = null;

            try
            {
                //Get folder id for the root mail folder
                string folderId = this.GetFolderId(account.PollMailbox, token);
                parentFolder = account.PollMailbox;
                folderHierarchyPath = string.Empty;
            
                // An unknown poll folder is reported as (false, message, false), which callers can
                // tell apart from a connection failure.
                if (string.IsNullOrEmpty(folderId))
                {
                    return new Tuple<bool, string, bool>(false, $"The mailbox folder \"{account.PollMailbox}\" is not found", false);
                }

                messageId = GetOldestMessageId(folderId, token, useLocking, uniqueId);

                //If we didn't find a message in the root folder and need to poll sub folders, recurse
                if (messageId == null && account.PollSubFolders)
                {
                    var tmpMessageId = FindMessagesRecusively(folderId, token, useLocking, uniqueId);

                    if (tmpMessageId != null && tmpMessageId.Item1 && !string.IsNullOrEmpty(tmpMessageId.Item2))
                    {
                        messageId = tmpMessageId;
                    }
                }

                // The subfolder result is used only when it holds a real id; its error or empty
                // tuples are dropped, and the result stays null.
                newMailAvailable = messageId == null ? null : new Tuple<bool, string, bool>(messageId.Item1, messageId.Item2, false);
                return newMailAvailable;
            }
            catch (Exception ex)
            {
                string err = string.Format("{0} in the mailbox folder {1} failed with an exception {2}", nameof(CheckIfNewMailIsAvailable), account.PollMailbox, ex.ToString());
                Trace.WriteStr(Trace.TraceIds.General_Error, err);
                string customErrString = Utils.AggregateMessages(ex);
                newMailAvailable = new Tuple<bool, string, bool>(false, customErrString, true); //Indicates some exception error while connecting to the server
            }
            return newMailAvailable;
        }

        /// <summary>
        /// Claims a message for this poller. If isMessageLocked reports a live lock, it returns
        /// false without writing. Otherwise it PATCHes the lock property with a new GUID and an
        /// expiry epoch, sending the eTag read just before. If another poller changed the message
        /// in between, the server rejects the stale eTag and no lock is taken. With
        /// MsgLockTimeoutMins of 5 the stored expiry is epoch(now + 5 minutes).
        /// </summary>
        public bool LockMessage(string messageId, string token, string uniqueId)
        {
            Uri baseUri = new Uri(new Uri($"{ConstructBaseRequestUri(account)}/messages/"), messageId);
            string eTag = string.Empty;
            try
            {
                //Check if the mail has already been locked by other MCInstance
                if (isMessageLocked(messageId, token, uniqueId, out eTag))
                {
                    return false;
                }

                //Mail has not been locked yet

                //Attribute name
                string strJson = "{{\"multiValueExtendedProperties\":" +
                                 "[{{\"id\":\"StringArray {{55BB9A71-B122-49ab-B2E2-DFDBAB3408BA}} Name Com.Galtarix.MCInstance\"," +
                                 "\"value\": [\"{0}\", \"{1}\"]" +
                                 "}}]" +
                                 "}}";

                //Value of the attribute
                strJson = string.Format(CultureInfo.InvariantCulture, strJson, Guid.NewGuid().ToString(), 
                                                        Utils.ToEpoch(DateTime.Now.AddMinutes(account.MsgLockTimeoutMins)));

                Trace.WriteStr(Trace.TraceIds.General_20, $"Before sending HTTP PATCH request to lock the message. " +
                    $" lock json='{strJson}', '{nameof(messageId)}='{messageId}' and {nameof(eTag)}='{eTag}'.");

                // The If-Match header turns the PATCH into a conditional update. A 412
                // Precondition Failed answer, meaning the eTag no longer matches, yields false
                // through the status check below.
                using (HttpResponseMessage httpResponse = GetHttpResponse(baseUri.AbsoluteUri, token, new HttpMethod("PATCH"), strJson, eTag, out _))
                {
                    // The extra GET for the updated eTag is sent only when detailed tracing is on,
                    // so it adds no request in normal runs.
                    if (Trace.IsEnabled(Trace.TraceIds.General_60))
                    {
                        string messageHeadersUri = $"{ConstructBaseRequestUri(account)}/{_messagesResourceName}/{messageId}/?$select = internetMessageHeaders";
                        JObject messageHeadersJson = GetJSONObjectFromResponse(GetHttpResponse(messageHeadersUri, token, HttpMethod.Get, null, null, out _));
                        string updatedETag = (string)messageHeadersJson["@odata.etag"];
                        Trace.WriteStr(Trace.TraceIds.General_60, $"After sending HTTP PATCH request to lock the message and after sending another HTTP GET request to get internetMessageHeaders. " +
                            $" lock json='{strJson}', '{nameof(messageId)}='{messageId}' and updated {nameof(eTag)}='{updatedETag}'.");
                    }

                    return httpResponse != null && httpResponse.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException ex)
            {
                HttpWebResponse response = ex.Response as HttpWebResponse;

                if (response != null && response.StatusCode == HttpStatusCode.PreconditionFailed)
                {
                    //Another process locked the mail after first request / lock status unconfirmed
                    //We check for a PreconditionFailed per http://msdn.microsoft.com/en-us/library/hh243648.aspx
                    Trace.WriteStr(Trace.TraceIds.General_Error, $"{nameof(LockMessage)} failed with a pre-condition failed web exception. " +
                        $"Status code is: '{response.StatusCode}' and error message is: '{ex.ToString()}'.");
                    return false;
                }
                else if(ex.Status == WebExceptionStatus.ProtocolError && ex.Message.Contains("Precondition Failed"))
                {
                    // For Polling with Client ID/ Password
                    Trace.WriteStr(Trace.TraceIds.General_Error, $"{nameof(LockMessage)} failed with a protocol error and pre-condition failed web exception. " +
                        $"Status code is: '{response.StatusCode}' and error message is: '{ex.ToString()}'.");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteStr(Trace.TraceIds.General_Error, $"{nameof(LockMessage)} failed with exception '{ex.ToString()}'");
                throw ex;
            }
            return false;
        }

        /// <summary>
        /// Fetches the raw MIME content through the message's $value endpoint. On success it
        /// returns the content stream together with the response. On failure the stream is null and
        /// the response is returned for inspection. The response is not disposed here, so the
        /// caller owns it, and the stream stays readable only while the response is alive.
        /// Exceptions are rethrown wrapped.
        /// </summary>
        public Tuple<Stream, HttpResponseMessage> RetrieveMailMessageAsync(string messageId, string token)
        {
            string requestUri = string.Empty;
            Stream stream = null;
            HttpResponseMessage httpResponse = null;

            try
            {
                // construct graph api request Uri to get $value of an email message 
                // which will fetch the raw email message
                requestUri = string.Format("{0}/{1}/{2}/$value", ConstructBaseRequestUri(account), _messagesResourceName, messageId);
                httpResponse = GetHttpResponse(requestUri, token, HttpMethod.Get, null, null, out _);

                Trace.WriteStr(Trace.TraceIds.General_60, $"Request URL: '{requestUri}', error code:: '{httpResponse.StatusCode}', error description:: '{httpResponse.ReasonPhrase}'");

                if (httpResponse == null || !httpResponse.IsSuccessStatusCode)
                {
                    Trace.WriteStr(Trace.TraceIds.General_Error, $"RetrieveMailMessage: response itself is either null or not success. Error code:  '{ httpResponse.StatusCode}', error description: '{httpResponse.ReasonPhrase}'");

                    if (httpResponse.Content == null)
                    {
                        string err = $"RetrieveMailMessage: response content returned is null";
                        Trace.WriteStr(Trace.TraceIds.General_Error, err);
                    }
                    return new Tuple<Stream, HttpResponseMessage>(stream, httpResponse);
                }
                else
                {
                    stream = httpResponse.Content.ReadAsStreamAsync().ConfigureAwait(false).GetAwaiter().GetResult();
                    return new Tuple<Stream, HttpResponseMessage>(stream, httpResponse);
                }
            }
            catch (Exception ex)
            {
                var msg = $"Retrieving email failed with Exception: '{ex.ToString()}'.";
                Trace.WriteStr(Trace.TraceIds.General_Error, msg);
                throw new Exception(msg, ex);
            }
        }


        /// <summary>
        /// Asks for the root folder count first and requests exactly that many root folders with
        /// $top, so all of them arrive in one page. The first path segment is matched by
        /// displayName, ignoring case. Each further segment is looked up under the previous one by
        /// GetChildFolderId. For "Inbox\Orders\Done" that is one root match and then two child
        /// lookups. An unmatched segment yields an empty id.
        /// </summary>
        public string GetFolderId(string folderName, string token)
        {
            try
            {
                int rootChildFolderCount = GetFolderCount(token);

                if (rootChildFolderCount < 0)
                {
                    return string.Empty;
                }

                // url to get root message folders
                string mailFoldersUrl = $"{ConstructBaseRequestUri(account)}/{_mailFoldersResourceName}?$top={rootChildFolderCount}";

                //check if it is subfolder to be polled and it it then the folderPath should match with displayName
                string[] folderNames = folderName.Split(new char[] { '\\' });

                string subFolderId = string.Empty;

                // fetch folders
                bool serverConnectionOk;
                JObject mailFolders = GetJSONObjectFromResponse(GetHttpResponse(mailFoldersUrl, token, HttpMethod.Get, null, null, out serverConnectionOk));

                if (mailFolders == null)
                {
                    // no folders no results
                    return string.Empty;
                }

                foreach (var folder in mailFolders["value"])
                {
                    if (folderNames[0].Equals((string)folder["displayName"], StringComparison.OrdinalIgnoreCase))
                    {
                        //root child folder found
                        subFolderId = ((string)folder["id"]);
                        break;
                    }
                }

                // An empty segment ends the walk, so a trailing backslash as in "Inbox\Orders\"
                // resolves the same as "Inbox\Orders".
                for (int count = 1; count < folderNames.Length && !string.IsNullOrEmpty(folderNames[count]); count++)
                {
                    subFolderId = GetChildFolderId(subFolderId, folderNames[count], token);
                }

                return subFolderId;
            }
            catch (Exception ex)
            {
                var msg = $"Retreving Folder Id for the folder {folderName} failed with an exception: {ex.ToString()}";
                Trace.WriteStr(Trace.TraceIds.General_Error, msg);
                throw ex;
            }
        }

        /// <summary>
        /// Same matching as for root folders but under parentId. $top is set to the child count so
        /// one page holds every child. A folder with no children, or no matching name, gives an
        /// empty string. Request errors are rethrown wrapped.
        /// </summary>
        private string GetChildFolderId(string parentId, string folderName, string token)
        {
            string folderId = string.Empty;

            string childFolderUrl = string.Empty;

            int folderChildCount = GetFolderCount(token, parentId);

            if (folderChildCount <= 0)
            {
                return string.Empty;
            }

            try
            {
                //url to get the child folders of the folder with given @var parentId
                childFolderUrl = $"{ConstructBaseRequestUri(account)}/{_mailFoldersResourceName}/{parentId}/{_childFoldersResourceName}?$top={folderChildCount}";


                bool serverConnectionOk;
                JObject childFolders = GetJSONObjectFromResponse(GetHttpResponse(childFolderUrl, token, HttpMethod.Get, null, null, out serverConnectionOk));

                if (childFolders == null)
                {
                    return string.Empty;
                }

                foreach (var folder in childFolders["value"])
                {
                    if (folderName.Equals((string)folder["displayName"], StringComparison.OrdinalIgnoreCase))
                    {
                        folderId = ((string)folder["id"]);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                var msg = $"Get child folder id failed with an exception: '{ex.ToString()}'.";
                Trace.WriteStr(Trace.TraceIds.General_Error, msg);
                throw new Exception(msg, ex);
            }

            return folderId;
        }

        //Find messages recursively into each subfolder checking for new messages
        private Tuple<bool, string> FindMessagesRecusively(string rootFolder, string token, bool useLocking, string uniqueId)
        {
            string childFolderUrl = string.Empty;
            Tuple<bool, string> messageId = null;
            try
            {
                childFolderUrl = $"{ConstructBaseRequestUri(account)}/{_mailFoldersResourceName}/{rootFolder}/{_childFoldersResourceName}?$top=100";

                bool serverConnectionOk = false;
                JObject folders = GetJSONObjectFromResponse(GetHttpResponse(childFolderUrl, token, HttpMethod.Get, null, null, out serverConnectionOk));

                // A null folder list reports (false, empty), which CheckIfNewMailIsAvailable
                // ignores because it carries no id.
                if (folders == null)
                {
                    return new Tuple<bool, string>(false, string.Empty);
                }
                if(folders.ContainsKey("value"))
                {
                    foreach (var folder in folders["value"])
                    {
                        rootFolder = (string)folder["id"];
                        messageId = GetOldestMessageId(rootFolder, token, useLocking, uniqueId);
                        if (messageId != null && !messageId.Item1)
                        {
                            return messageId; //Could not connect to the server / not able to poll any message from even the root folder
                        }
                        //For maintain the folder structure and get back to the child folder with highest level of hierarchy
                        folderHierarchyPath = parentFolder + @"\" + (string)folder["displayName"];
                        parentFolder = folderHierarchyPath;
                        if (messageId != null && messageId.Item1)
                        {
                            return messageId;//Found it, so return
                        }

                        messageId = FindMessagesRecusively(rootFolder, token, useLocking, uniqueId);
                        if (messageId != null && messageId.Item1)
                        {
                            return messageId;//Found it, so return
                        }

                    }
                }
                // Climbs one level after this folder's children have been searched without a find,
                // so the next sibling is appended to the correct parent.
                if (parentFolder.Contains(@"\"))
                {
                    parentFolder = parentFolder.Substring(0, parentFolder.LastIndexOf(@"\"));
                }
            }
            catch(Exception ex)
            {
                var msg = "Finding messages recursively failed with an exception: " + ex.ToString();
                Trace.WriteStr(Trace.TraceIds.General_Error, msg);
                messageId = new Tuple<bool, string>(false, ex.Message);
            }
            return messageId;
        }

        /// <summary>
        /// Sends the request and retries 408, 503 and 504 answers. It waits for the Retry-After
        /// delta, or 1 second when that header holds a date, or the default 3 seconds when it is
        /// missing. For example, a 503 with Retry-After 5 sleeps 5000 ms and resends. After four
        /// retriable answers, the last one is returned with serverConnectionOk still false; any
        /// other answer sets it to true. Every retriable answer, the last one included, is followed
        /// by a wait. Exceptions are logged and rethrown.
        /// </summary>
        private HttpResponseMessage GetHttpResponse(string url, string token, HttpMethod method, string bodyContent, string eTag, out bool serverConnectionOk)
        {
            HttpResponseMessage response = null;

            try
            {
                serverConnectionOk = false;
                for (int retryCount = 0; retryCount <= retryHttpRequestCountMax; retryCount++)
                {
                    //To prepare request message for retrieving messages
                    HttpRequestMessage message = CreateHttpRequest(url, token, method, bodyContent, eTag);

                    response = client.SendAsync(message).ConfigureAwait(false).GetAwaiter().GetResult();

                    if (response != null)
                    {
                        Trace.WriteStr(Trace.TraceIds.General_60, "GetHttpResponse, request URI=" + url + ", response =" + response.ToString() + "'.");
                        if (response.StatusCode == HttpStatusCode.RequestTimeout
                            || response.StatusCode == HttpStatusCode.ServiceUnavailable
                            || response.StatusCode == HttpStatusCode.GatewayTimeout)
                        {
                            HttpResponseHeaders responseHeaders = response.Headers;
                            if (responseHeaders != null)
                            {
                                if (responseHeaders.RetryAfter != null)
                                {
                                    TimeSpan timeout = responseHeaders.RetryAfter.Delta ?? TimeSpan.FromSeconds(1);
                                    System.Threading.Thread.Sleep((int)timeout.TotalMilliseconds);
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(httpDefaultRetryAfter * 1000);
                                }
                                continue;   //Retry request
                            }
                        }
                        else
                        {
                            serverConnectionOk = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string err = Utils.AggregateMessages(ex);
                Trace.WriteStr(Trace.TraceIds.General_Error, $"{nameof(GetHttpResponse)}: Exception caught is :: {err} ");
                throw ex;
            }
            return response;
        }

        //To prepare request message for retrieving messages
        private HttpRequestMessage CreateHttpRequest(string url, string token, HttpMethod method, string bodyContent, string eTag)
        {
            HttpRequestMessage message = null;

            try
            {
                message = new HttpRequestMessage(method, url);
                message.Headers.Add(HttpRequestHeader.Authorization.ToString(), "bearer " + token);
                if (!string.IsNullOrEmpty(eTag))
                {
                    message.Headers.IfMatch.ParseAdd(eTag);
                }

                if (bodyContent != null)
                {
                    message.Content = new StringContent(bodyContent, System.Text.Encoding.UTF8, "application/json");
                }
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                if (ex.InnerException != null)
                {
                    err = err + ", Inner exception is : " + ex.InnerException.Message;
                }
                Trace.WriteStr(Trace.TraceIds.General_Error, $"{nameof(CreateHttpRequest)}: Exception caught is :: {err} ");
                throw ex;
            }

            return message;
        }

        //Check if the mail is already locke by other MCInstance
        private bool isMessageLocked(string messageId, string token, string uniqueId, out string eTag)
        {
            eTag = string.Empty;

            string url = string.Empty;
            try
            {
                bool traceEnabled = Trace.IsEnabled(Trace.TraceIds.General_60);
                // graph api url
                url = string.Format("{0}/{1}/{2}?$expand=multiValueExtendedProperties($filter=id%20eq%20'StringArray%20{{55BB9A71-B122-49ab-B2E2-DFDBAB3408BA}}%20Name%20Com.Galtarix.MCInstance')",
                               ConstructBaseRequestUri(account), _messagesResourceName, messageId);

                bool serverConnectionOk;
                // fetch email object json
                var resJson = GetJSONObjectFromResponse(GetHttpResponse(url, token, HttpMethod.Get, null, null, out serverConnectionOk));

                //check for multivalue extnded properties for locking and compare the actual lock time vs the calculated lock
                if (resJson["multiValueExtendedProperties"] == null)
                {
                    // there is not attribute, it is NOT locked for sure, return false now, ETAG is returned for later use
                    eTag = (string)resJson["@odata.etag"];
                    if (traceEnabled)
                    {
                        Trace.WriteStr(Trace.TraceIds.General_60, $"No multiValueExtendedProperties found for the message with {nameof(messageId)} '{messageId}'. So, this message is not locked and it's {nameof(eTag)} is '{eTag}'.");
                    }
                    return false;
                }

                //Check is message is locked
                foreach (var val in resJson["multiValueExtendedProperties"])
                {
                    // value[0] is the GUID written by LockMessage and value[1] the expiry epoch,
                    // the same order LockMessage writes them in.
                    if (((string)val["id"]).Contains(@"Com.Galtarix.MCInstance"))
                    {
                        string lockedAttributeName = (string)val["value"][0];
                        double currLockTimeEpochSecs = (double)val["value"][1];
                        if (traceEnabled)
                        {
                            Trace.WriteStr(Trace.TraceIds.General_60, $"multiValueExtendedProperties found for the message with {nameof(messageId)} '{messageId}' and this message is already locked. locked attribute name is '{lockedAttributeName}', locked time in epoch seconds is '{currLockTimeEpochSecs}' and {nameof(eTag)} is '{eTag}'.");
                        }
                        //check if the lock has expired then return false else return true as it has been locked and lock is has not expired
                        if (Utils.ToEpoch(DateTime.Now) > currLockTimeEpochSecs)
                        {
                            eTag = (string)resJson["@odata.etag"];
                            return false;
                        }

                        Trace.WriteStr(Trace.TraceIds.General_40, $"multiValueExtendedProperties found for the message with {nameof(messageId)} '{messageId}' and this message is already locked and the lock is still alive. locked attribute name is '{lockedAttributeName}', locked time in epoch seconds is '{currLockTimeEpochSecs}' and {nameof(eTag)} is '{eTag}'.");
                        return true;
                    }
                }
                eTag = (string)resJson["@odata.etag"];

                //if we reach here, means the attribute was not found, so return false to promote locking
                return false;
            }
            catch (Exception ex)
            {
                throw new Exception($"Checking if the message is locked failed with exception: '{ex.ToString()}'.", ex);
            }
        }

        /// <summary>
        /// Takes the first CRLF-separated line that contains "AAD" and keeps everything after its
        /// first colon. The remaining pieces are joined with their leading spaces trimmed, so
        /// further colons and the spaces after them disappear. "AAD123: Bad login: retry" becomes
        /// "Bad loginretry". If no line matches, or the line has no colon, the input comes back
        /// unchanged.
        /// </summary>
        private string ExtractAzureExactError(string errorDescription)
        {
            string strErrDescAfterTrim = errorDescription;

            try
            {
                string[] errorLines = strErrDescAfterTrim.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (errorLines.Length > 0)
                {
                    foreach (var line in errorLines)
                    {
                        if (line.Contains("AAD"))
                        {
                            string[] strError = line.Split(new char[] { ':' });
                            if (strError.Length > 1)
                            {
                                strErrDescAfterTrim = string.Empty;
                                for (int i = 1; i < strError.Length; i++)
                                {
                                    strErrDescAfterTrim += strError[i].TrimStart();
                                }
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteStr(Trace.TraceIds.General_Error, $"{nameof(ExtractAzureExactError)} failed with exception: '{ex.ToString()}'");
            }
            return strErrDescAfterTrim;
        }

        /// <summary>
        /// Reads the error body and formats it as "Error code: X" and "Error message: Y" on two
        /// lines. A body that is not JSON uses the status code and reason phrase. A nested error
        /// object gives its code and message; an error string gives that code plus the description
        /// cleaned by ExtractAzureExactError. A successful status with a JSON body leaves both
        /// parts empty. Exceptions are logged and end in a partially filled message.
        /// </summary>
        private string ConstructErrorMessage(HttpResponseMessage response)
        {
            JObject json = GetJSONObjectFromResponse(response);
            string errorCode = string.Empty;
            string errorMessage = string.Empty;

            try
            {
                if (json == null)
                {
                    errorCode = response.StatusCode.ToString();
                    errorMessage = response.ReasonPhrase.ToString();
                }
                else if (!response.IsSuccessStatusCode)
                {
                    if (json.ContainsKey("error") || json.ContainsKey("error_description"))
                    {
                        if (json.ContainsKey("error"))
                        {
                            if (json["error"].HasValues)
                            {
                                errorCode = json["error"]["code"].ToString();
                                errorMessage = json["error"]["message"].ToString();
                            }
                            else
                            {
                                errorCode = json["error"].ToString();
                                if (json.ContainsKey("error_description"))
                                {
                                    errorMessage = ExtractAzureExactError(json["error_description"].ToString());
                                }
                            }
                        }
                    }
                    else
                    {
                        errorCode = response.StatusCode.ToString();
                        errorMessage = response.ReasonPhrase.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteStr(Trace.TraceIds.General_Error, $"{nameof(ConstructErrorMessage)} failed with exception: '{ex.ToString()}'");
            }

            return $"Error code: {errorCode}{Environment.NewLine}Error message: {errorMessage}";
        }

        /// <summary>
        /// Reads the whole body as UTF-8, traces it, parses it into a JObject and then disposes the
        /// response. Bodies containing access or refresh token fields are not traced, so tokens
        /// stay out of the log. A null response returns null. A response without content also
        /// returns null and is not disposed. A body that is not a JSON object throws, and the
        /// exception is rethrown.
        /// </summary>
        private static JObject GetJSONObjectFromResponse(HttpResponseMessage response)
        {
            JObject json = null;
            try
            {
                if (response == null)
                {
                    Trace.WriteStr(Trace.TraceIds.General_60, $"{nameof(GetJSONObjectFromResponse)}, null content returned from the server");
                    return null;
                }

                if (response.Content != null)
                {
                    var byteArray = response.Content.ReadAsByteArrayAsync().ConfigureAwait(false).GetAwaiter().GetResult();

                    string responseJSONMessages = Encoding.UTF8.GetString(byteArray);
                    if (responseJSONMessages.Contains("\"access_token\"") || responseJSONMessages.Contains("\"refresh_token\""))
                    {
                        Trace.WriteStr(Trace.TraceIds.General_60, "Response content returned from server: '<token response omitted>'.");
                    }
                    else
                    {
                        Trace.WriteStr(Trace.TraceIds.General_60, $"Response content returned from server: '{responseJSONMessages}'.");
                    }

                    //Deserialize the json email formatted and simplify the email fields
                    json = (JObject)JsonConvert.DeserializeObject(responseJSONMessages);

                    //Dispose the response after getting response in JSON format
                    response.Dispose();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteStr(Trace.TraceIds.General_Error, $" Exception caught while getting JSON response from the received HTTP response. Exception caught is  ::  {ex.ToString()} ");
                throw ex;
            }
            return json;
        }

        /// <summary>
        /// Joins the machine name and the given id as "MACHINE:id", so "HOST1" and "7" give
        /// "HOST1:7".
        /// </summary>
        private static string ComputeInstanceID(string uniqueId)
        {
            return $"{Environment.MachineName}:{uniqueId}";
        }

        public int GetFolderCount(string token, string parentId = null)
        {
            int folderCount = 0;

            string folderCountUrl = string.Empty;
            try
            {
                // url to get root message folders
                // If parentId is provided, it gets the count of child folders for the given parent folder
                if (!string.IsNullOrEmpty(parentId))
                {
                    folderCountUrl = $"{ConstructBaseRequestUri(account)}/{_mailFoldersResourceName}/{parentId}/{_childFoldersResourceName}?$count=true";
                }
                else
                {
                    folderCountUrl = $"{ConstructBaseRequestUri(account)}/{_mailFoldersResourceName}?$count=true";
                }

                bool serverConnectionOk;
                // fetch folders
                using (HttpResponseMessage httpResp = GetHttpResponse(folderCountUrl, token, HttpMethod.Get, null, null, out serverConnectionOk))
                {
                    if (!httpResp.IsSuccessStatusCode)
                    {
                        string error = ConstructErrorMessage(httpResp);
                        httpResp.Dispose();
                        throw new Exception(error);
                    }

                    JObject mailFolders = GetJSONObjectFromResponse(httpResp);

                    if (mailFolders == null)
                    {
                        return 0;
                    }

                    folderCount = (int)mailFolders["@odata.count"];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteStr(Trace.TraceIds.General_Error, $" Exception caught while getting the folder count. Exception caught is  ::  {ex.ToString()} ");
                throw ex;
            }
            return folderCount;
        }

        /// <summary>
        /// Returns the subfolder path where the last poll found its message, or the poll folder
        /// when the root folder was searched alone.
        /// </summary>
        public string GetFolderPath()
        {
            if (string.IsNullOrEmpty(this.folderHierarchyPath))
            {
                return this.parentFolder;
            }
            else
            {
                return this.folderHierarchyPath;
            }
        }
    }
}

// Stands in for the Microsoft identity platform token endpoint (/<tenant>/oauth2/token, password grant) and the
// Microsoft Graph v1.0 mail calls MilaTor.MSGraphDotNet makes. It is reached as an HTTP proxy on 127.0.0.1: a
// CONNECT to login.microsoftonline.com:443 or graph.microsoft.com:443 is answered here and the TLS session is
// served with the given certificate; plain HTTP requests are served too. Mailboxes are sub folders of the given
// folder (mail folders are directories, messages are .eml files, newest first by write time); accounts.txt
// there holds "user password" lines. Read flags and extended properties are kept in memory, with an ETag per message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace GraphStub
{
    public class GraphServer
    {
        private class MessageState
        {
            public int Version = 1;
            public bool IsRead;
            public JArray Properties;
        }

        private class Request
        {
            public string Method, BaseUrl, Path, Query, Mailbox, User;
            public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, string> Args;
            public string Body;
        }

        private readonly TcpListener _listener;
        private readonly string _folder;
        private readonly X509Certificate2 _certificate;
        private readonly Dictionary<string, Tuple<string, DateTime>> _tokens = new Dictionary<string, Tuple<string, DateTime>>();
        private readonly Dictionary<string, MessageState> _messages = new Dictionary<string, MessageState>();

        public GraphServer(int port, string folder, X509Certificate2 certificate)
        {
            _folder = Path.GetFullPath(folder);
            _certificate = certificate;
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                try { while (true) { TcpClient c = _listener.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop() => _listener.Stop();

        /// <summary>
        /// Loads server.pfx from the folder; when missing, first makes it with openssl, self-signed for both hosts
        /// (cert.pem beside it is what a client must trust, e.g. with cert-sync --user).
        /// </summary>
        public static X509Certificate2 LoadOrCreateCertificate(string folder)
        {
            string pfx = Path.Combine(folder, "server.pfx");
            if (!File.Exists(pfx))
            {
                Directory.CreateDirectory(folder);
                OpenSsl(folder, "req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -days 30 -subj /CN=graph.microsoft.com"
                    + " -addext subjectAltName=DNS:graph.microsoft.com,DNS:login.microsoftonline.com");
                OpenSsl(folder, "pkcs12 -export -in cert.pem -inkey key.pem -out server.pfx -passout pass: -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
            }
            return new X509Certificate2(pfx, "");
        }

        private static void OpenSsl(string folder, string args)
        {
            var start = new System.Diagnostics.ProcessStartInfo("openssl", args) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardError = true };
            using (var p = System.Diagnostics.Process.Start(start))
            {
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("openssl " + args + ": " + err);
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                Stream s = client.GetStream();
                string scheme = "http", tunnelHost = null;
                try
                {
                    for (Request r; (r = ReadRequest(s)) != null;)
                    {
                        if (r.Method == "CONNECT")
                        {
                            tunnelHost = r.Path.Split(':')[0];
                            Write(s, "HTTP/1.1 200 Connection established\r\n\r\n");
                            var ssl = new SslStream(s);
                            ssl.AuthenticateAsServer(_certificate, false, SslProtocols.Tls12, false);
                            s = ssl;
                            scheme = "https";
                            continue;
                        }
                        if (r.Path.StartsWith("http"))
                        {
                            var uri = new Uri(r.Path + r.Query);
                            r.Path = uri.AbsolutePath;
                            r.Query = uri.Query;
                        }
                        r.BaseUrl = scheme + "://" + (tunnelHost ?? r.Headers["Host"]);
                        r.Args = r.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                            .Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => Uri.UnescapeDataString(p[0]).Trim(), p => p.Length > 1 ? Uri.UnescapeDataString(p[1].Replace('+', ' ')).Trim() : "");
                        Tuple<int, JObject> result;
                        lock (_messages)
                        {
                            result = r.Path.EndsWith("/oauth2/token") ? Token(r) : Graph(r);
                        }
                        Respond(s, result.Item1, result.Item2, r.Method);
                    }
                }
                catch (Exception e) when (e is IOException || e is AuthenticationException) { }
                finally { s.Dispose(); }
            }
        }

        private Tuple<int, JObject> Token(Request r)
        {
            var form = r.Body.Split('&').Select(p => p.Split(new[] { '=' }, 2))
                .ToDictionary(p => p[0], p => WebUtility.UrlDecode(p.Length > 1 ? p[1] : ""));
            form.TryGetValue("username", out string user);
            form.TryGetValue("password", out string password);
            if (!form.TryGetValue("grant_type", out string grant) || grant != "password" || string.IsNullOrEmpty(form.ContainsKey("client_id") ? form["client_id"] : null))
            {
                return AuthError("invalid_request", "AADSTS900144: The request body must contain grant_type=password and client_id.");
            }
            string accounts = Path.Combine(_folder, "accounts.txt");
            bool known = File.Exists(accounts) && File.ReadAllLines(accounts).Select(l => l.Split(new[] { ' ' }, 2))
                .Any(a => a.Length == 2 && string.Equals(a[0], user, StringComparison.OrdinalIgnoreCase) && a[1] == password);
            if (!known)
            {
                return AuthError("invalid_grant", "AADSTS50126: Error validating credentials due to invalid username or password.");
            }
            string token = Guid.NewGuid().ToString("N");
            DateTime expires = DateTime.UtcNow.AddHours(1);
            _tokens[token] = Tuple.Create(user, expires);
            return Tuple.Create(200, new JObject
            {
                ["token_type"] = "Bearer", ["resource"] = form.ContainsKey("resource") ? form["resource"] : "",
                ["access_token"] = token, ["refresh_token"] = Guid.NewGuid().ToString("N"), ["expires_in"] = "3600",
                ["expires_on"] = ((long)(expires - new DateTime(1970, 1, 1)).TotalSeconds).ToString()
            });
        }

        private static Tuple<int, JObject> AuthError(string error, string description)
        {
            return Tuple.Create(400, new JObject { ["error"] = error, ["error_description"] = description + "\r\nTrace ID: " + Guid.NewGuid() });
        }

        private static Tuple<int, JObject> GraphError(int status, string code, string message)
        {
            return Tuple.Create(status, new JObject { ["error"] = new JObject { ["code"] = code, ["message"] = message } });
        }

        private Tuple<int, JObject> Graph(Request r)
        {
            string auth = r.Headers.ContainsKey("Authorization") ? r.Headers["Authorization"] : "";
            string token = auth.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase) ? auth.Substring(7) : "";
            if (!_tokens.TryGetValue(token, out Tuple<string, DateTime> owner) || owner.Item2 < DateTime.UtcNow)
            {
                return GraphError(401, "InvalidAuthenticationToken", "Access token is empty, invalid or expired.");
            }
            string[] seg = r.Path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
            int i = seg.Length > 2 && seg[1] == "users" ? 3 : seg.Length > 1 && seg[1] == "me" ? 2 : -1;
            string mailbox = i == 3 ? seg[2] : owner.Item1;
            string root = Path.Combine(_folder, mailbox);
            if (seg.Length < 3 || seg[0] != "v1.0" || i < 0)
            {
                return GraphError(400, "BadRequest", "Unsupported request " + r.Path);
            }
            if (!Directory.Exists(root))
            {
                return GraphError(404, "ErrorInvalidUser", "The requested user '" + mailbox + "' is invalid.");
            }
            string[] rest = seg.Skip(i).ToArray();
            string kind = rest.Length > 0 ? rest[0] : "";

            if (kind == "mailFolders" && r.Method == "GET" && (rest.Length == 1 || rest.Length == 3 && rest[2] == "childFolders"))
            {
                string parent = rest.Length == 1 ? root : FromId(root, rest[1]);
                if (parent == null || !Directory.Exists(parent)) return GraphError(404, "ErrorItemNotFound", "The specified object was not found in the store.");
                string[] dirs = Directory.GetDirectories(parent).OrderBy(d => d, StringComparer.OrdinalIgnoreCase).ToArray();
                var list = dirs.Take(r.Args.ContainsKey("$top") ? int.Parse(r.Args["$top"]) : 10)
                    .Select(d => new JObject { ["id"] = ToId(root, d), ["displayName"] = Path.GetFileName(d), ["childFolderCount"] = Directory.GetDirectories(d).Length });
                var page = new JObject { ["value"] = new JArray(list) };
                if (r.Args.ContainsKey("$count")) page["@odata.count"] = dirs.Length;
                return Tuple.Create(200, page);
            }
            if (kind == "mailFolders" && r.Method == "GET" && rest.Length == 3 && rest[2] == "messages")
            {
                string folder = FromId(root, rest[1]);
                if (folder == null || !Directory.Exists(folder)) return GraphError(404, "ErrorItemNotFound", "The specified object was not found in the store.");
                FileInfo[] mails = new DirectoryInfo(folder).GetFiles("*.eml").OrderByDescending(f => f.LastWriteTimeUtc).ThenBy(f => f.Name).ToArray();
                int skip = r.Args.ContainsKey("$skip") ? int.Parse(r.Args["$skip"]) : 0, top = r.Args.ContainsKey("$top") ? int.Parse(r.Args["$top"]) : 10;
                var page = new JObject { ["@odata.count"] = mails.Length, ["value"] = new JArray(mails.Skip(skip).Take(top).Select(f => new JObject { ["id"] = ToId(root, f.FullName) })) };
                if (skip + top < mails.Length)
                {
                    page["@odata.nextLink"] = r.BaseUrl + r.Path + "?" + string.Join("&", r.Args.Where(a => a.Key != "$skip").Select(a => a.Key + "=" + Uri.EscapeDataString(a.Value)))
                        + "&$skip=" + (skip + top);
                }
                return Tuple.Create(200, page);
            }
            if (kind != "messages" || rest.Length < 2)
            {
                return GraphError(400, "BadRequest", "Unsupported request " + r.Path);
            }

            string path = FromId(root, rest[1]);
            if (path == null || !File.Exists(path)) return GraphError(404, "ErrorItemNotFound", "The specified object was not found in the store.");
            string id = ToId(root, path);
            if (!_messages.TryGetValue(id, out MessageState state)) _messages[id] = state = new MessageState();
            string op = rest.Length > 2 ? rest[2] : "";

            if (r.Method == "GET" && op == "$value")
            {
                return Tuple.Create(200, new JObject { ["$value"] = File.ReadAllText(path) });
            }
            if (r.Method == "GET" && op == "")
            {
                return Tuple.Create(200, Message(id, path, state, r.Args.ContainsKey("$expand")));
            }
            if (r.Method == "PATCH" && op == "")
            {
                if (r.Headers.ContainsKey("If-Match") && r.Headers["If-Match"] != ETag(state))
                {
                    return GraphError(412, "ErrorIrresolvableConflict", "The change key passed in the request does not match the current change key for the item.");
                }
                JObject change = JObject.Parse(r.Body);
                if (change["isRead"] != null) state.IsRead = (bool)change["isRead"];
                if (change["multiValueExtendedProperties"] is JArray props)
                {
                    state.Properties = new JArray((state.Properties ?? new JArray()).Where(p => !props.Any(n => (string)n["id"] == (string)p["id"])).Concat(props));
                }
                state.Version++;
                return Tuple.Create(200, Message(id, path, state, false));
            }
            if (r.Method == "DELETE" && op == "")
            {
                File.Delete(path);
                _messages.Remove(id);
                return Tuple.Create(204, (JObject)null);
            }
            if (r.Method == "POST" && op == "move")
            {
                string target = FromId(root, (string)JObject.Parse(r.Body)["destinationId"]);
                if (target == null || !Directory.Exists(target)) return GraphError(404, "ErrorItemNotFound", "The destination folder was not found.");
                string moved = Path.Combine(target, Path.GetFileName(path));
                File.Move(path, moved);
                _messages.Remove(id);
                _messages[ToId(root, moved)] = state;
                return Tuple.Create(201, Message(ToId(root, moved), moved, state, false));
            }
            return GraphError(400, "BadRequest", "Unsupported request " + r.Method + " " + r.Path);
        }

        private static JObject Message(string id, string path, MessageState state, bool expand)
        {
            var json = new JObject
            {
                ["@odata.etag"] = ETag(state), ["id"] = id, ["isRead"] = state.IsRead,
                ["receivedDateTime"] = File.GetLastWriteTimeUtc(path).ToString("yyyy-MM-ddTHH:mm:ssZ")
            };
            if (expand && state.Properties != null) json["multiValueExtendedProperties"] = state.Properties;
            return json;
        }

        private static string ETag(MessageState state) => "W/\"" + state.Version + "\"";

        private static string ToId(string root, string path)
        {
            string rel = path.Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(rel)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        private static string FromId(string root, string id)
        {
            try
            {
                string b64 = id.Replace('-', '+').Replace('_', '/');
                string rel = Encoding.UTF8.GetString(Convert.FromBase64String(b64.PadRight(b64.Length + (4 - b64.Length % 4) % 4, '=')));
                return rel.Split('/').Contains("..") ? null : Path.Combine(root, rel.Replace('/', Path.DirectorySeparatorChar));
            }
            catch (FormatException)
            {
                return null;
            }
        }

        private static Request ReadRequest(Stream s)
        {
            string line = ReadLine(s);
            if (string.IsNullOrEmpty(line)) return null;
            string[] parts = line.Split(' ');
            int q = parts[1].IndexOf('?');
            var r = new Request { Method = parts[0], Path = q < 0 ? parts[1] : parts[1].Substring(0, q), Query = q < 0 ? "" : parts[1].Substring(q) };
            while (!string.IsNullOrEmpty(line = ReadLine(s)))
            {
                int ix = line.IndexOf(':');
                r.Headers[line.Substring(0, ix).Trim()] = line.Substring(ix + 1).Trim();
            }
            if (r.Headers.TryGetValue("Expect", out string expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
            {
                Write(s, "HTTP/1.1 100 Continue\r\n\r\n");
            }
            byte[] body = new byte[r.Headers.ContainsKey("Content-Length") ? int.Parse(r.Headers["Content-Length"]) : 0];
            for (int read = 0, n; read < body.Length; read += n)
            {
                if ((n = s.Read(body, read, body.Length - read)) == 0) return null;
            }
            r.Body = Encoding.UTF8.GetString(body);
            return r;
        }

        private static void Respond(Stream s, int status, JObject json, string method)
        {
            bool mime = json != null && json["$value"] != null;
            byte[] body = json == null ? new byte[0] : Encoding.UTF8.GetBytes(mime ? (string)json["$value"] : json.ToString());
            Write(s, "HTTP/1.1 " + status + " " + (HttpStatusCode)status + "\r\nrequest-id: " + Guid.NewGuid() + "\r\n"
                + (json == null ? "" : "Content-Type: " + (mime ? "text/plain" : "application/json; charset=utf-8") + "\r\n")
                + "Content-Length: " + body.Length + "\r\n\r\n");
            s.Write(body, 0, body.Length);
            s.Flush();
        }

        private static void Write(Stream s, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            s.Write(bytes, 0, bytes.Length);
            s.Flush();
        }

        private static string ReadLine(Stream s)
        {
            var line = new StringBuilder();
            for (int b; (b = s.ReadByte()) != '\n';)
            {
                if (b < 0) return line.Length == 0 ? null : line.ToString();
                if (b != '\r') line.Append((char)b);
            }
            return line.ToString();
        }
    }
}

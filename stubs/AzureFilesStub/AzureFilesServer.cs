// Stands in for the Azure Files REST service (a storage account's file endpoint), reached as an HTTP proxy
// on 127.0.0.1. Each share is a sub folder of the given folder. Serves the calls PeltaTra.Services.AzureFiles
// makes: create, list (with timestamps), download, rename and delete of files and directories.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;

namespace AzureFilesStub
{
    public class AzureFilesServer
    {
        private readonly TcpListener _listener;
        private readonly string _folder;

        public AzureFilesServer(int port, string folder)
        {
            _folder = Path.GetFullPath(folder);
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

        private void Serve(TcpClient client)
        {
            using (client)
            using (Stream s = client.GetStream())
            {
                try
                {
                    string requestLine;
                    while ((requestLine = ReadLine(s)) != null && requestLine.Length > 0)
                    {
                        string[] parts = requestLine.Split(' ');
                        var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        for (string line; (line = ReadLine(s)) != null && line.Length > 0;)
                        {
                            int ix = line.IndexOf(':');
                            headers[line.Substring(0, ix).Trim()] = line.Substring(ix + 1).Trim();
                        }
                        headers.TryGetValue("Content-Length", out string len);
                        byte[] body = new byte[len == null ? 0 : int.Parse(len)];
                        for (int read = 0; read < body.Length;) read += s.Read(body, read, body.Length - read);
                        Uri uri = parts[1].StartsWith("http") ? new Uri(parts[1]) : new Uri("http://" + headers["Host"] + parts[1]);
                        Handle(s, parts[0], uri, headers);
                    }
                }
                catch (IOException) { }
            }
        }

        private void Handle(Stream s, string method, Uri uri, Dictionary<string, string> headers)
        {
            var query = uri.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split('=')).ToDictionary(p => p[0], p => p.Length > 1 ? Uri.UnescapeDataString(p[1]) : "");
            query.TryGetValue("comp", out string comp);
            bool isDir = query.ContainsKey("restype");
            string path = MapPath(uri.AbsolutePath);
            string account = uri.Host.Split('.')[0];

            if (!headers.TryGetValue("Authorization", out string auth) || !auth.StartsWith("SharedKey " + account + ":"))
            {
                Error(s, 403, "AuthenticationFailed", "No SharedKey authorization for account " + account);
            }
            else if (method == "PUT" && comp == "rename")
            {
                string source = headers["x-ms-file-rename-source"];
                string from = MapPath(Uri.TryCreate(source, UriKind.Absolute, out Uri src) ? src.AbsolutePath : source);
                if (!(isDir ? Directory.Exists(from) : File.Exists(from))) Error(s, 404, "ResourceNotFound", source);
                else if (File.Exists(path) || Directory.Exists(path)) Error(s, 409, "ResourceAlreadyExists", uri.AbsolutePath);
                else
                {
                    if (isDir) Directory.Move(from, path); else File.Move(from, path);
                    Reply(s, 200, path, null);
                }
            }
            else if (method == "PUT" && comp == null && headers.TryGetValue("x-ms-type", out string type) && type == "file")
            {
                if (!Directory.Exists(Path.GetDirectoryName(path))) { Error(s, 404, "ParentNotFound", uri.AbsolutePath); return; }
                using (var f = new FileStream(path, FileMode.Create)) f.SetLength(long.Parse(headers["x-ms-content-length"]));
                Reply(s, 201, path, null);
            }
            else if (method == "GET" && comp == "list" && isDir)
            {
                if (!Directory.Exists(path)) { Error(s, 404, "ResourceNotFound", uri.AbsolutePath); return; }
                query.TryGetValue("prefix", out string prefix);
                var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                xml.AppendFormat("<EnumerationResults ServiceEndpoint=\"{0}\" ShareName=\"{1}\" DirectoryPath=\"\"><Prefix>{2}</Prefix><Entries>",
                    SecurityElement.Escape(uri.GetLeftPart(UriPartial.Authority) + "/"), SecurityElement.Escape(uri.Segments[1].TrimEnd('/')), SecurityElement.Escape(prefix));
                foreach (string e in Directory.EnumerateFileSystemEntries(path, (prefix ?? "") + "*").OrderBy(e => e, StringComparer.Ordinal))
                {
                    bool d = Directory.Exists(e);
                    var info = d ? (FileSystemInfo)new DirectoryInfo(e) : new FileInfo(e);
                    xml.AppendFormat("<{0}><Name>{1}</Name><Properties>{2}<CreationTime>{3:o}</CreationTime><LastWriteTime>{4:o}</LastWriteTime></Properties></{0}>",
                        d ? "Directory" : "File", SecurityElement.Escape(info.Name), d ? "" : "<Content-Length>" + ((FileInfo)info).Length + "</Content-Length>",
                        info.CreationTimeUtc, info.LastWriteTimeUtc);
                }
                xml.Append("</Entries><NextMarker /></EnumerationResults>");
                Reply(s, 200, null, Encoding.UTF8.GetBytes(xml.ToString()), "application/xml");
            }
            else if (method == "GET" && comp == null && !isDir)
            {
                if (!File.Exists(path)) Error(s, 404, "ResourceNotFound", uri.AbsolutePath);
                else Reply(s, 200, path, File.ReadAllBytes(path), "application/octet-stream");
            }
            else if (method == "DELETE" && comp == null)
            {
                if (!(isDir ? Directory.Exists(path) : File.Exists(path))) Error(s, 404, "ResourceNotFound", uri.AbsolutePath);
                else if (isDir && Directory.EnumerateFileSystemEntries(path).Any()) Error(s, 409, "DirectoryNotEmpty", uri.AbsolutePath);
                else
                {
                    if (isDir) Directory.Delete(path); else File.Delete(path);
                    Reply(s, 202, null, null);
                }
            }
            else
            {
                Error(s, 400, "UnsupportedHttpVerb", method + " " + uri.PathAndQuery);
            }
        }

        private string MapPath(string urlPath)
        {
            return Path.Combine(_folder, Uri.UnescapeDataString(urlPath).Trim('/').Replace('/', Path.DirectorySeparatorChar));
        }

        private static void Error(Stream s, int status, string code, string message)
        {
            byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><Error><Code>" + code + "</Code><Message>"
                + SecurityElement.Escape(message) + "</Message></Error>");
            Reply(s, status, null, body, "application/xml", "x-ms-error-code: " + code + "\r\n");
        }

        private static void Reply(Stream s, int status, string path, byte[] body, string contentType = null, string extra = "")
        {
            var head = new StringBuilder("HTTP/1.1 " + status + " " + ((HttpStatusCode)status) + "\r\n");
            head.Append("x-ms-version: 2023-11-03\r\nx-ms-request-id: " + Guid.NewGuid() + "\r\n" + extra);
            if (path != null && (File.Exists(path) || Directory.Exists(path)))
            {
                DateTime modified = File.GetLastWriteTimeUtc(path);
                head.Append("ETag: \"0x" + modified.Ticks.ToString("X") + "\"\r\nLast-Modified: " + modified.ToString("R", CultureInfo.InvariantCulture) + "\r\n");
                if (File.Exists(path)) head.Append("x-ms-type: File\r\n");
            }
            if (contentType != null) head.Append("Content-Type: " + contentType + "\r\n");
            head.Append("Content-Length: " + (body?.Length ?? 0) + "\r\n\r\n");
            byte[] h = Encoding.ASCII.GetBytes(head.ToString());
            s.Write(h, 0, h.Length);
            if (body != null) s.Write(body, 0, body.Length);
            s.Flush();
        }

        private static string ReadLine(Stream s)
        {
            var line = new StringBuilder();
            for (int b; (b = s.ReadByte()) != '\n';)
            {
                if (b < 0) return null;
                if (b != '\r') line.Append((char)b);
            }
            return line.ToString();
        }
    }
}

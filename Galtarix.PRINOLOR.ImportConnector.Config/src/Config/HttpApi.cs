namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Security.Principal;
    using System.Text;
    using log4net;

    /// <summary>
    /// URL reservations and SSL certificate bindings of the connector's web service, made with
    /// netsh on Windows. Elsewhere the service binds without them, so nothing is reserved.
    /// </summary>
    internal static class HttpApi
    {
        private static ILog _logger = LogManager.GetLogger(typeof(HttpApi));

        private static bool IsWindows
        {
            get { return System.Environment.OSVersion.Platform == System.PlatformID.Win32NT; }
        }

        /// <summary>
        /// URL reservations (Key = URL, Value = the netsh text of the entry).
        /// </summary>
        public static Dictionary<string, string> QueryHttpNamespaceAcls()
        {
            Dictionary<string, string> reservations = new Dictionary<string, string>();
            if (!IsWindows)
                return reservations;
            string url = null;
            foreach (string line in Netsh("http show urlacl").Split('\n'))
            {
                int index = line.IndexOf("URL");
                if (index >= 0 && line.IndexOf(':', index) > 0)
                {
                    url = line.Substring(line.IndexOf(':', index) + 1).Trim();
                    reservations[url] = string.Empty;
                }
                else if (url != null)
                {
                    reservations[url] += line.Trim() + " ";
                }
            }
            return reservations;
        }

        public static void RemoveReservation(string url)
        {
            _logger.Info("Remove URL reservation " + url);
            if (IsWindows)
                Netsh(string.Format("http delete urlacl url={0}", url));
        }

        public static void ModifyReservation(string url, NTAccount account, bool remove)
        {
            _logger.Info(string.Format("{0} URL reservation {1} for {2}", remove ? "Remove" : "Add", url, account));
            if (IsWindows)
                Netsh(remove ? string.Format("http delete urlacl url={0}", url)
                             : string.Format("http add urlacl url={0} user=\"{1}\"", url, account));
        }

        public static void BindCertificate(string ip, int port, string thumbprint)
        {
            _logger.Info(string.Format("Bind certificate {0} to {1}:{2}", thumbprint, ip, port));
            if (IsWindows)
                Netsh(string.Format("http add sslcert ipport={0}:{1} certhash={2} appid={{{3}}}",
                    ip, port, thumbprint, System.Guid.NewGuid()));
        }

        /// <summary>
        /// Keeps the hex digits of a thumbprint pasted with spaces, line breaks or marks such as U+200E.
        /// </summary>
        public static string RemoveNonPrintableCharacters(string text)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in text ?? string.Empty)
            {
                if (c >= 0x21 && c <= 0x7E)
                    result.Append(c);
            }
            return result.ToString();
        }

        private static string Netsh(string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("netsh", arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.CreateNoWindow = true;
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}

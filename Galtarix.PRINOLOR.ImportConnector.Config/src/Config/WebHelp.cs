namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Opens a page of the HTML help in the browser.
    /// </summary>
    public class WebHelp
    {
        public static readonly WebHelp Instance = new WebHelp();

        private WebHelp()
        {
        }

        public void ShowHelp(string path)
        {
            ShellOpen(path);
        }

        /// <summary>
        /// Opens a file, folder or URL with the program the desktop assigns to it (xdg-open off Windows).
        /// </summary>
        internal static void ShellOpen(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                ProcessStartInfo info = new ProcessStartInfo("xdg-open", "\"" + target + "\"");
                info.UseShellExecute = false;
                Process.Start(info);
            }
            else
            {
                Process.Start(target);
            }
        }
    }
}

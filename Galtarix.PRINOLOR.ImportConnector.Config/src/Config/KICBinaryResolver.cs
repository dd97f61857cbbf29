/*
 * Registers a fallback assembly resolver that loads missing DLLs from an install folder read from
 * the local machine registry. InitializeAssemblyLoader reads that path and hooks
 * AppDomain.AssemblyResolve. From then on, the handler answers each failed load by probing that
 * folder.
 */
namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
    using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
    using Microsoft.Win32;
    using System;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public class KICBinaryResolver
    {
        public const string cm_strAscentCaptureKey = @"Software\Galtarix Image Products\Ascent Capture";
        public const string cm_strTypeLibPathStringValue = "ExePath";
        private static string m_strTypeLibPath;

        /// <summary>
        /// Takes the simple name before the first comma of the requested full name, so "Foo,
        /// Version=..., Culture=..." becomes "Foo", then loads Foo.dll from the stored folder if it
        /// exists. Returning null lets the runtime report the load as failed.
        /// </summary>
        private static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            LogRegistry.GetLoggerInstance().LogInfo(typeof(KICBinaryResolver), "Loading dll:" + args.Name);
            string[] assemblyNameParts = args.Name.Split(new char[] { ',' });
            if (File.Exists(m_strTypeLibPath + @"\" + assemblyNameParts[0] + ".dll"))
            {
                return Assembly.LoadFrom(m_strTypeLibPath + @"\" + assemblyNameParts[0] + ".dll");
            }
            return null;
        }

        public static void InitializeAssemblyLoader()
        {
            try
            {
                // Reads ExePath from the first subkey, in the order the registry returns them. A
                // missing key or an empty subkey list throws here; the catch shows and logs it,
                // and the handler is never attached because the += comes last.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Galtarix Image Products\Ascent Capture");
                string[] subKeyNames = key.GetSubKeyNames();
                RegistryKey versionKey = key.OpenSubKey(subKeyNames[0]);
                m_strTypeLibPath = (string) versionKey.GetValue("ExePath");
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(KICBinaryResolver.MyResolveEventHandler);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Exception occured while loading event based dll.", BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                LogRegistry.GetLoggerInstance().LogInfo(typeof(KICBinaryResolver), "Exception occured while loading event based dll. " + exception.Data.ToString());
            }
        }
    }
}

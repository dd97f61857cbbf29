namespace Galtarix.PRINOLOR.ImportConnector.Config.tcoss.Licensing
{
    /// <summary>
    /// Each service namespace has its own base64Binary type. These helpers wrap the same License
    /// data in the type that each service's calls take.
    /// </summary>
    internal class InternalLicense
    {
        public InternalLicense()
        {
        }

        /// <summary>
        /// Without credentials, the license element is built from the function name alone.
        /// </summary>
        internal static Galtarix.PRINOLOR.ImportConnector.Config.docconv.base64Binary GetDocconvLicenseElement(string function)
        {
            return new Galtarix.PRINOLOR.ImportConnector.Config.docconv.base64Binary() { Text = License.ToStringArray(License.GetLicenseElement(function)) };
        }

        /// <summary>
        /// Credentials are passed through unchanged.
        /// </summary>
        internal static Galtarix.PRINOLOR.ImportConnector.Config.docconv.base64Binary GetDocconvLicenseElement(string function, string userName, string password)
        {
            return new Galtarix.PRINOLOR.ImportConnector.Config.docconv.base64Binary() { Text = License.ToStringArray(License.GetLicenseElement(function, userName, password)) };
        }

        internal static Galtarix.PRINOLOR.ImportConnector.Config.tcsi.base64Binary GetTwsTcsiLicensElement(string function)
        {
            return new Galtarix.PRINOLOR.ImportConnector.Config.tcsi.base64Binary() { Text = License.ToStringArray(License.GetLicenseElement(function)) };
        }

        internal static Galtarix.PRINOLOR.ImportConnector.Config.tws_fax.base64Binary GetTwsFaxLicensElement(string function)
        {
            return new Galtarix.PRINOLOR.ImportConnector.Config.tws_fax.base64Binary() { Text = License.ToStringArray(License.GetLicenseElement(function)) };
        }

        internal static Galtarix.PRINOLOR.ImportConnector.Config.tws.base64Binary GetTwsLicenselement(string function)
        {
            return new Galtarix.PRINOLOR.ImportConnector.Config.tws.base64Binary() { Text = License.ToStringArray(License.GetLicenseElement(function)) };
        }

        internal static Galtarix.PRINOLOR.ImportConnector.Config.tws.base64Binary GetTwsLicenselement(string function, string userName, string password)
        {
            return new Galtarix.PRINOLOR.ImportConnector.Config.tws.base64Binary() { Text = License.ToStringArray(License.GetLicenseElement(function, userName, password)) };
        }

        /// <summary>
        /// Same result as GetAlbinLicenseElement with the same three arguments.
        /// </summary>
        internal static Galtarix.PRINOLOR.ImportConnector.Config.albin.base64Binary GetAlbinLicenselement(string function, string userName, string password)
        {
            return new Galtarix.PRINOLOR.ImportConnector.Config.albin.base64Binary() { Text = License.ToStringArray(License.GetLicenseElement(function, userName, password)) };
        }

        internal static Galtarix.PRINOLOR.ImportConnector.Config.albin.base64Binary GetAlbinLicenseElement(string function, string userName, string password)
        {
            return new Galtarix.PRINOLOR.ImportConnector.Config.albin.base64Binary() { Text = License.ToStringArray(License.GetLicenseElement(function, userName, password)) };
        }

        /// <summary>
        /// When winUser is non-empty, the user names are joined with CRLF and so are the passwords.
        /// For example, "admin" and "dom\\jo" become "admin\r\ndom\\jo", and string.Format turns a
        /// null winPassword into an empty line. When winUser is null or empty, winPassword is
        /// ignored.
        /// </summary>
        internal static Galtarix.PRINOLOR.ImportConnector.Config.albin.base64Binary GetAlbinLicenselement(string function, string userName, string password, string winUser, string winPassword)
        {
            Galtarix.PRINOLOR.ImportConnector.Config.albin.base64Binary licenseElement = new Galtarix.PRINOLOR.ImportConnector.Config.albin.base64Binary();
            if (!string.IsNullOrEmpty(winUser))
            {
                // The CRLF order must match the password order below: the service user comes
                // first, then the Windows user.
                string combinedUser = string.Format("{0}\r\n{1}", userName, winUser);
                string combinedPassword = string.Format("{0}\r\n{1}", password, winPassword);
                licenseElement.Text = License.ToStringArray(License.GetLicenseElement(function, combinedUser, combinedPassword));
            }
            else
            {
                licenseElement.Text = License.ToStringArray(License.GetLicenseElement(function, userName, password));
            }
            return licenseElement;
        }

        /// <summary>
        /// Follows the same CRLF combining rule as GetAlbinLicenselement with Windows credentials.
        /// </summary>
        internal static Galtarix.PRINOLOR.ImportConnector.Config.albin.base64Binary GetAlbinLicenseElement(string function, string userName, string password, string winUser, string winPassword)
        {
            Galtarix.PRINOLOR.ImportConnector.Config.albin.base64Binary licenseElement = new Galtarix.PRINOLOR.ImportConnector.Config.albin.base64Binary();
            if (!string.IsNullOrEmpty(winUser))
            {
                string combinedUser = string.Format("{0}\r\n{1}", userName, winUser);
                string combinedPassword = string.Format("{0}\r\n{1}", password, winPassword);
                licenseElement.Text = License.ToStringArray(License.GetLicenseElement(function, combinedUser, combinedPassword));
            }
            else
            {
                licenseElement.Text = License.ToStringArray(License.GetLicenseElement(function, userName, password));
            }
            return licenseElement;
        }
    }
}

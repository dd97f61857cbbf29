/*
 * Builds license elements for several generated service types. Each method asks the tcoss License
 * class for a license char array for the given function and converts it with ToStringArray. The
 * result is stored as the Text of a new base64Binary from the docconv, tws, albin or mcconfig
 * namespace. Overloads without credentials call the one-argument GetLicenseElement, and those with
 * userName and password pass them through. The mcconfig variant also forwards licenseBits. No
 * state is shared between calls.
 */
using System;

namespace Galtarix.PRINOLOR.ImportConnector.MessageSource.MC
{
    class Licensing
    {
        /// <summary>
        /// Docconv variant without credentials, so the license depends only on the function name.
        /// </summary>
        internal static Config.docconv.base64Binary GetDocconvLicenseElement(string function)
        {
            char[] license = PRINOLOR.ImportConnector.Config.tcoss.Licensing.License.GetLicenseElement(function);
            Config.docconv.base64Binary base64Binary = new Config.docconv.base64Binary();
            base64Binary.Text = PRINOLOR.ImportConnector.Config.tcoss.Licensing.License.ToStringArray(license);
            return base64Binary;
        }

        /// <summary>
        /// Docconv variant whose license request also carries the user name and password.
        /// </summary>
        internal static Config.docconv.base64Binary GetDocconvLicenseElement(string function, String userName, String password)
        {
            char[] license = PRINOLOR.ImportConnector.Config.tcoss.Licensing.License.GetLicenseElement(function, userName, password);
            Config.docconv.base64Binary base64Binary = new Config.docconv.base64Binary();
            base64Binary.Text = PRINOLOR.ImportConnector.Config.tcoss.Licensing.License.ToStringArray(license);
            return base64Binary;
        }

        /// <summary>
        /// Same steps as the docconv methods, but the result is the tws base64Binary type, which is
        /// distinct from the docconv one even though the code is identical.
        /// </summary>
        internal static Config.tws.base64Binary GetLicenseElement(string function)
        {
            char[] license = PRINOLOR.ImportConnector.Config.tcoss.Licensing.License.GetLicenseElement(function);
            Config.tws.base64Binary base64Binary = new Config.tws.base64Binary();
            base64Binary.Text = PRINOLOR.ImportConnector.Config.tcoss.Licensing.License.ToStringArray(license);
            return base64Binary;
        }

        internal static Config.tws.base64Binary GetLicenseElement(string function, String userName, String password)
        {
            char[] license = PRINOLOR.ImportConnector.Config.tcoss.Licensing.License.GetLicenseElement(function, userName, password);
            Config.tws.base64Binary base64Binary = new Config.tws.base64Binary();
            base64Binary.Text = PRINOLOR.ImportConnector.Config.tcoss.Licensing.License.ToStringArray(license);
            return base64Binary;
        }

        /// <summary>
        /// Albin variant with credentials; the overload without them follows below.
        /// </summary>
        internal static Config.albin.base64Binary GetAlbinLicenseElement(string function, String userName, String password)
        {
            char[] license = PRINOLOR.ImportConnector.Config.tcoss.Licensing.License.GetLicenseElement(function, userName, password);
            Config.albin.base64Binary base64Binary = new Config.albin.base64Binary();
            base64Binary.Text = PRINOLOR.ImportConnector.Config.tcoss.Licensing.License.ToStringArray(license);
            return base64Binary;
        }

        internal static Config.albin.base64Binary GetAlbinLicenseElement(string function)
        {
            char[] license = PRINOLOR.ImportConnector.Config.tcoss.Licensing.License.GetLicenseElement(function);
            Config.albin.base64Binary base64Binary = new Config.albin.base64Binary();
            base64Binary.Text = PRINOLOR.ImportConnector.Config.tcoss.Licensing.License.ToStringArray(license);
            return base64Binary;
        }

        /// <summary>
        /// The only config variant, and the only method that forwards licenseBits to
        /// GetLicenseElement along with the credentials.
        /// </summary>
        internal static mcconfig.base64Binary GetConfigLicenseElement(string function, String userName, String password, int licenseBits)
        {
            char[] license = PRINOLOR.ImportConnector.Config.tcoss.Licensing.License.GetLicenseElement(function, userName, password, licenseBits);
            mcconfig.base64Binary base64Binary = new mcconfig.base64Binary();
            base64Binary.Text = PRINOLOR.ImportConnector.Config.tcoss.Licensing.License.ToStringArray(license);
            return base64Binary;
        }
    }
}

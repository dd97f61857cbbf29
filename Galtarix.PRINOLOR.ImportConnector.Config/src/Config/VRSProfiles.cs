/*
 * Stores the VRS profile list as XML in a file next to the main configuration file, with
 * KIC-ED-VRS as the root element. Load returns an empty set when the file is missing or empty.
 * When the XML cannot be parsed, Load shows an error box and also returns an empty set. SaveConfig
 * keeps a .bkp copy of the existing file while the new content is written, and deletes that copy
 * only after serialization returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    [XmlRoot("KIC-ED-VRS")]
    public class VRSProfiles
    {
        /// <summary>
        /// Computed once, when the type is first used, from the brand registry's config file folder
        /// and VRS file name. Later changes in the registry are not picked up.
        /// </summary>
        private static string _configPath = Path.Combine(
            Path.GetDirectoryName(BrandProviderRegistry.Instance().GetConfigFilePath()),
             BrandProviderRegistry.Instance().GetVRSProfileConfigurationFileName());
        private static string _configBkpFile = _configPath + ".bkp";

        [XmlArray("Profiles")]
        public List<VRSProfile> Profiles = new List<VRSProfile>();

        public static VRSProfiles Load()
        {
            string xml = string.Empty;

            if (File.Exists(_configPath))
            {
                xml = File.ReadAllText(_configPath);
            }
            
            if (!string.IsNullOrEmpty(xml))
            {
                return Deserialize(xml);
            }
            else
            {
                return new VRSProfiles();
            }
        }

        private static VRSProfiles Deserialize(string xml)
        {
            VRSProfiles profiles = null;

            Serializer serializer = new Serializer();
            try
            {
                profiles = (VRSProfiles)serializer.Deserialize(xml, typeof(VRSProfiles));
            }
            catch (Exception e)
            {
                MessageBox.Show(
                    string.Format("{0}:{1}",Resources.ErrorLoadingVRSProfiles, e.Message),
                    BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);

                // Falls back to an empty set, so a later SaveConfig writes an empty profile list
                // over the unreadable file.
                profiles = new VRSProfiles();
            }

            return profiles;
        }

        internal void SaveConfig()
        {
            if (File.Exists(_configPath))
            {
                if (File.Exists(_configBkpFile))
                {
                    File.Delete(_configBkpFile);
                }

                // The copy is taken before the delete, so if Serialize throws, the .bkp still
                // holds the previous content.
                File.Copy(_configPath, _configBkpFile);
                File.Delete(_configPath);

                Serialize();

                File.Delete(_configBkpFile);
            }
            else
            {
                Serialize();
            }
        }

        private void Serialize()
        {
            Serializer serializer = new Serializer();

            // FileMode.Create creates the file or truncates an existing one, so stale content
            // never survives.
            FileStream configFile =
                        new FileStream(_configPath, FileMode.Create, FileAccess.Write);
            serializer.Serialize(configFile, this, typeof(VRSProfiles));
            configFile.Close();

        }
 
    }
}

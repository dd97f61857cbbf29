using System;
using System.Collections;
using System.IO;

namespace PerceptiveDocumentFilters {
    /// <summary>
    ///     An utility class for parsing initial properties with mentioned section names from an INIfile.
    /// </summary>
    class IniParser {
        private string iniFilePath;
        private Hashtable keyPairs = new Hashtable();

        /// <summary>
        ///     Instantiates IniParser
        /// </summary>
        /// <param name="iniPath">iniFile path</param>
        /// <exception cref="Exception">Error occur while reading file.</exception>
        /// <exception cref="FileNotFoundException">INI file path was not found</exception>
        public IniParser(string iniPath) {
            TextReader iniFile = null;
            string strLine = null;
            string currentRoot = null;
            string[] keyPair = null;
            char[] charsToTrim = {' '};

            iniFilePath = iniPath;
            if (File.Exists(iniPath)) {
                try {
                    iniFile = new StreamReader(iniPath);
                    while ((strLine = iniFile.ReadLine()) != null) {
                        // Lines whose first non-blank character is '/' are comments; empty lines
                        // are skipped, but a line of only spaces is not and becomes a key with a
                        // null value.
                        if (!strLine.TrimStart(charsToTrim).StartsWith("/") &&
                            strLine != "") {
                            // A section header must start and end with brackets with no
                            // surrounding spaces; "[GENERAL] " would be read as a key instead.
                            if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                                currentRoot = strLine.Substring(1, strLine.Length - 2);
                            else {
                                // Splits on the first '=' only, so "a=b=c" gives key "a" and value
                                // "b=c". Key and value are not trimmed, so "FontSize = 12" stores
                                // key "FontSize " and value " 12".
                                keyPair = strLine.Split(new[] {'='}, 2);
                                string value = null;
                                // Keys before any section header are filed under "ROOT".
                                if (currentRoot == null)
                                    currentRoot = "ROOT";
                                var sectionPair = new SectionPair();
                                sectionPair.Section = currentRoot;
                                sectionPair.Key = keyPair[0];
                                if (keyPair.Length > 1)
                                    value = keyPair[1];

                                // A duplicate section and key throws here; swallowing it keeps the
                                // first value and ignores later ones.
                                try {
                                    keyPairs.Add(sectionPair, value);
                                }
                                catch (Exception) {
                                }
                            }
                        }
                    }
                }
                catch (Exception ex) {
                    // Rethrowing with "throw ex" resets the stack trace to this line.
                    throw ex;
                }
                finally {
                    if (iniFile != null) iniFile.Close();
                }
            }
            else
                throw new FileNotFoundException("Unable to locate " + iniPath);
        }

        /// <summary>
        ///     Gets the INI setting with mentioned section name and key.
        /// </summary>
        /// <param name="sectionName">SecttionName from ini file</param>
        /// <param name="settingName">Setting name from ini file section</param>
        /// <returns>setting value. Null if setting doesn't exist</returns>
        public string GetSetting(string sectionName, string settingName) {
            var sectionPair = new SectionPair();
            sectionPair.Section = sectionName;
            sectionPair.Key = settingName;
            // Lookup compares Section and Key by value and case-sensitively, so "general" does not
            // match "GENERAL". A missing key returns null, and so does a key written without '='.
            return (string) keyPairs[sectionPair];
        }

        /// <summary>
        ///     This structure defines the properties used in parsing.
        /// </summary>
        struct SectionPair {
            public string Section;
            public string Key;
        }
    }
}

namespace Galtarix.ACFaxShare.ACPublishedMetadata
{
    /// <summary>
    /// What one user or group profile may use: its batch classes, processes and rights, with the
    /// rights of its groups merged in.
    /// </summary>
    internal class UserData
    {
        /// <summary>
        /// Catalog right names that give administration and scanning. Matched ignoring case.
        /// </summary>
        internal const string cm_strAdminRight = "Administration";
        internal const string cm_strScanRight = "Scan";

        public Galtarix.ACFaxShare.AscentCaptureData.BatchClassItem[] BatchClassItems;
        public string[] ProcessUniqueIDs;
        public Galtarix.ACFaxShare.AscentCaptureData.Right[] Rights;
        public string ProfilePrimaryKey;

        public bool IsAdmin()
        {
            return HasRight(cm_strAdminRight);
        }

        public bool HasScanRight()
        {
            return HasRight(cm_strScanRight);
        }

        private bool HasRight(string strRightName)
        {
            if (Rights != null)
            {
                foreach (Galtarix.ACFaxShare.AscentCaptureData.Right objRight in Rights)
                {
                    if (string.Compare(objRight.Name, strRightName, true) == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}

/*
 * Reads Ascent Capture configuration for the import connector from published metadata. A single
 * shared metadata object is re-pointed, on every read of the Metadata property, at the server path
 * found in the local machine registry. It then supplies batch classes, document and folder
 * classes, index fields, field types and users. Lookups by name compare without regard to case and
 * return the first match or null. Several getters replace a null array with an empty one, and the
 * field-definition getters sort the metadata's own arrays in place. GetMaxFieldWidth turns a field
 * type's width and SQL type into a length limit.
 */
using System;
using Galtarix.ACFaxShare.ACPublishedMetadata;
using Galtarix.ACFaxShare.AscentCaptureData;
using Microsoft.Win32;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// Every member that does work is static; an instance created through the public constructor
    /// holds no state.
    /// </summary>
    public sealed class ACMetadataWrapper
    {
        /// <summary>
        /// Initialise the metadata class
        /// </summary>
        private static readonly IPublishedMetadata m_oMeta = IPublishedMetadataFactory.GetIPublishedMetadataViaXML();

        public ACMetadataWrapper()
        {
        }

        /// <summary>
        /// Matched in UserProfileEnabled as the numeric form of a true flag, alongside any casing
        /// of "true".
        /// </summary>
        private const string cm_strTrue = "1";
        private const string cm_strFalse = "0";

        private const int cm_nFixedPagedMethod = 2;
        private const int cm_nPatchCodeSeparationMethod = 3;
        private const int cm_nBarCodeSeparationMethod = 6;
        private const int cm_nGaltarixSeparationMethod = 4;

        /// <summary>
        /// Looks up strName under the Ascent Capture key in HKLM and returns strDefault when the
        /// key is absent or the value is not set.
        /// </summary>
        internal static string ReadACRegValue(string strName, string strDefault)
        {
            string strRegValue = null;
            using (RegistryKey oReg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Galtarix Image Products\Ascent Capture\3.0"))
            {
                if (oReg != null)
                {
                    strRegValue = (string)oReg.GetValue(strName, strDefault);
                }
            }

            // strRegValue stays null when the key could not be opened, so this falls back to
            // strDefault; with a null default, as Metadata passes, the result is null.
            if (strRegValue != null)
            {
                return strRegValue;
            }
            else
            {
                return strDefault;
            }
        }

        #region Retrieve Metadata

        /// <summary>
        /// Metadata
        ///  abstract: Get handle to batch class metadata
        /// </summary>
        private static IPublishedMetadata Metadata
        {
            get
            {
                // The registry is read again on each access, so every public call refreshes
                // against the current server path before querying.
                string strPath = ReadACRegValue("ServerPath", null);
                m_oMeta.RefreshData(strPath, "");
                return m_oMeta;
            }
        }


        public static bool UserProfileEnabled
        {
            get
            {
                //Set the enableUserProfiles via the IPublishedMeta data interface.
                string strEnabledVal = Metadata.GetKGlobal().EnableUserProfiles;
                // Normalises the flag for bool.TryParse: "1" or any casing of "true" becomes
                // "True", and other non-empty text becomes "False". Null or empty becomes "",
                // which TryParse rejects, leaving false. For example, "TRUE" gives true and "0"
                // gives false.
                strEnabledVal = (string.IsNullOrEmpty(strEnabledVal))
                                            ? ""
                                            : (strEnabledVal == cm_strTrue || strEnabledVal.ToLower() == bool.TrueString.ToLower())
                                                        ? bool.TrueString
                                                        : bool.FalseString;
                bool blnEnableUserProfiles = false;
                bool.TryParse(strEnabledVal, out blnEnableUserProfiles);
                return blnEnableUserProfiles;
            }
        }

        public static User[] GetAllUsers()
        {
            User[] oUsers = Metadata.GetAllUsers();
            return oUsers;
        }

        /// <summary>
        /// Matches the input exactly against each user's DomainID, a backslash and UserID,
        /// case-sensitively. For example, DomainID "CORP" and UserID "jsmith" match "CORP\jsmith"
        /// but not "corp\jsmith". Users with an empty DomainID never count, even if "\jsmith" is
        /// passed.
        /// </summary>
        public static bool IsUserNetworkUser(string strDomainAndUserIn)
        {
            User[] oUsers = Metadata.GetAllUsers();
            foreach (User oUser in oUsers)
            {
                string strDomainAndUser = oUser.DomainID + @"\" + oUser.UserID;
                if (strDomainAndUser == strDomainAndUserIn && oUser.DomainID != string.Empty)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool IsValidUserPwd(string strUserID, string strPassword)
        {
            // Credential checking is left entirely to the metadata service.
            return Metadata.ValidateUser(strUserID, strPassword);
        }

        /// <summary>
        ///     GetAllBatchClasses: Get all batch classes from AC Server metadata
        /// </summary>
        /// <returns>
        ///     BatchClassItem array
        /// </returns>
        public static BatchClassItem[] GetAllBatchClasses()
        {
            BatchClassItem[] oBatchList = Metadata.GetAllPublishedBatchClasses();
            // Returns an empty array instead of null so callers can enumerate the result without a
            // check.
            if ( oBatchList != null)
            {
                return oBatchList;
            }
            else
            {
                return new BatchClassItem[] { };
            }
        }

        /// <summary>
        ///     GetBatchClass: Get batch class by name
        /// </summary>
        /// <returns>
        ///     BatchClass object
        /// </returns>
        public static BatchClass GetBatchClass(string strBatchName)
        {
            // Any failure, such as an unknown name, a null setup or an empty BatchClasses array,
            // is swallowed and turned into null.
            try
            {
                BatchClassSetup oBatchClassSetup = Metadata.GetPublishedBatchClassSetupByName(strBatchName);
                // The check that exactly one batch class exists runs only in debug builds; release
                // builds simply take the first entry.
                System.Diagnostics.Debug.Assert(oBatchClassSetup.BatchClasses.GetLength(0) == 1);
                BatchClass oBatchClass = oBatchClassSetup.BatchClasses[0];
                return oBatchClass;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static BatchClassSetup GetBatchClassSetup(string strBatchName)
        {
            // Unlike GetAllDocumentClasses, a failed lookup here yields null rather than an
            // exception.
            try
            {
                BatchClassSetup oBatchClassSetup = Metadata.GetPublishedBatchClassSetupByName(strBatchName);
                return oBatchClassSetup;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        ///       GetAllBatchClassesByUserID:  Get all batch classes assigned to user, from AC Server metadata
        /// </summary>
        /// <returns>
        ///    Batchclass item array
        /// </returns>
        public static BatchClassItem[] GetAllBatchClassesByUserID(string strUserID)
        {
            // Same empty-array substitution as GetAllBatchClasses, limited to batch classes
            // assigned to strUserID.
            BatchClassItem[] oBatchList = Metadata.GetAllPublishedBatchClassesAssignedToUser(strUserID);
            if ((oBatchList != null))
            {
                return oBatchList;
            }
            else
            {
                return new BatchClassItem[] { };
            }
        }

        /// <summary>
        ///      GetBatchFieldDefinitions:  Get batch field definitions from batch class object.
        /// </summary>
        /// <returns>
        ///     BatchFieldDefinition array
        /// </returns>
        public static BatchFieldDefinition[] GetBatchFieldDefinitions(BatchClass oBatch)
        {
            if (oBatch != null)
            {
                if (oBatch.BatchFieldDefinitions != null)
                {
                    // Sorts in place, so the array inside oBatch is reordered and the returned
                    // array is that same instance, not a copy.
                    Array.Sort(oBatch.BatchFieldDefinitions, new BatchFieldComparer());
                    return oBatch.BatchFieldDefinitions;
                }
            }

            return new BatchFieldDefinition[] { };
        }

        public static DocumentClass[] GetAllDocumentClasses(string strBatchName)
        {
            // No exception handling here, so lookup failures reach the caller. The array is passed
            // through as is and may be null, which GetDocumentClass guards against.
            BatchClassSetup oBatchClassSetup = Metadata.GetPublishedBatchClassSetupByName(strBatchName);
            DocumentClass[] oDocumentClasses = oBatchClassSetup.DocumentClasses;
            return oDocumentClasses;
        }

        public static FolderClass[] GetAllFolderClassesByBatchClass(string strBatchClassName)
        {
            // Same pattern as GetAllDocumentClasses, returning the setup's folder classes without
            // copying or null substitution.
            BatchClassSetup oBatchClassSetup = Metadata.GetPublishedBatchClassSetupByName(strBatchClassName);
            FolderClass[] oFolderClasses = oBatchClassSetup.FolderClasses;
            return oFolderClasses;
        }

        public static DocumentClass GetDocumentClass(string strBatchName, string strDocumentName)
        {
            DocumentClass[] oDocuments = ACMetadataWrapper.GetAllDocumentClasses(strBatchName);
            if (oDocuments != null)
            {
                foreach (DocumentClass oDoc in oDocuments)
                {
                    // The comparison ignores case, so "Invoice" finds "INVOICE". If two classes
                    // differ only in case, the first in array order wins.
                    if (string.Compare(oDoc.Name, strDocumentName, true) == 0)
                    {
                        return oDoc;
                    }
                }
            }

            return null;
        }

        public static FolderClass GetFolderClass(string strBatchName, string strFolderName)
        {
            FolderClass[] oFolders = ACMetadataWrapper.GetAllFolderClassesByBatchClass(strBatchName);
            if (oFolders != null)
            {
                foreach (FolderClass oFolder in oFolders)
                {
                    // Same comparison that ignores case and returns the first match as
                    // GetDocumentClass, applied to folder classes.
                    if (string.Compare(oFolder.Name, strFolderName, true) == 0)
                    {
                        return oFolder;
                    }
                }
            }

            return null;
        }

        public static IndexFieldDefinition[] GetAllIndexFieldDefinitions(DocumentClass oDoc)
        {
            // oDoc must not be null, since it is dereferenced without the check
            // GetBatchFieldDefinitions makes. The sort happens in place on the document class's
            // own array.
            if (oDoc.IndexFieldDefinitions != null)
            {
                Array.Sort(oDoc.IndexFieldDefinitions, new IndexFieldComparer());
                return oDoc.IndexFieldDefinitions;
            }

            return new IndexFieldDefinition[] { };
        }

        public static IndexFieldDefinition[] GetAllFolderFieldDefinitions(FolderClass folder)
        {
            // Folder fields are sorted with the same comparer as document index fields, reordering
            // the folder's own array in place.
            if (folder.IndexFieldDefinitions != null)
            {
                Array.Sort(folder.IndexFieldDefinitions, new IndexFieldComparer());
                return folder.IndexFieldDefinitions;
            }

            return new IndexFieldDefinition[] { };
        }

        public static FormType[] GetAllFormTypes(DocumentClass oDoc)
        {
            // Returned without a null substitution, so callers must handle a null array.
            FormType[] oFormTypes = oDoc.FormTypes;
            return oFormTypes;
        }

        public static FieldType GetFieldType(string strFieldTypeName, string strBatchName)
        {
            // Reloads the whole batch class setup for each call, then scans its field types by
            // name, ignoring case.
            BatchClassSetup oBatchClassSetup = Metadata.GetPublishedBatchClassSetupByName(strBatchName);
            FieldType[] oFieldTypes = oBatchClassSetup.FieldTypes;
            if (oFieldTypes != null)
            {
                foreach (FieldType oFieldType in oFieldTypes)
                {
                    if (string.Compare(oFieldType.Name, strFieldTypeName, true) == 0)
                    {
                        return oFieldType;
                    }
                }
            }

            return null;
        }

        public static FieldType GetFieldType(IndexFieldDefinition oIndexField, string strBatchName)
        {
            // Resolves through the index field's FieldTypeName using the name-based overload.
            return GetFieldType(oIndexField.FieldTypeName, strBatchName);
        }

        public static int GetMaxFieldWidth(FieldType oFieldType, bool bContainsFraction)
        {
            int intWidth = 0;
            // Width and SqlType are parsed leniently; text that cannot be parsed leaves 0 rather
            // than throwing.
            int.TryParse(oFieldType.Width, out intWidth);
            SQLTypeEnum nSqlType = default(SQLTypeEnum);
            try
            {
                int intSQLType = 0;
                int.TryParse(oFieldType.SqlType, out intSQLType);
                nSqlType = (SQLTypeEnum)(intSQLType);
            }
            catch
            {
                return int.MaxValue;
            }

            // Character and integer types are limited to Width. Numeric, decimal and floating
            // types add one character when bContainsFraction is set, so Width "10" gives 11. Every
            // other SQL type returns int.MaxValue, which places no practical limit.
            switch (nSqlType)
            {
                case SQLTypeEnum.Char:
                case SQLTypeEnum.Integer:
                case SQLTypeEnum.SmallInt:
                case SQLTypeEnum.VarChar:
                    return intWidth;
                case SQLTypeEnum.Numeric:
                case SQLTypeEnum.Decimal:
                case SQLTypeEnum.Float:
                case SQLTypeEnum.Real:
                case SQLTypeEnum.Double:
                    return (bContainsFraction) ? intWidth + 1 : intWidth;
                default:
                    return int.MaxValue;
            }
        }
        #endregion
    }
}

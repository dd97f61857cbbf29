/*
 * Plain data classes that System.Xml.Serialization maps to and from an administrative catalog XML
 * document and a batch class export list. AscentCaptureAdministrativeCatalog is the root, and each
 * of its array fields becomes a wrapper element named after the field, with one child element per
 * entry named by its XmlArrayItem attribute. Every leaf value, whether id, flag, counter or name,
 * is a string with no parsing or validation, and rows refer to each other only through key
 * strings: MemberUser links a user to a group by profile primary key, and Relationship links a
 * profile to a right table row. ACNewDataSet holds several catalogs as repeated elements directly
 * under its own root. BatchClassItem writes ID, Name and LastPublishedDate as attributes, while
 * its compatibility level field is marked XmlIgnore and so never appears in the XML.
 */
using System.Xml.Serialization;

namespace Galtarix.ACFaxShare.AscentCaptureData
{
    /// <summary>
    /// The root element takes the class name with an empty namespace, and DatabaseVersion and
    /// DataDefinitionVersion become attributes on it. KGlobal has no array attribute, so it is a
    /// single nested element rather than a list. An array field left null is not written, and a
    /// wrapper element that is absent from the input leaves its field null after reading, so
    /// callers must check for null before iterating.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class AscentCaptureAdministrativeCatalog
    {
        /// <remarks/>
        public KGlobal KGlobal;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Functions", typeof(Functions), IsNullable = false)]
        public Functions[] FunctionsColl;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Process", typeof(Process), IsNullable = false)]
        public Process[] Processes;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Replaces", typeof(Replaces), IsNullable = false)]
        public Replaces[] ReplacesFunctions;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("BatchClassID", typeof(BatchClassID), IsNullable = false)]
        public BatchClassID[] BatchClassIDs;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Right", typeof(Right), IsNullable = false)]
        public Right[] Rights;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("User", typeof(User), IsNullable = false)]
        public User[] Users;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Group", typeof(Group), IsNullable = false)]
        public Group[] Groups;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RightTableType", typeof(ACRightTableType), IsNullable = false)]
        public ACRightTableType[] RightTableTypes;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("MemberUser", typeof(MemberUser), IsNullable = false)]
        public MemberUser[] MemberUsers;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DefaultGroup", typeof(DefaultGroup), IsNullable = false)]
        public DefaultGroup[] DefaultGroups;
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Relationship", typeof(Relationship), IsNullable = false)]
        public Relationship[] Relationships;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DatabaseVersion;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DataDefinitionVersion;
    }

    /// <remarks/>
    public class KGlobal
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GlobalID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BatchSepCode;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NextProfileID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EnableUserProfiles;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EnableUserTracking;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NextExternalBatchID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NextModuleLaunchID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NextAcisCTransferID;
    }

    /// <remarks/>
    public class Functions
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FunctionID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OrderNumber;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Workflow;
    }

    /// <remarks/>
    public class Relationship
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProfilePrimaryKey;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RightTableType;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RightTablePrimaryKey;
    }

    /// <remarks/>
    public class DefaultGroup
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GroupProfilePrimaryKey;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RightTableType;
    }

    /// <remarks/>
    public class MemberUser
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserProfilePrimaryKey;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GroupProfilePrimaryKey;
    }

    /// <remarks/>
    public class ACRightTableType
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RightTableType;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Table_Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrimaryColumn_Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NameColumn_Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DescriptionColumn_Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeletedColumn_Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CustomIgnoreColumn_Name;
    }

    /// <remarks/>
    public class Group
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProfilePrimaryKey;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReadOnly;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DomainID;
    }

    /// <remarks/>
    public class User
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProfilePrimaryKey;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReadOnly;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DomainID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Pwd;
    }

    /// <remarks/>
    public class Right
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RightID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description;
    }

    /// <remarks/>
    public class BatchClassID
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BatchDefID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Deleted;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastPublished;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AscentCollectionServerCompatibilityLevel;
    }

    /// <remarks/>
    public class Replaces
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReplacesID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProcessID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FunctionID;
    }

    /// <remarks/>
    public class Process
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProcessID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Program;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageIndex;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UniqueID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Before;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string After;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Custom;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SupportsNonImageFiles;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("ACNewDataSet", Namespace = "", IsNullable = false)]
    public class ACNewDataSet
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AscentCaptureAdministrativeCatalog")]
        public AscentCaptureAdministrativeCatalog[] Items;
    }

    /// <summary>
    /// The following element is used for batch class export only from our application.
    /// </summary>
    public class BatchClassItem
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastPublishedDate;
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AscentCollectionServerCompatibilityLevel;
    }
}

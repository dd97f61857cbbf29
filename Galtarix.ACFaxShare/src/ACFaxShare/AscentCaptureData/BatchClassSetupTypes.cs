namespace Galtarix.ACFaxShare.AscentCaptureData
{
    using System.Collections;
    using System.Xml.Serialization;

    /// <remarks/>
    public class BatchClass {

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("BatchFieldDefinition", typeof(BatchFieldDefinition), IsNullable=false)]
        public BatchFieldDefinition[] BatchFieldDefinitions;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DocumentClassLink", typeof(DocumentClassLink), IsNullable=false)]
        public DocumentClassLink[] DocumentClassLinks;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Module", typeof(Module), IsNullable=false)]
        public Module[] Modules;

        /// <remarks/>
        public SeparationZone SeparationZone;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DocumentLevelProcessing;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SupportsNonImageFiles;
    }

    /// <remarks/>
    public class DocumentClass {

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("IndexFieldDefinition", typeof(IndexFieldDefinition), IsNullable=false)]
        public IndexFieldDefinition[] IndexFieldDefinitions;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TableDefinition", typeof(TableDefinition), IsNullable=false)]
        public TableDefinition[] TableDefinitions;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("FormType", typeof(FormType), IsNullable=false)]
        public FormType[] FormTypes;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
    }

    /// <remarks/>
    public class FolderClass {

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("IndexFieldDefinition", typeof(IndexFieldDefinition), IsNullable=false)]
        public IndexFieldDefinition[] IndexFieldDefinitions;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
    }

    /// <remarks/>
    public class FieldType {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SqlType;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Width;
    }

    /// <remarks/>
    public class IndexFieldDefinition {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldTypeName;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Required;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BatchTotals;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TableName;
    }

    /// <remarks/>
    public class TableDefinition {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
    }

    /// <remarks/>
    public class FormType {
    }

    /// <remarks/>
    public class Field {
    }

    /// <remarks/>
    public class Folder {
    }

    /// <remarks/>
    public class ReleaseScript {
    }

    /// <remarks/>
    public class ImageCleanupProfile {
    }

    /// <remarks/>
    public class ColorImageCleanupProfile {
    }

    /// <remarks/>
    public class Function {
    }

    /// <remarks/>
    public class Queue {
    }

    /// <remarks/>
    public class RecognitionProfile {
    }

    /// <remarks/>
    public class SeparationFormIDProfile {
    }

    /// <summary>
    /// ODBC SQL type codes held in FieldType.SqlType.
    /// </summary>
    public enum SQLTypeEnum {
        Char = 1,
        Numeric = 2,
        Decimal = 3,
        Integer = 4,
        SmallInt = 5,
        Float = 6,
        Real = 7,
        Double = 8,
        VarChar = 12
    }

    /// <summary>
    /// Orders batch field definitions by name, ignoring case.
    /// </summary>
    public class BatchFieldComparer : IComparer {
        public int Compare(object x, object y) {
            return string.Compare(((BatchFieldDefinition)x).Name, ((BatchFieldDefinition)y).Name, true);
        }
    }

    /// <summary>
    /// Orders index field definitions by name, ignoring case.
    /// </summary>
    public class IndexFieldComparer : IComparer {
        public int Compare(object x, object y) {
            return string.Compare(((IndexFieldDefinition)x).Name, ((IndexFieldDefinition)y).Name, true);
        }
    }
}

namespace Galtarix.ACFaxShare.AscentCaptureData
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("AscentCaptureSetup", Namespace="", IsNullable=false)]
    public class BatchClassSetup {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Script", typeof(Script), IsNullable=false)]
        public Script[] Scripts;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ReleaseScript", typeof(ReleaseScript), IsNullable=false)]
        public ReleaseScript[] ReleaseScripts;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ImageCleanupProfile", typeof(ImageCleanupProfile), IsNullable=false)]
        public ImageCleanupProfile[] ImageCleanupProfiles;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ColorImageCleanupProfile", typeof(ColorImageCleanupProfile), IsNullable=false)]
        public ColorImageCleanupProfile[] ColorImageCleanupProfiles;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Function", typeof(Function), IsNullable=false)]
        public Function[] Functions;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Process", typeof(Queue), IsNullable=false)]
        public Queue[] Queues;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RecognitionProfile", typeof(RecognitionProfile), IsNullable=false)]
        public RecognitionProfile[] RecognitionProfiles;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SeparationFormIDProfile", typeof(SeparationFormIDProfile), IsNullable=false)]
        public SeparationFormIDProfile[] SeparationFormIDProfiles;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("FieldType", typeof(FieldType), IsNullable=false)]
        public FieldType[] FieldTypes;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DocumentClass", typeof(DocumentClass), IsNullable=false)]
        public DocumentClass[] DocumentClasses;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("FolderClass", typeof(FolderClass), IsNullable=false)]
        public FolderClass[] FolderClasses;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("BatchClass", typeof(BatchClass), IsNullable=false)]
        public BatchClass[] BatchClasses;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DatabaseVersion;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DataDefinitionVersion;
    }

    /// <remarks/>
    public class Script {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SblScriptID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type;
    }

    /// <remarks/>
    public class PDFProperty {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DocumentClassName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SourceType;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IndexFieldDefinitionName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BatchFieldDefinitionName;
    }

    /// <remarks/>
    public class ReleaseLink {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Source;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Destination;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SourceType;
    }

    /// <remarks/>
    public class CustomProperty {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value;
    }

    /// <remarks/>
    public class ReleaseSetup {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CustomProperty", typeof(CustomProperty), IsNullable=false)]
        public CustomProperty[] CustomProperties;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ReleaseLink", typeof(ReleaseLink), IsNullable=false)]
        public ReleaseLink[] ReleaseLinks;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RelSetupID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DocumentClassName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReleaseScriptName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReleaseDir;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string New;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GaltarixPDFDir;
    }

    /// <remarks/>
    public class DocumentClassLink {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ReleaseSetup", typeof(ReleaseSetup), IsNullable=false)]
        public ReleaseSetup[] ReleaseSetups;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PDFProperty", typeof(PDFProperty), IsNullable=false)]
        public PDFProperty[] PDFProperties;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DocumentClassName;
    }

    /// <remarks/>
    public class SeparationZone {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RecognitionProfileName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Confidence;
    }

    /// <remarks/>
    public class Module
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ModuleID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ExceptionModuleID;
    }

    /// <remarks/>
    public class BatchFieldDefinition {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldTypeName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultValMacro;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Required;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Hidden;
    }
}

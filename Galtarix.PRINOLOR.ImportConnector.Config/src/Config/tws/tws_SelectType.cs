namespace Galtarix.PRINOLOR.ImportConnector.Config.tws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public class SelectType {
        
        private SelectTypeApplyTo applyToField;
        
        private bool applyToFieldSpecified;
        
        private string embeddedMessageCoverField;
        
        private SelectTypeRepresentation[] representationField;
        
        public SelectTypeApplyTo ApplyTo {
            get {
                return this.applyToField;
            }
            set {
                this.applyToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ApplyToSpecified {
            get {
                return this.applyToFieldSpecified;
            }
            set {
                this.applyToFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string EmbeddedMessageCover {
            get {
                return this.embeddedMessageCoverField;
            }
            set {
                this.embeddedMessageCoverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Representation")]
        public SelectTypeRepresentation[] Representation {
            get {
                return this.representationField;
            }
            set {
                this.representationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public class SelectTypeRepresentation {
        
        private SelectTypeRepresentationRank rankField;
        
        private bool rankFieldSpecified;
        
        private SelectTypeRepresentationType typeField;
        
        private bool typeFieldSpecified;
        
        private string extensionField;
        
        private string minFileSizeField;
        
        private string maxFileSizeField;
        
        private SelectTypeRepresentationConvertTo convertToField;
        
        private bool convertToFieldSpecified;
        
        private ConversionDetailsType conversionDetailsField;
        
        private int acceptBinaryReferenceField;
        
        private int includeEmailHeaderField;
        
        public SelectTypeRepresentation() {
            this.minFileSizeField = "0";
            this.maxFileSizeField = "1000000000";
            this.acceptBinaryReferenceField = 0;
            this.includeEmailHeaderField = 0;
        }
        
        public SelectTypeRepresentationRank Rank {
            get {
                return this.rankField;
            }
            set {
                this.rankField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RankSpecified {
            get {
                return this.rankFieldSpecified;
            }
            set {
                this.rankFieldSpecified = value;
            }
        }
        
        public SelectTypeRepresentationType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string MinFileSize {
            get {
                return this.minFileSizeField;
            }
            set {
                this.minFileSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        [System.ComponentModel.DefaultValueAttribute("1000000000")]
        public string MaxFileSize {
            get {
                return this.maxFileSizeField;
            }
            set {
                this.maxFileSizeField = value;
            }
        }
        
        public SelectTypeRepresentationConvertTo ConvertTo {
            get {
                return this.convertToField;
            }
            set {
                this.convertToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConvertToSpecified {
            get {
                return this.convertToFieldSpecified;
            }
            set {
                this.convertToFieldSpecified = value;
            }
        }
        
        public ConversionDetailsType ConversionDetails {
            get {
                return this.conversionDetailsField;
            }
            set {
                this.conversionDetailsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int AcceptBinaryReference {
            get {
                return this.acceptBinaryReferenceField;
            }
            set {
                this.acceptBinaryReferenceField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int IncludeEmailHeader {
            get {
                return this.includeEmailHeaderField;
            }
            set {
                this.includeEmailHeaderField = value;
            }
        }
    }
}

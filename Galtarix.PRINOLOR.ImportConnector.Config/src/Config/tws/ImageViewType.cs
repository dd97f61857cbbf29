namespace Galtarix.PRINOLOR.ImportConnector.Config.tws {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/2005/MicroWorkflows")]
    public class ImageViewType {
        
        private ImageViewTypeFormat formatField;
        
        private ImageViewTypeIntermediateFormat intermediateFormatField;
        
        private int withCoverField;
        
        private bool withCoverFieldSpecified;
        
        private ConversionDetailsType conversionDetailsField;
        
        private int acceptBinaryReferenceField;
        
        public ImageViewType() {
            this.acceptBinaryReferenceField = 0;
        }
        
        /// <remarks/>
        public ImageViewTypeFormat Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        /// <remarks/>
        public ImageViewTypeIntermediateFormat IntermediateFormat {
            get {
                return this.intermediateFormatField;
            }
            set {
                this.intermediateFormatField = value;
            }
        }
        
        /// <remarks/>
        public int WithCover {
            get {
                return this.withCoverField;
            }
            set {
                this.withCoverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WithCoverSpecified {
            get {
                return this.withCoverFieldSpecified;
            }
            set {
                this.withCoverFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ConversionDetailsType ConversionDetails {
            get {
                return this.conversionDetailsField;
            }
            set {
                this.conversionDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int AcceptBinaryReference {
            get {
                return this.acceptBinaryReferenceField;
            }
            set {
                this.acceptBinaryReferenceField = value;
            }
        }
    }
}

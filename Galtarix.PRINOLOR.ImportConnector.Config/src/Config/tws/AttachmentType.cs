namespace Galtarix.PRINOLOR.ImportConnector.Config.tws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class AttachmentType {
        
        private ConversionOptionsType conversionOptionsField;
        
        private string binaryFileNameField;
        
        private byte[] binaryContentField;
        
        private string textContentField;
        
        private string prinolorFileNameField;
        
        private string prinolorFolderField;
        
        public ConversionOptionsType ConversionOptions {
            get {
                return this.conversionOptionsField;
            }
            set {
                this.conversionOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string BinaryFileName {
            get {
                return this.binaryFileNameField;
            }
            set {
                this.binaryFileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] BinaryContent {
            get {
                return this.binaryContentField;
            }
            set {
                this.binaryContentField = value;
            }
        }
        
        public string TextContent {
            get {
                return this.textContentField;
            }
            set {
                this.textContentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PrinolorFileName {
            get {
                return this.prinolorFileNameField;
            }
            set {
                this.prinolorFileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PrinolorFolder {
            get {
                return this.prinolorFolderField;
            }
            set {
                this.prinolorFolderField = value;
            }
        }
    }
}

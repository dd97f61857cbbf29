namespace Galtarix.PRINOLOR.ImportConnector.Config.tws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public class ConversionOptionsType {
        
        private int tciField;
        
        private int tciResolutionField;
        
        private ConversionOptionsTypeTciConverter tciConverterField;
        
        private bool tciConverterFieldSpecified;
        
        private int tifField;
        
        private int pdfField;
        
        private int textField;
        
        private int binaryField;
        
        private int msgField;
        
        private int emlField;
        
        private ConversionDetailsType conversionDetailsField;
        
        public ConversionOptionsType() {
            this.tciField = 0;
            this.tciResolutionField = 0;
            this.tifField = 0;
            this.pdfField = 0;
            this.textField = 0;
            this.binaryField = 1;
            this.msgField = 1;
            this.emlField = 1;
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int Tci {
            get {
                return this.tciField;
            }
            set {
                this.tciField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int TciResolution {
            get {
                return this.tciResolutionField;
            }
            set {
                this.tciResolutionField = value;
            }
        }
        
        public ConversionOptionsTypeTciConverter TciConverter {
            get {
                return this.tciConverterField;
            }
            set {
                this.tciConverterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TciConverterSpecified {
            get {
                return this.tciConverterFieldSpecified;
            }
            set {
                this.tciConverterFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int Tif {
            get {
                return this.tifField;
            }
            set {
                this.tifField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int Pdf {
            get {
                return this.pdfField;
            }
            set {
                this.pdfField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int Binary {
            get {
                return this.binaryField;
            }
            set {
                this.binaryField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int Msg {
            get {
                return this.msgField;
            }
            set {
                this.msgField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int Eml {
            get {
                return this.emlField;
            }
            set {
                this.emlField = value;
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
    }
}

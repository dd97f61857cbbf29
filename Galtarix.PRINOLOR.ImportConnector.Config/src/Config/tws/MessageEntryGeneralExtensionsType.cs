namespace Galtarix.PRINOLOR.ImportConnector.Config.tws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public class MessageEntryGeneralExtensionsType {
        
        private string transferIDField;
        
        private string transferSourceIDField;
        
        private ExtensionType e1Field;
        
        private ExtensionType e2Field;
        
        private ExtensionType e3Field;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string TransferID {
            get {
                return this.transferIDField;
            }
            set {
                this.transferIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string TransferSourceID {
            get {
                return this.transferSourceIDField;
            }
            set {
                this.transferSourceIDField = value;
            }
        }
        
        public ExtensionType E1 {
            get {
                return this.e1Field;
            }
            set {
                this.e1Field = value;
            }
        }
        
        public ExtensionType E2 {
            get {
                return this.e2Field;
            }
            set {
                this.e2Field = value;
            }
        }
        
        public ExtensionType E3 {
            get {
                return this.e3Field;
            }
            set {
                this.e3Field = value;
            }
        }
    }
}

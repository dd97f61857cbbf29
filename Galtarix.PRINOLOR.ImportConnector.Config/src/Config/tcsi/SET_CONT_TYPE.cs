namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SET_CONT_TYPE {
        
        private string ts_content_typeField;
        
        private L_CONT_TYPES l_cont_typesField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_content_type {
            get {
                return this.ts_content_typeField;
            }
            set {
                this.ts_content_typeField = value;
            }
        }
        
        public L_CONT_TYPES l_cont_types {
            get {
                return this.l_cont_typesField;
            }
            set {
                this.l_cont_typesField = value;
            }
        }
    }
}

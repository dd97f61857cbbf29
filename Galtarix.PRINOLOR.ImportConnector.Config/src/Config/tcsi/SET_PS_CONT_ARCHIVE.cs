namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SET_PS_CONT_ARCHIVE {
        
        private SET_ENTRY_ARCHIVE set_entry_archiveField;

        public SET_ENTRY_ARCHIVE set_entry_archive {
            get {
                return this.set_entry_archiveField;
            }
            set {
                this.set_entry_archiveField = value;
            }
        }
    }
}

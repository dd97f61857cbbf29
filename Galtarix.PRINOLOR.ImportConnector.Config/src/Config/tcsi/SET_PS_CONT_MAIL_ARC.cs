namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SET_PS_CONT_MAIL_ARC {
        
        private SET_ENTRY_MS set_entry_msField;
        
        private SET_ENTRY_MS_MAIL set_entry_ms_mailField;
        
        private SET_ENTRY_MS_MAIL_ARC set_entry_ms_mail_arcField;

        public SET_ENTRY_MS set_entry_ms {
            get {
                return this.set_entry_msField;
            }
            set {
                this.set_entry_msField = value;
            }
        }
        
        public SET_ENTRY_MS_MAIL set_entry_ms_mail {
            get {
                return this.set_entry_ms_mailField;
            }
            set {
                this.set_entry_ms_mailField = value;
            }
        }
        
        public SET_ENTRY_MS_MAIL_ARC set_entry_ms_mail_arc {
            get {
                return this.set_entry_ms_mail_arcField;
            }
            set {
                this.set_entry_ms_mail_arcField = value;
            }
        }
    }
}

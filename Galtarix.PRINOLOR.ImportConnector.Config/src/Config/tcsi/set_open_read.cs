namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi", AnonymousType=true)]
    public class set_open_read {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_ms", typeof(SET_ENTRY_MS))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_regs", typeof(SET_ENTRY_REGS))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_filter_ms_mail", typeof(SET_FILTER_MS_MAIL))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_action", typeof(SET_ACTION))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_aspect_ms_mail", typeof(SET_ASPECT_MS_MAIL))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_dl", typeof(SET_DL))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_archive", typeof(SET_ENTRY_ARCHIVE))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_license", typeof(SET_ENTRY_LICENSE))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_ms_mail", typeof(SET_ENTRY_MS_MAIL))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_ms_mail_arc", typeof(SET_ENTRY_MS_MAIL_ARC))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_rs", typeof(SET_ENTRY_RS))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_us", typeof(SET_ENTRY_US))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_full_address", typeof(SET_FULL_ADDRESS))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_selector_ms_mail", typeof(SET_SELECTOR_MS_MAIL))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}

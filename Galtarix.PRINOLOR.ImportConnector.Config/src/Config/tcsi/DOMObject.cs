namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class set_write_obj {
        private int int_overwriteField;
        private bool int_overwriteFieldSpecified;

        private object itemField;

        public set_write_obj() {
        }

        public int int_overwrite {
            get {
                return this.int_overwriteField;
            }
            set {
                this.int_overwriteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_overwriteSpecified {
            get {
                return this.int_overwriteFieldSpecified;
            }
            set {
                this.int_overwriteFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_ms_mail", typeof(SET_ENTRY_MS_MAIL))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_transfer_env", typeof(SET_TRANSFER_ENV))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_license", typeof(SET_ENTRY_LICENSE))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_ms", typeof(SET_ENTRY_MS))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_dl", typeof(SET_DL))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_rs", typeof(SET_ENTRY_RS))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_ss", typeof(SET_ENTRY_SS))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_us", typeof(SET_ENTRY_US))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class set_write_at {
        private int int_overwriteField;
        
        private bool int_overwriteFieldSpecified;
        
        private object itemField;

        private object item1Field;

        public set_write_at() {
        }

        public int int_overwrite {
            get {
                return this.int_overwriteField;
            }
            set {
                this.int_overwriteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_overwriteSpecified {
            get {
                return this.int_overwriteFieldSpecified;
            }
            set {
                this.int_overwriteFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_dl", typeof(SET_DL))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_ms_mail", typeof(SET_ENTRY_MS_MAIL))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_license", typeof(SET_ENTRY_LICENSE))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_ms", typeof(SET_ENTRY_MS))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_ms_mail_arc", typeof(SET_ENTRY_MS_MAIL_ARC))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_ss", typeof(SET_ENTRY_SS))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_rs", typeof(SET_ENTRY_RS))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_us", typeof(SET_ENTRY_US))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_dl", typeof(SET_DL))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_us", typeof(SET_ENTRY_US))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_ms_mail_arc", typeof(SET_ENTRY_MS_MAIL_ARC))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_ms", typeof(SET_ENTRY_MS))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_ms_mail", typeof(SET_ENTRY_MS_MAIL))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_license", typeof(SET_ENTRY_LICENSE))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_rs", typeof(SET_ENTRY_RS))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_ss", typeof(SET_ENTRY_SS))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class set_save_obj {
        private int int_overwriteField;
        
        private bool int_overwriteFieldSpecified;
        
        private object itemField;

        public set_save_obj() {
        }

        public int int_overwrite {
            get {
                return this.int_overwriteField;
            }
            set {
                this.int_overwriteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_overwriteSpecified {
            get {
                return this.int_overwriteFieldSpecified;
            }
            set {
                this.int_overwriteFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_ms_mail", typeof(SET_ENTRY_MS_MAIL))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_rs", typeof(SET_ENTRY_RS))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_ss", typeof(SET_ENTRY_SS))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_us", typeof(SET_ENTRY_US))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_dl", typeof(SET_DL))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_license", typeof(SET_ENTRY_LICENSE))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_transfer_env", typeof(SET_TRANSFER_ENV))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_ms", typeof(SET_ENTRY_MS))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class set_save_at {
        private int int_overwriteField;

        private bool int_overwriteFieldSpecified;

        private object itemField;

        private object item1Field;

        public set_save_at() {
        }

        public int int_overwrite {
            get {
                return this.int_overwriteField;
            }
            set {
                this.int_overwriteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_overwriteSpecified {
            get {
                return this.int_overwriteFieldSpecified;
            }
            set {
                this.int_overwriteFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_ss", typeof(SET_ENTRY_SS))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_us", typeof(SET_ENTRY_US))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_ms_mail", typeof(SET_ENTRY_MS_MAIL))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_dl", typeof(SET_DL))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_license", typeof(SET_ENTRY_LICENSE))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_ms", typeof(SET_ENTRY_MS))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_ms_mail_arc", typeof(SET_ENTRY_MS_MAIL_ARC))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_rs", typeof(SET_ENTRY_RS))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_rs", typeof(SET_ENTRY_RS))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_dl", typeof(SET_DL))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_license", typeof(SET_ENTRY_LICENSE))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_ms", typeof(SET_ENTRY_MS))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_ms_mail", typeof(SET_ENTRY_MS_MAIL))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_ms_mail_arc", typeof(SET_ENTRY_MS_MAIL_ARC))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_ss", typeof(SET_ENTRY_SS))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_entry_us", typeof(SET_ENTRY_US))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry.set_transfer_env", typeof(SET_TRANSFER_ENV))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class set_delete_obj {
        private object itemField;

        public set_delete_obj() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_dl", typeof(SET_DL))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_rs", typeof(SET_ENTRY_RS))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_us", typeof(SET_ENTRY_US))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_license", typeof(SET_ENTRY_LICENSE))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_ss", typeof(SET_ENTRY_SS))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_ms", typeof(SET_ENTRY_MS))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_ms_mail_arc", typeof(SET_ENTRY_MS_MAIL_ARC))]
        [System.Xml.Serialization.XmlElementAttribute("set_selector_entry.set_entry_regs", typeof(SET_ENTRY_REGS))]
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

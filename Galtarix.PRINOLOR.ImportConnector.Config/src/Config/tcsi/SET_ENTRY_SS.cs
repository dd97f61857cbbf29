namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SET_ENTRY_SS {
        
        private int int_address_typeField;
        
        private bool int_address_typeFieldSpecified;
        
        private int int_doc_classField;
        
        private bool int_doc_classFieldSpecified;
        
        private int int_file_idField;
        
        private bool int_file_idFieldSpecified;
        
        private int int_file_sizeField;
        
        private bool int_file_sizeFieldSpecified;
        
        private L_CONT_TYPES l_cont_typesField;
        
        private System.DateTime time_createdField;
        
        private bool time_createdFieldSpecified;
        
        private string ts_descriptionField;
        
        private string ts_nameField;
        
        private string ts_prefixField;
        
        public int int_address_type {
            get {
                return this.int_address_typeField;
            }
            set {
                this.int_address_typeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_address_typeSpecified {
            get {
                return this.int_address_typeFieldSpecified;
            }
            set {
                this.int_address_typeFieldSpecified = value;
            }
        }

        public int int_doc_class {
            get {
                return this.int_doc_classField;
            }
            set {
                this.int_doc_classField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_doc_classSpecified {
            get {
                return this.int_doc_classFieldSpecified;
            }
            set {
                this.int_doc_classFieldSpecified = value;
            }
        }

        public int int_file_id {
            get {
                return this.int_file_idField;
            }
            set {
                this.int_file_idField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_file_idSpecified {
            get {
                return this.int_file_idFieldSpecified;
            }
            set {
                this.int_file_idFieldSpecified = value;
            }
        }

        public int int_file_size {
            get {
                return this.int_file_sizeField;
            }
            set {
                this.int_file_sizeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_file_sizeSpecified {
            get {
                return this.int_file_sizeFieldSpecified;
            }
            set {
                this.int_file_sizeFieldSpecified = value;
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
        
        public System.DateTime time_created {
            get {
                return this.time_createdField;
            }
            set {
                this.time_createdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool time_createdSpecified {
            get {
                return this.time_createdFieldSpecified;
            }
            set {
                this.time_createdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_description {
            get {
                return this.ts_descriptionField;
            }
            set {
                this.ts_descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_name {
            get {
                return this.ts_nameField;
            }
            set {
                this.ts_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_prefix {
            get {
                return this.ts_prefixField;
            }
            set {
                this.ts_prefixField = value;
            }
        }
    }
}

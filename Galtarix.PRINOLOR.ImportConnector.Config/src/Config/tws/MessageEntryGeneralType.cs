namespace Galtarix.PRINOLOR.ImportConnector.Config.tws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public class MessageEntryGeneralType {
        
        private string messageIDField;
        
        private string ownerReferenceField;
        
        private string customField1Field;
        
        private string customField2Field;
        
        private string customField3Field;
        
        private string customField4Field;
        
        private string namePostedField;
        
        private string fileNameField;
        
        private string subjectField;
        
        private int pagesField;
        
        private bool docClassTextField;
        
        private bool docClassImageField;
        
        private bool docClassBinaryField;
        
        private bool docClassVoiceField;
        
        private MessageEntryGeneralTypeTrigger triggerField;
        
        private bool fromActionField;
        
        private bool fromLeastCostRoutingField;
        
        private MessageEntryGeneralExtensionsType extensionsField;
        
        public MessageEntryGeneralType() {
            this.pagesField = 0;
            this.docClassTextField = false;
            this.docClassImageField = false;
            this.docClassBinaryField = false;
            this.docClassVoiceField = false;
            this.triggerField = MessageEntryGeneralTypeTrigger.MESSAGE;
            this.fromActionField = false;
            this.fromLeastCostRoutingField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MessageID {
            get {
                return this.messageIDField;
            }
            set {
                this.messageIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string OwnerReference {
            get {
                return this.ownerReferenceField;
            }
            set {
                this.ownerReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CustomField1 {
            get {
                return this.customField1Field;
            }
            set {
                this.customField1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CustomField2 {
            get {
                return this.customField2Field;
            }
            set {
                this.customField2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CustomField3 {
            get {
                return this.customField3Field;
            }
            set {
                this.customField3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CustomField4 {
            get {
                return this.customField4Field;
            }
            set {
                this.customField4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string NamePosted {
            get {
                return this.namePostedField;
            }
            set {
                this.namePostedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int Pages {
            get {
                return this.pagesField;
            }
            set {
                this.pagesField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DocClassText {
            get {
                return this.docClassTextField;
            }
            set {
                this.docClassTextField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DocClassImage {
            get {
                return this.docClassImageField;
            }
            set {
                this.docClassImageField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DocClassBinary {
            get {
                return this.docClassBinaryField;
            }
            set {
                this.docClassBinaryField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DocClassVoice {
            get {
                return this.docClassVoiceField;
            }
            set {
                this.docClassVoiceField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(MessageEntryGeneralTypeTrigger.MESSAGE)]
        public MessageEntryGeneralTypeTrigger Trigger {
            get {
                return this.triggerField;
            }
            set {
                this.triggerField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool FromAction {
            get {
                return this.fromActionField;
            }
            set {
                this.fromActionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool FromLeastCostRouting {
            get {
                return this.fromLeastCostRoutingField;
            }
            set {
                this.fromLeastCostRoutingField = value;
            }
        }
        
        public MessageEntryGeneralExtensionsType Extensions {
            get {
                return this.extensionsField;
            }
            set {
                this.extensionsField = value;
            }
        }
    }
}

namespace Galtarix.PRINOLOR.ImportConnector.Config.tws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public class MessageEntryRoutingType {
        
        private string originatorStringField;
        
        private string originatorInfoField;
        
        private string originatorServiceField;
        
        private string originatorGroupField;
        
        private string recipientNameField;
        
        private string recipientStringField;
        
        private string recipientInfoField;
        
        private string recipientServiceField;
        
        private string recipientGroupField;
        
        private string originalRecipientListField;
        
        private string originalRecipientInfoField;
        
        private string originalRecipientServiceField;
        
        private string normalizedOriginatorField;
        
        private string normalizedAddressField;
        
        private string localizedAddressField;
        
        private string nodeListField;
        
        private int recipientIndexField;
        
        private MessageEntryRoutingTypeExtensions extensionsField;
        
        public MessageEntryRoutingType() {
            this.recipientIndexField = 0;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string OriginatorString {
            get {
                return this.originatorStringField;
            }
            set {
                this.originatorStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string OriginatorInfo {
            get {
                return this.originatorInfoField;
            }
            set {
                this.originatorInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string OriginatorService {
            get {
                return this.originatorServiceField;
            }
            set {
                this.originatorServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string OriginatorGroup {
            get {
                return this.originatorGroupField;
            }
            set {
                this.originatorGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RecipientName {
            get {
                return this.recipientNameField;
            }
            set {
                this.recipientNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RecipientString {
            get {
                return this.recipientStringField;
            }
            set {
                this.recipientStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RecipientInfo {
            get {
                return this.recipientInfoField;
            }
            set {
                this.recipientInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RecipientService {
            get {
                return this.recipientServiceField;
            }
            set {
                this.recipientServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RecipientGroup {
            get {
                return this.recipientGroupField;
            }
            set {
                this.recipientGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string OriginalRecipientList {
            get {
                return this.originalRecipientListField;
            }
            set {
                this.originalRecipientListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string OriginalRecipientInfo {
            get {
                return this.originalRecipientInfoField;
            }
            set {
                this.originalRecipientInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string OriginalRecipientService {
            get {
                return this.originalRecipientServiceField;
            }
            set {
                this.originalRecipientServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string NormalizedOriginator {
            get {
                return this.normalizedOriginatorField;
            }
            set {
                this.normalizedOriginatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string NormalizedAddress {
            get {
                return this.normalizedAddressField;
            }
            set {
                this.normalizedAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string LocalizedAddress {
            get {
                return this.localizedAddressField;
            }
            set {
                this.localizedAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string NodeList {
            get {
                return this.nodeListField;
            }
            set {
                this.nodeListField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int RecipientIndex {
            get {
                return this.recipientIndexField;
            }
            set {
                this.recipientIndexField = value;
            }
        }
        
        public MessageEntryRoutingTypeExtensions Extensions {
            get {
                return this.extensionsField;
            }
            set {
                this.extensionsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public class MessageEntryRoutingTypeExtensions {
        
        private string importFolderField;
        
        private ExtensionType e1Field;
        
        private ExtensionType e2Field;
        
        private ExtensionType e3Field;

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ImportFolder {
            get {
                return this.importFolderField;
            }
            set {
                this.importFolderField = value;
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

namespace Galtarix.PRINOLOR.ImportConnector.Config.tws {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public class MessageEntryType {
        
        private byte[] correlationField;
        
        private MessageEntryGeneralType generalField;
        
        private MessageEntryReceptionType receptionField;
        
        private MessageEntryRoutingType routingField;
        
        private MessageEntryDeliveryType deliveryField;
        
        private MessageEntryStateType stateField;
        
        private MessageEntryRootXmlType rootXmlField;
        
        private ExtensionFieldType[] extensionFieldField;
        
        private RecipientType originatorField;
        
        private RecipientType recipientField;
        
        private ExtensionType extensionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Correlation {
            get {
                return this.correlationField;
            }
            set {
                this.correlationField = value;
            }
        }
        
        public MessageEntryGeneralType General {
            get {
                return this.generalField;
            }
            set {
                this.generalField = value;
            }
        }
        
        public MessageEntryReceptionType Reception {
            get {
                return this.receptionField;
            }
            set {
                this.receptionField = value;
            }
        }
        
        public MessageEntryRoutingType Routing {
            get {
                return this.routingField;
            }
            set {
                this.routingField = value;
            }
        }
        
        public MessageEntryDeliveryType Delivery {
            get {
                return this.deliveryField;
            }
            set {
                this.deliveryField = value;
            }
        }
        
        public MessageEntryStateType State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public MessageEntryRootXmlType RootXml {
            get {
                return this.rootXmlField;
            }
            set {
                this.rootXmlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ExtensionField")]
        public ExtensionFieldType[] ExtensionField {
            get {
                return this.extensionFieldField;
            }
            set {
                this.extensionFieldField = value;
            }
        }
        
        public RecipientType Originator {
            get {
                return this.originatorField;
            }
            set {
                this.originatorField = value;
            }
        }
        
        public RecipientType Recipient {
            get {
                return this.recipientField;
            }
            set {
                this.recipientField = value;
            }
        }
        
        public ExtensionType Extensions {
            get {
                return this.extensionsField;
            }
            set {
                this.extensionsField = value;
            }
        }
    }
}

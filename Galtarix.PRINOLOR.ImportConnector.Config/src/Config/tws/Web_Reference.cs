namespace Galtarix.PRINOLOR.ImportConnector.Config.tws {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class ConfirmMessageEx {
        
        private byte[] correlationField;
        
        private ConfirmMessageExStatus statusField;
        
        private int breakCodeField;
        
        private bool breakCodeFieldSpecified;
        
        private string noteField;
        
        private System.DateTime timeDeliveredField;
        
        private bool timeDeliveredFieldSpecified;
        
        private string costField;
        
        private string durationField;
        
        private FolderExportType folderExportField;
        
        private SubdivisionType subdivisionField;

        public ConfirmMessageEx() {
            this.statusField = ConfirmMessageExStatus.OK;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Correlation {
            get {
                return this.correlationField;
            }
            set {
                this.correlationField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(ConfirmMessageExStatus.OK)]
        public ConfirmMessageExStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public int BreakCode {
            get {
                return this.breakCodeField;
            }
            set {
                this.breakCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BreakCodeSpecified {
            get {
                return this.breakCodeFieldSpecified;
            }
            set {
                this.breakCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        public System.DateTime TimeDelivered {
            get {
                return this.timeDeliveredField;
            }
            set {
                this.timeDeliveredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeDeliveredSpecified {
            get {
                return this.timeDeliveredFieldSpecified;
            }
            set {
                this.timeDeliveredFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Cost {
            get {
                return this.costField;
            }
            set {
                this.costField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
            }
        }
        
        public FolderExportType FolderExport {
            get {
                return this.folderExportField;
            }
            set {
                this.folderExportField = value;
            }
        }
        
        public SubdivisionType Subdivision {
            get {
                return this.subdivisionField;
            }
            set {
                this.subdivisionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class ConfirmMessageExResponse {
        
        private MessageEntryType[] subdivisionResponseField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("MessageEntry", IsNullable=false)]
        public MessageEntryType[] SubdivisionResponse {
            get {
                return this.subdivisionResponseField;
            }
            set {
                this.subdivisionResponseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class ViewMessage {
        
        private byte[] correlationField;
        
        private ImageViewType[] imageViewField;
        
        private ViewMessageSelectOptions selectOptionsField;
        
        private SelectType[] selectField;
        
        private ViewMessageCombinedView[] combinedViewField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Correlation {
            get {
                return this.correlationField;
            }
            set {
                this.correlationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ImageView")]
        public ImageViewType[] ImageView {
            get {
                return this.imageViewField;
            }
            set {
                this.imageViewField = value;
            }
        }
        
        public ViewMessageSelectOptions SelectOptions {
            get {
                return this.selectOptionsField;
            }
            set {
                this.selectOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Select")]
        public SelectType[] Select {
            get {
                return this.selectField;
            }
            set {
                this.selectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CombinedView")]
        public ViewMessageCombinedView[] CombinedView {
            get {
                return this.combinedViewField;
            }
            set {
                this.combinedViewField = value;
            }
        }
    }
}

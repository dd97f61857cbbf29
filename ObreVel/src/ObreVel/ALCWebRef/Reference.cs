namespace ObreVel.ALCWebRef {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adobe.com/idp/services")]
    public partial class OutputOptionsSpec {
        
        private bool pCLFormatField;
        
        private bool zPLFormatField;
        
        private bool batchField;
        
        private string charsetField;
        
        private string contentRootField;
        
        private int copiesField;
        
        private string dataFileField;
        
        private string emailBodyField;
        
        private string emailRecipientsField;
        
        private string emailServerField;
        
        private string emailSubjectField;
        
        private bool enableViewerPreferencesField;
        
        private string fileUriField;
        
        private string formField;
        
        private System.Nullable<bool> lazyLoadingField;
        
        private string localeField;
        
        private int lookAheadField;
        
        private string lpdURIField;
        
        private string metaDataSpecFileField;
        
        private bool multipleOutputField;
        
        private string optionStringField;
        
        private string optionsField;
        
        private string outputBinField;
        
        private string outputJogField;
        
        private string outputStreamField;
        
        private string pageOffsetXField;
        
        private string pageOffsetYField;
        
        private string paginationField;
        
        private bool postScriptFormatField;
        
        private string printFormatField;
        
        private string printUriField;
        
        private string printerQueueNameField;
        
        private string recordIdFieldField;
        
        private int recordLevelField;
        
        private bool recordLevelMetaDataField;
        
        private string recordNameField;
        
        private string requestorField;
        
        private bool retainPDFFormStateField;
        
        private object[] rulesField;
        
        private string serverPrintSpecField;
        
        private bool singleOutputField;
        
        private string stapleField;
        
        private System.Nullable<ResourcesInPDF> useResourcesInPDFField;
        
        private bool waitForResponseField;
        
        private string xciField;

        public bool PCLFormat {
            get {
                return this.pCLFormatField;
            }
            set {
                this.pCLFormatField = value;
            }
        }
        
        public bool ZPLFormat {
            get {
                return this.zPLFormatField;
            }
            set {
                this.zPLFormatField = value;
            }
        }
        
        public bool batch {
            get {
                return this.batchField;
            }
            set {
                this.batchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string charset {
            get {
                return this.charsetField;
            }
            set {
                this.charsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string contentRoot {
            get {
                return this.contentRootField;
            }
            set {
                this.contentRootField = value;
            }
        }
        
        public int copies {
            get {
                return this.copiesField;
            }
            set {
                this.copiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dataFile {
            get {
                return this.dataFileField;
            }
            set {
                this.dataFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string emailBody {
            get {
                return this.emailBodyField;
            }
            set {
                this.emailBodyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string emailRecipients {
            get {
                return this.emailRecipientsField;
            }
            set {
                this.emailRecipientsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string emailServer {
            get {
                return this.emailServerField;
            }
            set {
                this.emailServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string emailSubject {
            get {
                return this.emailSubjectField;
            }
            set {
                this.emailSubjectField = value;
            }
        }
        
        public bool enableViewerPreferences {
            get {
                return this.enableViewerPreferencesField;
            }
            set {
                this.enableViewerPreferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fileUri {
            get {
                return this.fileUriField;
            }
            set {
                this.fileUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string form {
            get {
                return this.formField;
            }
            set {
                this.formField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> lazyLoading {
            get {
                return this.lazyLoadingField;
            }
            set {
                this.lazyLoadingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
        
        public int lookAhead {
            get {
                return this.lookAheadField;
            }
            set {
                this.lookAheadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string lpdURI {
            get {
                return this.lpdURIField;
            }
            set {
                this.lpdURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string metaDataSpecFile {
            get {
                return this.metaDataSpecFileField;
            }
            set {
                this.metaDataSpecFileField = value;
            }
        }
        
        public bool multipleOutput {
            get {
                return this.multipleOutputField;
            }
            set {
                this.multipleOutputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string optionString {
            get {
                return this.optionStringField;
            }
            set {
                this.optionStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string outputBin {
            get {
                return this.outputBinField;
            }
            set {
                this.outputBinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string outputJog {
            get {
                return this.outputJogField;
            }
            set {
                this.outputJogField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string outputStream {
            get {
                return this.outputStreamField;
            }
            set {
                this.outputStreamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pageOffsetX {
            get {
                return this.pageOffsetXField;
            }
            set {
                this.pageOffsetXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pageOffsetY {
            get {
                return this.pageOffsetYField;
            }
            set {
                this.pageOffsetYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pagination {
            get {
                return this.paginationField;
            }
            set {
                this.paginationField = value;
            }
        }
        
        public bool postScriptFormat {
            get {
                return this.postScriptFormatField;
            }
            set {
                this.postScriptFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string printFormat {
            get {
                return this.printFormatField;
            }
            set {
                this.printFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string printUri {
            get {
                return this.printUriField;
            }
            set {
                this.printUriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string printerQueueName {
            get {
                return this.printerQueueNameField;
            }
            set {
                this.printerQueueNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string recordIdField {
            get {
                return this.recordIdFieldField;
            }
            set {
                this.recordIdFieldField = value;
            }
        }
        
        public int recordLevel {
            get {
                return this.recordLevelField;
            }
            set {
                this.recordLevelField = value;
            }
        }
        
        public bool recordLevelMetaData {
            get {
                return this.recordLevelMetaDataField;
            }
            set {
                this.recordLevelMetaDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string recordName {
            get {
                return this.recordNameField;
            }
            set {
                this.recordNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string requestor {
            get {
                return this.requestorField;
            }
            set {
                this.requestorField = value;
            }
        }
        
        public bool retainPDFFormState {
            get {
                return this.retainPDFFormStateField;
            }
            set {
                this.retainPDFFormStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public object[] rules {
            get {
                return this.rulesField;
            }
            set {
                this.rulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serverPrintSpec {
            get {
                return this.serverPrintSpecField;
            }
            set {
                this.serverPrintSpecField = value;
            }
        }
        
        public bool singleOutput {
            get {
                return this.singleOutputField;
            }
            set {
                this.singleOutputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string staple {
            get {
                return this.stapleField;
            }
            set {
                this.stapleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ResourcesInPDF> useResourcesInPDF {
            get {
                return this.useResourcesInPDFField;
            }
            set {
                this.useResourcesInPDFField = value;
            }
        }
        
        public bool waitForResponse {
            get {
                return this.waitForResponseField;
            }
            set {
                this.waitForResponseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string xci {
            get {
                return this.xciField;
            }
            set {
                this.xciField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adobe.com/idp/services")]
    public partial class Rule {
        
        private string formField;
        
        private string patternField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string form {
            get {
                return this.formField;
            }
            set {
                this.formField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pattern {
            get {
                return this.patternField;
            }
            set {
                this.patternField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adobe.com/idp/services")]
    public partial class PrintedOutputOptionsSpec {
        
        private string xCIURIField;
        
        private string charsetField;
        
        private int copiesField;
        
        private int debugField;
        
        private string fileURIField;
        
        private bool generateManyFilesField;
        
        private System.Nullable<bool> lazyLoadingField;
        
        private string localeField;
        
        private int lookAheadField;
        
        private string lpdURIField;
        
        private string metaDataSpecFileField;
        
        private string outputBinField;
        
        private System.Nullable<OutputJog> outputJogField;
        
        private string pageOffsetXField;
        
        private string pageOffsetYField;
        
        private System.Nullable<Pagination> paginationField;
        
        private string printerQueueNameField;
        
        private string printerURIField;
        
        private string recordIdFieldField;
        
        private int recordLevelField;
        
        private bool recordLevelMetaDataField;
        
        private string recordNameField;
        
        private bool retainPDFFormStateField;
        
        private object[] rulesField;
        
        private string serverPrintSpecField;
        
        private System.Nullable<Staple> stapleField;
        
        private System.Nullable<ResourcesInPDF> useResourcesInPDFField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string XCIURI {
            get {
                return this.xCIURIField;
            }
            set {
                this.xCIURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string charset {
            get {
                return this.charsetField;
            }
            set {
                this.charsetField = value;
            }
        }
        
        public int copies {
            get {
                return this.copiesField;
            }
            set {
                this.copiesField = value;
            }
        }
        
        public int debug {
            get {
                return this.debugField;
            }
            set {
                this.debugField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fileURI {
            get {
                return this.fileURIField;
            }
            set {
                this.fileURIField = value;
            }
        }
        
        public bool generateManyFiles {
            get {
                return this.generateManyFilesField;
            }
            set {
                this.generateManyFilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> lazyLoading {
            get {
                return this.lazyLoadingField;
            }
            set {
                this.lazyLoadingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
        
        public int lookAhead {
            get {
                return this.lookAheadField;
            }
            set {
                this.lookAheadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string lpdURI {
            get {
                return this.lpdURIField;
            }
            set {
                this.lpdURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string metaDataSpecFile {
            get {
                return this.metaDataSpecFileField;
            }
            set {
                this.metaDataSpecFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string outputBin {
            get {
                return this.outputBinField;
            }
            set {
                this.outputBinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<OutputJog> outputJog {
            get {
                return this.outputJogField;
            }
            set {
                this.outputJogField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pageOffsetX {
            get {
                return this.pageOffsetXField;
            }
            set {
                this.pageOffsetXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pageOffsetY {
            get {
                return this.pageOffsetYField;
            }
            set {
                this.pageOffsetYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<Pagination> pagination {
            get {
                return this.paginationField;
            }
            set {
                this.paginationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string printerQueueName {
            get {
                return this.printerQueueNameField;
            }
            set {
                this.printerQueueNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string printerURI {
            get {
                return this.printerURIField;
            }
            set {
                this.printerURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string recordIdField {
            get {
                return this.recordIdFieldField;
            }
            set {
                this.recordIdFieldField = value;
            }
        }
        
        public int recordLevel {
            get {
                return this.recordLevelField;
            }
            set {
                this.recordLevelField = value;
            }
        }
        
        public bool recordLevelMetaData {
            get {
                return this.recordLevelMetaDataField;
            }
            set {
                this.recordLevelMetaDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string recordName {
            get {
                return this.recordNameField;
            }
            set {
                this.recordNameField = value;
            }
        }
        
        public bool retainPDFFormState {
            get {
                return this.retainPDFFormStateField;
            }
            set {
                this.retainPDFFormStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public object[] rules {
            get {
                return this.rulesField;
            }
            set {
                this.rulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serverPrintSpec {
            get {
                return this.serverPrintSpecField;
            }
            set {
                this.serverPrintSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<Staple> staple {
            get {
                return this.stapleField;
            }
            set {
                this.stapleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ResourcesInPDF> useResourcesInPDF {
            get {
                return this.useResourcesInPDFField;
            }
            set {
                this.useResourcesInPDFField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adobe.com/idp/services")]
    public partial class OutputResult {
        
        private BLOB generatedDocField;
        
        private BLOB metaDataDocField;
        
        private object[] recordLevelMetaDataListField;
        
        private BLOB statusDocField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BLOB generatedDoc {
            get {
                return this.generatedDocField;
            }
            set {
                this.generatedDocField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BLOB metaDataDoc {
            get {
                return this.metaDataDocField;
            }
            set {
                this.metaDataDocField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public object[] recordLevelMetaDataList {
            get {
                return this.recordLevelMetaDataListField;
            }
            set {
                this.recordLevelMetaDataListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public BLOB statusDoc {
            get {
                return this.statusDocField;
            }
            set {
                this.statusDocField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adobe.com/idp/services")]
    public partial class BLOB {
        
        private string contentTypeField;
        
        private byte[] binaryDataField;
        
        private string attachmentIDField;
        
        private string remoteURLField;
        
        private byte[] mTOMField;
        
        private string swaRefField;
        
        private MyMapOf_xsd_string_To_xsd_anyType_Item[] attributesField;

        public string contentType {
            get {
                return this.contentTypeField;
            }
            set {
                this.contentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] binaryData {
            get {
                return this.binaryDataField;
            }
            set {
                this.binaryDataField = value;
            }
        }
        
        public string attachmentID {
            get {
                return this.attachmentIDField;
            }
            set {
                this.attachmentIDField = value;
            }
        }
        
        public string remoteURL {
            get {
                return this.remoteURLField;
            }
            set {
                this.remoteURLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] MTOM {
            get {
                return this.mTOMField;
            }
            set {
                this.mTOMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string swaRef {
            get {
                return this.swaRefField;
            }
            set {
                this.swaRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public MyMapOf_xsd_string_To_xsd_anyType_Item[] attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adobe.com/idp/services")]
    public partial class MyMapOf_xsd_string_To_xsd_anyType_Item {
        
        private string keyField;
        
        private object valueField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adobe.com/idp/services")]
    public partial class PDFOutputOptionsSpec {
        
        private string xCIURIField;
        
        private string charsetField;
        
        private bool enableViewerPreferencesField;
        
        private string fileURIField;
        
        private bool generateManyFilesField;
        
        private System.Nullable<bool> lazyLoadingField;
        
        private string localeField;
        
        private int lookAheadField;
        
        private string lpdURIField;
        
        private string metaDataSpecFileField;
        
        private string printerQueueNameField;
        
        private string printerURIField;
        
        private string recordIdFieldField;
        
        private int recordLevelField;
        
        private bool recordLevelMetaDataField;
        
        private string recordNameField;
        
        private bool retainPDFFormStateField;
        
        private object[] rulesField;
        
        private string serverPrintSpecField;
        
        private System.Nullable<ResourcesInPDF> useResourcesInPDFField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string XCIURI {
            get {
                return this.xCIURIField;
            }
            set {
                this.xCIURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string charset {
            get {
                return this.charsetField;
            }
            set {
                this.charsetField = value;
            }
        }

        public bool enableViewerPreferences {
            get {
                return this.enableViewerPreferencesField;
            }
            set {
                this.enableViewerPreferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fileURI {
            get {
                return this.fileURIField;
            }
            set {
                this.fileURIField = value;
            }
        }
        
        public bool generateManyFiles {
            get {
                return this.generateManyFilesField;
            }
            set {
                this.generateManyFilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> lazyLoading {
            get {
                return this.lazyLoadingField;
            }
            set {
                this.lazyLoadingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
        
        public int lookAhead {
            get {
                return this.lookAheadField;
            }
            set {
                this.lookAheadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string lpdURI {
            get {
                return this.lpdURIField;
            }
            set {
                this.lpdURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string metaDataSpecFile {
            get {
                return this.metaDataSpecFileField;
            }
            set {
                this.metaDataSpecFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string printerQueueName {
            get {
                return this.printerQueueNameField;
            }
            set {
                this.printerQueueNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string printerURI {
            get {
                return this.printerURIField;
            }
            set {
                this.printerURIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string recordIdField {
            get {
                return this.recordIdFieldField;
            }
            set {
                this.recordIdFieldField = value;
            }
        }
        
        public int recordLevel {
            get {
                return this.recordLevelField;
            }
            set {
                this.recordLevelField = value;
            }
        }
        
        public bool recordLevelMetaData {
            get {
                return this.recordLevelMetaDataField;
            }
            set {
                this.recordLevelMetaDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string recordName {
            get {
                return this.recordNameField;
            }
            set {
                this.recordNameField = value;
            }
        }
        
        public bool retainPDFFormState {
            get {
                return this.retainPDFFormStateField;
            }
            set {
                this.retainPDFFormStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public object[] rules {
            get {
                return this.rulesField;
            }
            set {
                this.rulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serverPrintSpec {
            get {
                return this.serverPrintSpecField;
            }
            set {
                this.serverPrintSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ResourcesInPDF> useResourcesInPDF {
            get {
                return this.useResourcesInPDFField;
            }
            set {
                this.useResourcesInPDFField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adobe.com/idp/services")]
    public partial class RenderOptionsSpec {
        
        private string pDFAAmendmentField;
        
        private System.Nullable<PDFAConformance> pDFAConformanceField;
        
        private System.Nullable<PDFARevisionNumber> pDFARevisionNumberField;
        
        private System.Nullable<AcrobatVersion> acrobatVersionField;
        
        private System.Nullable<bool> cacheEnabledField;
        
        private bool debugEnabledField;
        
        private bool linearizedPDFField;
        
        private string optionsField;
        
        private string pdfVersionField;
        
        private string renderAtClientField;
        
        private System.Nullable<RetainSignatureField> retainSignatureFieldField;
        
        private bool taggedPDFField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PDFAAmendment {
            get {
                return this.pDFAAmendmentField;
            }
            set {
                this.pDFAAmendmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<PDFAConformance> PDFAConformance {
            get {
                return this.pDFAConformanceField;
            }
            set {
                this.pDFAConformanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<PDFARevisionNumber> PDFARevisionNumber {
            get {
                return this.pDFARevisionNumberField;
            }
            set {
                this.pDFARevisionNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AcrobatVersion> acrobatVersion {
            get {
                return this.acrobatVersionField;
            }
            set {
                this.acrobatVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> cacheEnabled {
            get {
                return this.cacheEnabledField;
            }
            set {
                this.cacheEnabledField = value;
            }
        }
        
        public bool debugEnabled {
            get {
                return this.debugEnabledField;
            }
            set {
                this.debugEnabledField = value;
            }
        }
        
        public bool linearizedPDF {
            get {
                return this.linearizedPDFField;
            }
            set {
                this.linearizedPDFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pdfVersion {
            get {
                return this.pdfVersionField;
            }
            set {
                this.pdfVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string renderAtClient {
            get {
                return this.renderAtClientField;
            }
            set {
                this.renderAtClientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<RetainSignatureField> retainSignatureField {
            get {
                return this.retainSignatureFieldField;
            }
            set {
                this.retainSignatureFieldField = value;
            }
        }
        
        public bool taggedPDF {
            get {
                return this.taggedPDFField;
            }
            set {
                this.taggedPDFField = value;
            }
        }
    }
}

namespace Galtarix.PRINOLOR.ImportConnector {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="result", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
    public partial class result : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int codeField;
        
        private string infoField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllStatesInput {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", Order=0)]
        public object GetAllStates;
        
        public GetAllStatesInput() {
        }
        
        public GetAllStatesInput(byte[] credentials, object GetAllStates) {
            this.credentials = credentials;
            this.GetAllStates = GetAllStates;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllStatesOutput {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", Order=0)]
        public GetAllStatesResponse GetAllStatesResponse;
        
        public GetAllStatesOutput() {
        }
        
        public GetAllStatesOutput(GetAllStatesResponse GetAllStatesResponse) {
            this.GetAllStatesResponse = GetAllStatesResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments")]
    public partial class GetFeatureLicenseStateResponse {
        
        private string stateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="integer")]
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFeatureLicenseStateInput {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", Order=0)]
        public object GetFeatureLicenseState;
        
        public GetFeatureLicenseStateInput() {
        }
        
        public GetFeatureLicenseStateInput(byte[] credentials, object GetFeatureLicenseState) {
            this.credentials = credentials;
            this.GetFeatureLicenseState = GetFeatureLicenseState;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFeatureLicenseStateOutput {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", Order=0)]
        public GetFeatureLicenseStateResponse GetFeatureLicenseStateResponse;
        
        public GetFeatureLicenseStateOutput() {
        }
        
        public GetFeatureLicenseStateOutput(GetFeatureLicenseStateResponse GetFeatureLicenseStateResponse) {
            this.GetFeatureLicenseStateResponse = GetFeatureLicenseStateResponse;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetConnectionNamesInput {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", Order=0)]
        public object GetConnectionNames;
        
        public GetConnectionNamesInput() {
        }
        
        public GetConnectionNamesInput(byte[] credentials, object GetConnectionNames) {
            this.credentials = credentials;
            this.GetConnectionNames = GetConnectionNames;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetConnectionNamesOutput {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ConnectionName", IsNullable=false)]
        public string[] GetConnectionNamesResponse;
        
        public GetConnectionNamesOutput() {
        }
        
        public GetConnectionNamesOutput(string[] GetConnectionNamesResponse) {
            this.GetConnectionNamesResponse = GetConnectionNamesResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments")]
    public partial class GetConnection {
        
        private string connectionNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ConnectionName {
            get {
                return this.connectionNameField;
            }
            set {
                this.connectionNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments")]
    public partial class GetConnectionResponse {
        
        private string connectionStateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="integer")]
        public string ConnectionState {
            get {
                return this.connectionStateField;
            }
            set {
                this.connectionStateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetConnectionInput {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", Order=0)]
        public GetConnection GetConnection;
        
        public GetConnectionInput() {
        }
        
        public GetConnectionInput(byte[] credentials, GetConnection GetConnection) {
            this.credentials = credentials;
            this.GetConnection = GetConnection;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetConnectionOutput {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", Order=0)]
        public GetConnectionResponse GetConnectionResponse;
        
        public GetConnectionOutput() {
        }
        
        public GetConnectionOutput(GetConnectionResponse GetConnectionResponse) {
            this.GetConnectionResponse = GetConnectionResponse;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetContentTypeListInput {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", Order=0)]
        public object GetContentTypeList;
        
        public GetContentTypeListInput() {
        }
        
        public GetContentTypeListInput(byte[] credentials, object GetContentTypeList) {
            this.credentials = credentials;
            this.GetContentTypeList = GetContentTypeList;
        }
    }
}

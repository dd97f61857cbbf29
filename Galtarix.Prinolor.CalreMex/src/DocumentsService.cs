namespace Galtarix.PRINOLOR.ImportConnector {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments")]
    public partial class GetAllStatesResponse {
        
        private string featureLicenseStateField;
        
        private GetAllStatesResponseConnection[] connectionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="integer")]
        public string FeatureLicenseState {
            get {
                return this.featureLicenseStateField;
            }
            set {
                this.featureLicenseStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Connection", Order=1)]
        public GetAllStatesResponseConnection[] Connection {
            get {
                return this.connectionField;
            }
            set {
                this.connectionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments")]
    public partial class GetAllStatesResponseConnection {
        
        private string connectionNameField;
        
        private string connectionStateField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, DataType="integer")]
        public string ConnectionState {
            get {
                return this.connectionStateField;
            }
            set {
                this.connectionStateField = value;
            }
        }
    }
}

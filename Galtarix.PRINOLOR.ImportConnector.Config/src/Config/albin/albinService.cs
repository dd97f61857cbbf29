#pragma warning disable 1591

// Client of the albin SOAP service of the message server (input tests and fax server queries of
// the AEFI passive inputs), with its request and answer types.
namespace Galtarix.PRINOLOR.ImportConnector.Config.albin {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="albinBinding", Namespace="http://www.obdera.com/2005/solution.wsdl")]
    public class albinService : SoapHttpClientProtocol {

        public albinService() {
            this.Url = global::Galtarix.PRINOLOR.ImportConnector.Config.Properties.Settings.Default.Galtarix_Prinolor_CalreMexConfig_albin_albinService;
        }

        public base64Binary credentials { get; set; }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("InputTest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("inputtestres")]
        public inputtestres InputTest([XmlElementAttribute("inputtest")] InputSettingsType inputtest1) {
            return (inputtestres)this.Invoke("InputTest", new object[] { inputtest1 })[0];
        }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("InputlistAdd", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok InputlistAdd([XmlElementAttribute("inputlistadd")] InputSettingsType inputlistadd1) {
            return (ok)this.Invoke("InputlistAdd", new object[] { inputlistadd1 })[0];
        }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("InputlistReset", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("inputlistresetres")]
        public inputlistresetres InputlistReset([XmlElementAttribute("inputlistreset")] inputlistreset inputlistreset1) {
            return (inputlistresetres)this.Invoke("InputlistReset", new object[] { inputlistreset1 })[0];
        }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("GetStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("getstatusres")]
        public getstatusres GetStatus([XmlElementAttribute("getstatus")] getstatus getstatus1) {
            return (getstatusres)this.Invoke("GetStatus", new object[] { getstatus1 })[0];
        }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("GetFaxServerProperties", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ServerProperties")]
        public ServerProperties GetFaxServerProperties([XmlElementAttribute("GetServerProperties")] GetServerProperties GetServerProperties1) {
            return (ServerProperties)this.Invoke("GetFaxServerProperties", new object[] { GetServerProperties1 })[0];
        }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("GetFaxUserList", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlArrayAttribute("UserList")]
        [return: XmlArrayItemAttribute("User", IsNullable=false)]
        public UserListUser[] GetFaxUserList([XmlElementAttribute("GetUserList")] GetUserList GetUserList1) {
            return (UserListUser[])this.Invoke("GetFaxUserList", new object[] { GetUserList1 })[0];
        }
    }

    [XmlTypeAttribute(Namespace="http://www.w3.org/2001/XMLSchema")]
    [XmlRootAttribute("credentials", Namespace="http://www.obdera.com/XMLSchema/2004/tn", IsNullable=false)]
    public partial class base64Binary : SoapHeader {
        [XmlTextAttribute()]
        public string[] Text { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
    public partial class ok { }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class inputlistreset { }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class inputlistresetres { }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class getstatus { }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class getstatusres {
        public MbStatusType status { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class inputtestres {
        public MbStatusType status { get; set; }
    }

    public partial class MbStatusType {
        public MbStatusTypeStatus Status { get; set; }
        public string ErrorString { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class ServerProperties {
        public string Type { get; set; }
    }

    public partial class InputSettingsType {
        public InputSettingsTypeGeneral general { get; set; }
        public SpecificSettingsType specific { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class InputSettingsTypeGeneral {
        public string DisplayName { get; set; }
        public string IdlePollCycle { get; set; }
        public string credentials { get; set; }
    }

    public partial class SpecificSettingsType {
        [XmlElementAttribute("mailserver", typeof(MbMailServerType))]
        [XmlElementAttribute("watchedfolder", typeof(WatchedFolderType))]
        [XmlElementAttribute("faxserver", typeof(FaxServerType))]
        public object Item { get; set; }
    }

    public partial class MbMailServerType {
        public string Host { get; set; }
        public string Port { get; set; }
        public MbMailServerTypeProtocol Protocol { get; set; }
        public MbMailServerTypeTsl Tsl { get; set; }
        public MbMailServerTypeMode Mode { get; set; }
        public bool KeepOnServer { get; set; }
        public string PollFolder { get; set; }
        public string ProcessedFolder { get; set; }
    }

    public partial class WatchedFolderType {
        public string WatchedPath { get; set; }
        public string FileSearchMask { get; set; }
        public WatchedFolderTypeSubfolderProcessing SubfolderProcessing { get; set; }
        public WatchedFolderTypeFileDetectionMode FileDetectionMode { get; set; }
        public WatchedFolderTypeFileImportMode FileImportMode { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class WatchedFolderTypeFileDetectionMode {
        public WatchedFolderTypeFileDetectionModeMode Mode { get; set; }
        public uint SecondsToAllow { get; set; }
        public string TriggerChangeToExtension { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class WatchedFolderTypeFileImportMode {
        public WatchedFolderTypeFileImportModeMultiPageTiffHandling MultiPageTiffHandling { get; set; }
    }

    public partial class FaxServerType {
        public ServerInfoType ServerInfo { get; set; }
        public FilterType Filter { get; set; }
    }

    public partial class FilterType {
        [XmlArrayItemAttribute("UserId", IsNullable=false)]
        public string[] UserIdList { get; set; }
    }

    public partial class ServerInfoType {
        public string Path { get; set; }
        public ServerInfoTypeType Type { get; set; }
        [XmlIgnoreAttribute()]
        public bool TypeSpecified { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class GetServerProperties {
        public GetServerPropertiesFaxserver faxserver { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class GetServerPropertiesFaxserver {
        public ServerInfoType ServerInfo { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class GetUserList {
        public GetUserListFaxserver faxserver { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class GetUserListFaxserver {
        public ServerInfoType ServerInfo { get; set; }
        public string Group { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum WatchedFolderTypeSubfolderProcessing {
        
        /// <remarks/>
        WATCHED,
        
        /// <remarks/>
        SUB,
        
        /// <remarks/>
        BOTH,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum WatchedFolderTypeFileDetectionModeMode {
        
        /// <remarks/>
        TIME,
        
        /// <remarks/>
        TIME_SUBFOLDER,
        
        /// <remarks/>
        TRIGGER_FILE,
        
        /// <remarks/>
        TRIGGER_FOLDER,
        
        /// <remarks/>
        TRIGGER_SUBFOLDER,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum WatchedFolderTypeFileImportModeMultiPageTiffHandling {
        
        /// <remarks/>
        PAGES,
        
        /// <remarks/>
        DOCUMENTS,
        
        /// <remarks/>
        BATCHES,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum ServerInfoTypeType {
        
        /// <remarks/>
        BISCOM,
        
        /// <remarks/>
        RightFax,
        
        /// <remarks/>
        TCOSS,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum MbMailServerTypeProtocol {
        
        /// <remarks/>
        POP3,
        
        /// <remarks/>
        IMAP,
        
        /// <remarks/>
        EWS,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum MbMailServerTypeTsl {
        
        /// <remarks/>
        NO,
        
        /// <remarks/>
        YES,
        
        /// <remarks/>
        STARTTSL,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum MbMailServerTypeMode {
        
        /// <remarks/>
        SingleInstance,
        
        /// <remarks/>
        MultiInstance,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum MbStatusTypeStatus {
        
        /// <remarks/>
        UNKNOWN,
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        ERROR,
    }
}

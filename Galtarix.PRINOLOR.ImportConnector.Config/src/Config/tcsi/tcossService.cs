#pragma warning disable 1591

namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="tcossBinding", Namespace="http://www.obdera.com/2005/solution.wsdl")]
    public class tcossService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private base64Binary credentialsField;
        
        private System.Threading.SendOrPostCallback tcsiGetLicenseStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSetLicenseStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetRegistrationStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetSystemResourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSetSystemResourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSetTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetProgramVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetTcMsgIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetNumberOfSessionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetAlertingActiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSetAlertingActiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetNumberSeriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSetNumberSerieOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetChannelStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSetChannelStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetNodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiNodeRestartOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiClearDiskOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetMessageFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetUserFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetRecipientFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetServiceFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetRegistrationFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetLicenseFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetTimeZoneFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetMailFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiGetMailArchiveFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiOpenMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiOpenUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiOpenRecipientOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiOpenDistributionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiOpenLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiOpenRegistrationOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiOpenMailOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiOpenMailArchiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiOpenForTransferOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiWriteObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiWriteObjectAtOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveRecipientOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveDistributionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveMailOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveMessageAtOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveUserAtOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveRecipientAtOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveServiceAtOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveDistributionListAtOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveLicenseAtOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveMailLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiSaveMailTransferOperationCompleted;
        
        private System.Threading.SendOrPostCallback tcsiDeleteObjectOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public tcossService() {
            this.Url = global::Galtarix.PRINOLOR.ImportConnector.Config.Properties.Settings.Default.Galtarix_Prinolor_CalreMexConfig_tcsi_tcossService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public base64Binary credentials {
            get {
                return this.credentialsField;
            }
            set {
                this.credentialsField = value;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event tcsiGetLicenseStateCompletedEventHandler tcsiGetLicenseStateCompleted;
        
        public event tcsiSetLicenseStateCompletedEventHandler tcsiSetLicenseStateCompleted;
        
        public event tcsiGetRegistrationStateCompletedEventHandler tcsiGetRegistrationStateCompleted;
        
        public event tcsiGetSystemResourcesCompletedEventHandler tcsiGetSystemResourcesCompleted;
        
        public event tcsiSetSystemResourcesCompletedEventHandler tcsiSetSystemResourcesCompleted;
        
        public event tcsiGetTimeCompletedEventHandler tcsiGetTimeCompleted;
        
        public event tcsiSetTimeCompletedEventHandler tcsiSetTimeCompleted;
        
        public event tcsiGetProgramVersionCompletedEventHandler tcsiGetProgramVersionCompleted;
        
        public event tcsiGetTcMsgIdCompletedEventHandler tcsiGetTcMsgIdCompleted;
        
        public event tcsiGetNumberOfSessionsCompletedEventHandler tcsiGetNumberOfSessionsCompleted;
        
        public event tcsiGetAlertingActiveCompletedEventHandler tcsiGetAlertingActiveCompleted;
        
        public event tcsiSetAlertingActiveCompletedEventHandler tcsiSetAlertingActiveCompleted;
        
        public event tcsiGetNumberSeriesCompletedEventHandler tcsiGetNumberSeriesCompleted;
        
        public event tcsiSetNumberSerieCompletedEventHandler tcsiSetNumberSerieCompleted;
        
        public event tcsiGetChannelStatusCompletedEventHandler tcsiGetChannelStatusCompleted;
        
        public event tcsiSetChannelStatusCompletedEventHandler tcsiSetChannelStatusCompleted;
        
        public event tcsiGetNodesCompletedEventHandler tcsiGetNodesCompleted;
        
        public event tcsiNodeRestartCompletedEventHandler tcsiNodeRestartCompleted;
        
        public event tcsiClearDiskCompletedEventHandler tcsiClearDiskCompleted;
        
        public event tcsiGetMessageFolderCompletedEventHandler tcsiGetMessageFolderCompleted;
        
        public event tcsiGetUserFolderCompletedEventHandler tcsiGetUserFolderCompleted;
        
        public event tcsiGetRecipientFolderCompletedEventHandler tcsiGetRecipientFolderCompleted;
        
        public event tcsiGetServiceFolderCompletedEventHandler tcsiGetServiceFolderCompleted;
        
        public event tcsiGetRegistrationFolderCompletedEventHandler tcsiGetRegistrationFolderCompleted;
        
        public event tcsiGetLicenseFolderCompletedEventHandler tcsiGetLicenseFolderCompleted;
        
        public event tcsiGetTimeZoneFolderCompletedEventHandler tcsiGetTimeZoneFolderCompleted;
        
        public event tcsiGetMailFolderCompletedEventHandler tcsiGetMailFolderCompleted;
        
        public event tcsiGetMailArchiveFolderCompletedEventHandler tcsiGetMailArchiveFolderCompleted;
        
        public event tcsiOpenMessageCompletedEventHandler tcsiOpenMessageCompleted;
        
        public event tcsiOpenUserCompletedEventHandler tcsiOpenUserCompleted;
        
        public event tcsiOpenRecipientCompletedEventHandler tcsiOpenRecipientCompleted;
        
        public event tcsiOpenDistributionListCompletedEventHandler tcsiOpenDistributionListCompleted;
        
        public event tcsiOpenLicenseCompletedEventHandler tcsiOpenLicenseCompleted;
        
        public event tcsiOpenRegistrationCompletedEventHandler tcsiOpenRegistrationCompleted;
        
        public event tcsiOpenMailCompletedEventHandler tcsiOpenMailCompleted;
        
        public event tcsiOpenMailArchiveCompletedEventHandler tcsiOpenMailArchiveCompleted;
        
        public event tcsiOpenForTransferCompletedEventHandler tcsiOpenForTransferCompleted;
        
        public event tcsiWriteObjectCompletedEventHandler tcsiWriteObjectCompleted;
        
        public event tcsiWriteObjectAtCompletedEventHandler tcsiWriteObjectAtCompleted;
        
        public event tcsiSaveMessageCompletedEventHandler tcsiSaveMessageCompleted;
        
        public event tcsiSaveUserCompletedEventHandler tcsiSaveUserCompleted;
        
        public event tcsiSaveRecipientCompletedEventHandler tcsiSaveRecipientCompleted;
        
        public event tcsiSaveServiceCompletedEventHandler tcsiSaveServiceCompleted;
        
        public event tcsiSaveDistributionListCompletedEventHandler tcsiSaveDistributionListCompleted;
        
        public event tcsiSaveLicenseCompletedEventHandler tcsiSaveLicenseCompleted;
        
        public event tcsiSaveMailCompletedEventHandler tcsiSaveMailCompleted;
        
        public event tcsiSaveMessageAtCompletedEventHandler tcsiSaveMessageAtCompleted;
        
        public event tcsiSaveUserAtCompletedEventHandler tcsiSaveUserAtCompleted;
        
        public event tcsiSaveRecipientAtCompletedEventHandler tcsiSaveRecipientAtCompleted;
        
        public event tcsiSaveServiceAtCompletedEventHandler tcsiSaveServiceAtCompleted;
        
        public event tcsiSaveDistributionListAtCompletedEventHandler tcsiSaveDistributionListAtCompleted;
        
        public event tcsiSaveLicenseAtCompletedEventHandler tcsiSaveLicenseAtCompleted;
        
        public event tcsiSaveMailLogCompletedEventHandler tcsiSaveMailLogCompleted;
        
        public event tcsiSaveMailTransferCompletedEventHandler tcsiSaveMailTransferCompleted;
        
        public event tcsiDeleteObjectCompletedEventHandler tcsiDeleteObjectCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_state_license_store", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_STATE_LICENSE_STORE tcsiGetLicenseState([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_get_license_state set_get_license_state) {
            object[] results = this.Invoke("tcsiGetLicenseState", new object[] {
                        set_get_license_state});
            return ((SET_STATE_LICENSE_STORE)(results[0]));
        }
        
        public void tcsiGetLicenseStateAsync(set_get_license_state set_get_license_state) {
            this.tcsiGetLicenseStateAsync(set_get_license_state, null);
        }
        
        public void tcsiGetLicenseStateAsync(set_get_license_state set_get_license_state, object userState) {
            if ((this.tcsiGetLicenseStateOperationCompleted == null)) {
                this.tcsiGetLicenseStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetLicenseStateOperationCompleted);
            }
            this.InvokeAsync("tcsiGetLicenseState", new object[] {
                        set_get_license_state}, this.tcsiGetLicenseStateOperationCompleted, userState);
        }
        
        private void OntcsiGetLicenseStateOperationCompleted(object arg) {
            if ((this.tcsiGetLicenseStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetLicenseStateCompleted(this, new tcsiGetLicenseStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok tcsiSetLicenseState([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_STATE_LICENSE_STORE set_state_license_store) {
            object[] results = this.Invoke("tcsiSetLicenseState", new object[] {
                        set_state_license_store});
            return ((ok)(results[0]));
        }
        
        public void tcsiSetLicenseStateAsync(SET_STATE_LICENSE_STORE set_state_license_store) {
            this.tcsiSetLicenseStateAsync(set_state_license_store, null);
        }
        
        public void tcsiSetLicenseStateAsync(SET_STATE_LICENSE_STORE set_state_license_store, object userState) {
            if ((this.tcsiSetLicenseStateOperationCompleted == null)) {
                this.tcsiSetLicenseStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSetLicenseStateOperationCompleted);
            }
            this.InvokeAsync("tcsiSetLicenseState", new object[] {
                        set_state_license_store}, this.tcsiSetLicenseStateOperationCompleted, userState);
        }
        
        private void OntcsiSetLicenseStateOperationCompleted(object arg) {
            if ((this.tcsiSetLicenseStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSetLicenseStateCompleted(this, new tcsiSetLicenseStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_state_n_max_reg", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_STATE_N_MAX_REG tcsiGetRegistrationState([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_get_registr_state set_get_registr_state) {
            object[] results = this.Invoke("tcsiGetRegistrationState", new object[] {
                        set_get_registr_state});
            return ((SET_STATE_N_MAX_REG)(results[0]));
        }
        
        public void tcsiGetRegistrationStateAsync(set_get_registr_state set_get_registr_state) {
            this.tcsiGetRegistrationStateAsync(set_get_registr_state, null);
        }
        
        public void tcsiGetRegistrationStateAsync(set_get_registr_state set_get_registr_state, object userState) {
            if ((this.tcsiGetRegistrationStateOperationCompleted == null)) {
                this.tcsiGetRegistrationStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetRegistrationStateOperationCompleted);
            }
            this.InvokeAsync("tcsiGetRegistrationState", new object[] {
                        set_get_registr_state}, this.tcsiGetRegistrationStateOperationCompleted, userState);
        }
        
        private void OntcsiGetRegistrationStateOperationCompleted(object arg) {
            if ((this.tcsiGetRegistrationStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetRegistrationStateCompleted(this, new tcsiGetRegistrationStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("set_sys_resources", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_SYS_RESOURCES tcsiGetSystemResources([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_get_sys_resources set_get_sys_resources) {
            object[] results = this.Invoke("tcsiGetSystemResources", new object[] {
                        set_get_sys_resources});
            return ((SET_SYS_RESOURCES)(results[0]));
        }
        
        public void tcsiGetSystemResourcesAsync(set_get_sys_resources set_get_sys_resources) {
            this.tcsiGetSystemResourcesAsync(set_get_sys_resources, null);
        }
        
        public void tcsiGetSystemResourcesAsync(set_get_sys_resources set_get_sys_resources, object userState) {
            if ((this.tcsiGetSystemResourcesOperationCompleted == null)) {
                this.tcsiGetSystemResourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetSystemResourcesOperationCompleted);
            }
            this.InvokeAsync("tcsiGetSystemResources", new object[] {
                        set_get_sys_resources}, this.tcsiGetSystemResourcesOperationCompleted, userState);
        }
        
        private void OntcsiGetSystemResourcesOperationCompleted(object arg) {
            if ((this.tcsiGetSystemResourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetSystemResourcesCompleted(this, new tcsiGetSystemResourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok tcsiSetSystemResources([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_SYS_RESOURCES set_sys_resources) {
            object[] results = this.Invoke("tcsiSetSystemResources", new object[] {
                        set_sys_resources});
            return ((ok)(results[0]));
        }
        
        public void tcsiSetSystemResourcesAsync(SET_SYS_RESOURCES set_sys_resources) {
            this.tcsiSetSystemResourcesAsync(set_sys_resources, null);
        }
        
        public void tcsiSetSystemResourcesAsync(SET_SYS_RESOURCES set_sys_resources, object userState) {
            if ((this.tcsiSetSystemResourcesOperationCompleted == null)) {
                this.tcsiSetSystemResourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSetSystemResourcesOperationCompleted);
            }
            this.InvokeAsync("tcsiSetSystemResources", new object[] {
                        set_sys_resources}, this.tcsiSetSystemResourcesOperationCompleted, userState);
        }
        
        private void OntcsiSetSystemResourcesOperationCompleted(object arg) {
            if ((this.tcsiSetSystemResourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSetSystemResourcesCompleted(this, new tcsiSetSystemResourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("cl_time", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public System.DateTime tcsiGetTime([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_get_time set_get_time) {
            object[] results = this.Invoke("tcsiGetTime", new object[] {
                        set_get_time});
            return ((System.DateTime)(results[0]));
        }
        
        public void tcsiGetTimeAsync(set_get_time set_get_time) {
            this.tcsiGetTimeAsync(set_get_time, null);
        }
        
        public void tcsiGetTimeAsync(set_get_time set_get_time, object userState) {
            if ((this.tcsiGetTimeOperationCompleted == null)) {
                this.tcsiGetTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetTimeOperationCompleted);
            }
            this.InvokeAsync("tcsiGetTime", new object[] {
                        set_get_time}, this.tcsiGetTimeOperationCompleted, userState);
        }
        
        private void OntcsiGetTimeOperationCompleted(object arg) {
            if ((this.tcsiGetTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetTimeCompleted(this, new tcsiGetTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok tcsiSetTime([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_time set_time) {
            object[] results = this.Invoke("tcsiSetTime", new object[] {
                        set_time});
            return ((ok)(results[0]));
        }
        
        public void tcsiSetTimeAsync(set_time set_time) {
            this.tcsiSetTimeAsync(set_time, null);
        }
        
        public void tcsiSetTimeAsync(set_time set_time, object userState) {
            if ((this.tcsiSetTimeOperationCompleted == null)) {
                this.tcsiSetTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSetTimeOperationCompleted);
            }
            this.InvokeAsync("tcsiSetTime", new object[] {
                        set_time}, this.tcsiSetTimeOperationCompleted, userState);
        }
        
        private void OntcsiSetTimeOperationCompleted(object arg) {
            if ((this.tcsiSetTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSetTimeCompleted(this, new tcsiSetTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("cl_textstring", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi", DataType="normalizedString")]
        public string tcsiGetProgramVersion([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_get_program_version set_get_program_version) {
            object[] results = this.Invoke("tcsiGetProgramVersion", new object[] {
                        set_get_program_version});
            return ((string)(results[0]));
        }
        
        public void tcsiGetProgramVersionAsync(set_get_program_version set_get_program_version) {
            this.tcsiGetProgramVersionAsync(set_get_program_version, null);
        }
        
        public void tcsiGetProgramVersionAsync(set_get_program_version set_get_program_version, object userState) {
            if ((this.tcsiGetProgramVersionOperationCompleted == null)) {
                this.tcsiGetProgramVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetProgramVersionOperationCompleted);
            }
            this.InvokeAsync("tcsiGetProgramVersion", new object[] {
                        set_get_program_version}, this.tcsiGetProgramVersionOperationCompleted, userState);
        }
        
        private void OntcsiGetProgramVersionOperationCompleted(object arg) {
            if ((this.tcsiGetProgramVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetProgramVersionCompleted(this, new tcsiGetProgramVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("cl_textstring", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi", DataType="normalizedString")]
        public string tcsiGetTcMsgId([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_get_tc_msg_id set_get_tc_msg_id) {
            object[] results = this.Invoke("tcsiGetTcMsgId", new object[] {
                        set_get_tc_msg_id});
            return ((string)(results[0]));
        }
        
        public void tcsiGetTcMsgIdAsync(set_get_tc_msg_id set_get_tc_msg_id) {
            this.tcsiGetTcMsgIdAsync(set_get_tc_msg_id, null);
        }
        
        public void tcsiGetTcMsgIdAsync(set_get_tc_msg_id set_get_tc_msg_id, object userState) {
            if ((this.tcsiGetTcMsgIdOperationCompleted == null)) {
                this.tcsiGetTcMsgIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetTcMsgIdOperationCompleted);
            }
            this.InvokeAsync("tcsiGetTcMsgId", new object[] {
                        set_get_tc_msg_id}, this.tcsiGetTcMsgIdOperationCompleted, userState);
        }
        
        private void OntcsiGetTcMsgIdOperationCompleted(object arg) {
            if ((this.tcsiGetTcMsgIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetTcMsgIdCompleted(this, new tcsiGetTcMsgIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("cl_integer", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public int tcsiGetNumberOfSessions([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_get_n_of_user_sessions set_get_n_of_user_sessions) {
            object[] results = this.Invoke("tcsiGetNumberOfSessions", new object[] {
                        set_get_n_of_user_sessions});
            return ((int)(results[0]));
        }
        
        public void tcsiGetNumberOfSessionsAsync(set_get_n_of_user_sessions set_get_n_of_user_sessions) {
            this.tcsiGetNumberOfSessionsAsync(set_get_n_of_user_sessions, null);
        }
        
        public void tcsiGetNumberOfSessionsAsync(set_get_n_of_user_sessions set_get_n_of_user_sessions, object userState) {
            if ((this.tcsiGetNumberOfSessionsOperationCompleted == null)) {
                this.tcsiGetNumberOfSessionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetNumberOfSessionsOperationCompleted);
            }
            this.InvokeAsync("tcsiGetNumberOfSessions", new object[] {
                        set_get_n_of_user_sessions}, this.tcsiGetNumberOfSessionsOperationCompleted, userState);
        }
        
        private void OntcsiGetNumberOfSessionsOperationCompleted(object arg) {
            if ((this.tcsiGetNumberOfSessionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetNumberOfSessionsCompleted(this, new tcsiGetNumberOfSessionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("cl_integer", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public int tcsiGetAlertingActive([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_get_alerting_active set_get_alerting_active) {
            object[] results = this.Invoke("tcsiGetAlertingActive", new object[] {
                        set_get_alerting_active});
            return ((int)(results[0]));
        }
        
        public void tcsiGetAlertingActiveAsync(set_get_alerting_active set_get_alerting_active) {
            this.tcsiGetAlertingActiveAsync(set_get_alerting_active, null);
        }
        
        public void tcsiGetAlertingActiveAsync(set_get_alerting_active set_get_alerting_active, object userState) {
            if ((this.tcsiGetAlertingActiveOperationCompleted == null)) {
                this.tcsiGetAlertingActiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetAlertingActiveOperationCompleted);
            }
            this.InvokeAsync("tcsiGetAlertingActive", new object[] {
                        set_get_alerting_active}, this.tcsiGetAlertingActiveOperationCompleted, userState);
        }
        
        private void OntcsiGetAlertingActiveOperationCompleted(object arg) {
            if ((this.tcsiGetAlertingActiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetAlertingActiveCompleted(this, new tcsiGetAlertingActiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok tcsiSetAlertingActive([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_alerting_active set_alerting_active) {
            object[] results = this.Invoke("tcsiSetAlertingActive", new object[] {
                        set_alerting_active});
            return ((ok)(results[0]));
        }
        
        public void tcsiSetAlertingActiveAsync(set_alerting_active set_alerting_active) {
            this.tcsiSetAlertingActiveAsync(set_alerting_active, null);
        }
        
        public void tcsiSetAlertingActiveAsync(set_alerting_active set_alerting_active, object userState) {
            if ((this.tcsiSetAlertingActiveOperationCompleted == null)) {
                this.tcsiSetAlertingActiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSetAlertingActiveOperationCompleted);
            }
            this.InvokeAsync("tcsiSetAlertingActive", new object[] {
                        set_alerting_active}, this.tcsiSetAlertingActiveOperationCompleted, userState);
        }
        
        private void OntcsiSetAlertingActiveOperationCompleted(object arg) {
            if ((this.tcsiSetAlertingActiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSetAlertingActiveCompleted(this, new tcsiSetAlertingActiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("l_number_series", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public L_NUMBER_SERIES tcsiGetNumberSeries([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_get_number_series set_get_number_series) {
            object[] results = this.Invoke("tcsiGetNumberSeries", new object[] {
                        set_get_number_series});
            return ((L_NUMBER_SERIES)(results[0]));
        }
        
        public void tcsiGetNumberSeriesAsync(set_get_number_series set_get_number_series) {
            this.tcsiGetNumberSeriesAsync(set_get_number_series, null);
        }
        
        public void tcsiGetNumberSeriesAsync(set_get_number_series set_get_number_series, object userState) {
            if ((this.tcsiGetNumberSeriesOperationCompleted == null)) {
                this.tcsiGetNumberSeriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetNumberSeriesOperationCompleted);
            }
            this.InvokeAsync("tcsiGetNumberSeries", new object[] {
                        set_get_number_series}, this.tcsiGetNumberSeriesOperationCompleted, userState);
        }
        
        private void OntcsiGetNumberSeriesOperationCompleted(object arg) {
            if ((this.tcsiGetNumberSeriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetNumberSeriesCompleted(this, new tcsiGetNumberSeriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok tcsiSetNumberSerie([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_NUMBER_SERIE set_number_serie) {
            object[] results = this.Invoke("tcsiSetNumberSerie", new object[] {
                        set_number_serie});
            return ((ok)(results[0]));
        }
        
        public void tcsiSetNumberSerieAsync(SET_NUMBER_SERIE set_number_serie) {
            this.tcsiSetNumberSerieAsync(set_number_serie, null);
        }
        
        public void tcsiSetNumberSerieAsync(SET_NUMBER_SERIE set_number_serie, object userState) {
            if ((this.tcsiSetNumberSerieOperationCompleted == null)) {
                this.tcsiSetNumberSerieOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSetNumberSerieOperationCompleted);
            }
            this.InvokeAsync("tcsiSetNumberSerie", new object[] {
                        set_number_serie}, this.tcsiSetNumberSerieOperationCompleted, userState);
        }
        
        private void OntcsiSetNumberSerieOperationCompleted(object arg) {
            if ((this.tcsiSetNumberSerieCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSetNumberSerieCompleted(this, new tcsiSetNumberSerieCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("l_channel_status", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public L_CHANNEL_STATUS tcsiGetChannelStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_get_channel_status set_get_channel_status) {
            object[] results = this.Invoke("tcsiGetChannelStatus", new object[] {
                        set_get_channel_status});
            return ((L_CHANNEL_STATUS)(results[0]));
        }
        
        public void tcsiGetChannelStatusAsync(set_get_channel_status set_get_channel_status) {
            this.tcsiGetChannelStatusAsync(set_get_channel_status, null);
        }
        
        public void tcsiGetChannelStatusAsync(set_get_channel_status set_get_channel_status, object userState) {
            if ((this.tcsiGetChannelStatusOperationCompleted == null)) {
                this.tcsiGetChannelStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetChannelStatusOperationCompleted);
            }
            this.InvokeAsync("tcsiGetChannelStatus", new object[] {
                        set_get_channel_status}, this.tcsiGetChannelStatusOperationCompleted, userState);
        }
        
        private void OntcsiGetChannelStatusOperationCompleted(object arg) {
            if ((this.tcsiGetChannelStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetChannelStatusCompleted(this, new tcsiGetChannelStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok tcsiSetChannelStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_CHANNEL_STATUS set_channel_status) {
            object[] results = this.Invoke("tcsiSetChannelStatus", new object[] {
                        set_channel_status});
            return ((ok)(results[0]));
        }
        
        public void tcsiSetChannelStatusAsync(SET_CHANNEL_STATUS set_channel_status) {
            this.tcsiSetChannelStatusAsync(set_channel_status, null);
        }
        
        public void tcsiSetChannelStatusAsync(SET_CHANNEL_STATUS set_channel_status, object userState) {
            if ((this.tcsiSetChannelStatusOperationCompleted == null)) {
                this.tcsiSetChannelStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSetChannelStatusOperationCompleted);
            }
            this.InvokeAsync("tcsiSetChannelStatus", new object[] {
                        set_channel_status}, this.tcsiSetChannelStatusOperationCompleted, userState);
        }
        
        private void OntcsiSetChannelStatusOperationCompleted(object arg) {
            if ((this.tcsiSetChannelStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSetChannelStatusCompleted(this, new tcsiSetChannelStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_node", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_NODE tcsiGetNodes([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_get_nodes set_get_nodes) {
            object[] results = this.Invoke("tcsiGetNodes", new object[] {
                        set_get_nodes});
            return ((SET_NODE)(results[0]));
        }
        
        public void tcsiGetNodesAsync(set_get_nodes set_get_nodes) {
            this.tcsiGetNodesAsync(set_get_nodes, null);
        }
        
        public void tcsiGetNodesAsync(set_get_nodes set_get_nodes, object userState) {
            if ((this.tcsiGetNodesOperationCompleted == null)) {
                this.tcsiGetNodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetNodesOperationCompleted);
            }
            this.InvokeAsync("tcsiGetNodes", new object[] {
                        set_get_nodes}, this.tcsiGetNodesOperationCompleted, userState);
        }
        
        private void OntcsiGetNodesOperationCompleted(object arg) {
            if ((this.tcsiGetNodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetNodesCompleted(this, new tcsiGetNodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok tcsiNodeRestart([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_NODE set_node) {
            object[] results = this.Invoke("tcsiNodeRestart", new object[] {
                        set_node});
            return ((ok)(results[0]));
        }
        
        public void tcsiNodeRestartAsync(SET_NODE set_node) {
            this.tcsiNodeRestartAsync(set_node, null);
        }
        
        public void tcsiNodeRestartAsync(SET_NODE set_node, object userState) {
            if ((this.tcsiNodeRestartOperationCompleted == null)) {
                this.tcsiNodeRestartOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiNodeRestartOperationCompleted);
            }
            this.InvokeAsync("tcsiNodeRestart", new object[] {
                        set_node}, this.tcsiNodeRestartOperationCompleted, userState);
        }
        
        private void OntcsiNodeRestartOperationCompleted(object arg) {
            if ((this.tcsiNodeRestartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiNodeRestartCompleted(this, new tcsiNodeRestartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok tcsiClearDisk([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_DISK_STATUS set_disk_status) {
            object[] results = this.Invoke("tcsiClearDisk", new object[] {
                        set_disk_status});
            return ((ok)(results[0]));
        }
        
        public void tcsiClearDiskAsync(SET_DISK_STATUS set_disk_status) {
            this.tcsiClearDiskAsync(set_disk_status, null);
        }
        
        public void tcsiClearDiskAsync(SET_DISK_STATUS set_disk_status, object userState) {
            if ((this.tcsiClearDiskOperationCompleted == null)) {
                this.tcsiClearDiskOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiClearDiskOperationCompleted);
            }
            this.InvokeAsync("tcsiClearDisk", new object[] {
                        set_disk_status}, this.tcsiClearDiskOperationCompleted, userState);
        }
        
        private void OntcsiClearDiskOperationCompleted(object arg) {
            if ((this.tcsiClearDiskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiClearDiskCompleted(this, new tcsiClearDiskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("set_folder_display", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_FOLDER_DISPLAY tcsiGetMessageFolder([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_FOLDER_MS set_folder_ms) {
            object[] results = this.Invoke("tcsiGetMessageFolder", new object[] {
                        set_folder_ms});
            return ((SET_FOLDER_DISPLAY)(results[0]));
        }
        
        public void tcsiGetMessageFolderAsync(SET_FOLDER_MS set_folder_ms) {
            this.tcsiGetMessageFolderAsync(set_folder_ms, null);
        }
        
        public void tcsiGetMessageFolderAsync(SET_FOLDER_MS set_folder_ms, object userState) {
            if ((this.tcsiGetMessageFolderOperationCompleted == null)) {
                this.tcsiGetMessageFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetMessageFolderOperationCompleted);
            }
            this.InvokeAsync("tcsiGetMessageFolder", new object[] {
                        set_folder_ms}, this.tcsiGetMessageFolderOperationCompleted, userState);
        }
        
        private void OntcsiGetMessageFolderOperationCompleted(object arg) {
            if ((this.tcsiGetMessageFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetMessageFolderCompleted(this, new tcsiGetMessageFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_folder_display", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_FOLDER_DISPLAY tcsiGetUserFolder([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_FOLDER_US set_folder_us) {
            object[] results = this.Invoke("tcsiGetUserFolder", new object[] {
                        set_folder_us});
            return ((SET_FOLDER_DISPLAY)(results[0]));
        }
        
        public void tcsiGetUserFolderAsync(SET_FOLDER_US set_folder_us) {
            this.tcsiGetUserFolderAsync(set_folder_us, null);
        }
        
        public void tcsiGetUserFolderAsync(SET_FOLDER_US set_folder_us, object userState) {
            if ((this.tcsiGetUserFolderOperationCompleted == null)) {
                this.tcsiGetUserFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetUserFolderOperationCompleted);
            }
            this.InvokeAsync("tcsiGetUserFolder", new object[] {
                        set_folder_us}, this.tcsiGetUserFolderOperationCompleted, userState);
        }
        
        private void OntcsiGetUserFolderOperationCompleted(object arg) {
            if ((this.tcsiGetUserFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetUserFolderCompleted(this, new tcsiGetUserFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("set_folder_display", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_FOLDER_DISPLAY tcsiGetRecipientFolder([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_FOLDER_RS set_folder_rs) {
            object[] results = this.Invoke("tcsiGetRecipientFolder", new object[] {
                        set_folder_rs});
            return ((SET_FOLDER_DISPLAY)(results[0]));
        }
        
        public void tcsiGetRecipientFolderAsync(SET_FOLDER_RS set_folder_rs) {
            this.tcsiGetRecipientFolderAsync(set_folder_rs, null);
        }
        
        public void tcsiGetRecipientFolderAsync(SET_FOLDER_RS set_folder_rs, object userState) {
            if ((this.tcsiGetRecipientFolderOperationCompleted == null)) {
                this.tcsiGetRecipientFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetRecipientFolderOperationCompleted);
            }
            this.InvokeAsync("tcsiGetRecipientFolder", new object[] {
                        set_folder_rs}, this.tcsiGetRecipientFolderOperationCompleted, userState);
        }
        
        private void OntcsiGetRecipientFolderOperationCompleted(object arg) {
            if ((this.tcsiGetRecipientFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetRecipientFolderCompleted(this, new tcsiGetRecipientFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("set_folder_display", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_FOLDER_DISPLAY tcsiGetServiceFolder([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_FOLDER_SS set_folder_ss) {
            object[] results = this.Invoke("tcsiGetServiceFolder", new object[] {
                        set_folder_ss});
            return ((SET_FOLDER_DISPLAY)(results[0]));
        }
        
        public void tcsiGetServiceFolderAsync(SET_FOLDER_SS set_folder_ss) {
            this.tcsiGetServiceFolderAsync(set_folder_ss, null);
        }
        
        public void tcsiGetServiceFolderAsync(SET_FOLDER_SS set_folder_ss, object userState) {
            if ((this.tcsiGetServiceFolderOperationCompleted == null)) {
                this.tcsiGetServiceFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetServiceFolderOperationCompleted);
            }
            this.InvokeAsync("tcsiGetServiceFolder", new object[] {
                        set_folder_ss}, this.tcsiGetServiceFolderOperationCompleted, userState);
        }
        
        private void OntcsiGetServiceFolderOperationCompleted(object arg) {
            if ((this.tcsiGetServiceFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetServiceFolderCompleted(this, new tcsiGetServiceFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_folder_display", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_FOLDER_DISPLAY tcsiGetRegistrationFolder([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_FOLDER_REGS set_folder_regs) {
            object[] results = this.Invoke("tcsiGetRegistrationFolder", new object[] {
                        set_folder_regs});
            return ((SET_FOLDER_DISPLAY)(results[0]));
        }
        
        public void tcsiGetRegistrationFolderAsync(SET_FOLDER_REGS set_folder_regs) {
            this.tcsiGetRegistrationFolderAsync(set_folder_regs, null);
        }
        
        public void tcsiGetRegistrationFolderAsync(SET_FOLDER_REGS set_folder_regs, object userState) {
            if ((this.tcsiGetRegistrationFolderOperationCompleted == null)) {
                this.tcsiGetRegistrationFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetRegistrationFolderOperationCompleted);
            }
            this.InvokeAsync("tcsiGetRegistrationFolder", new object[] {
                        set_folder_regs}, this.tcsiGetRegistrationFolderOperationCompleted, userState);
        }
        
        private void OntcsiGetRegistrationFolderOperationCompleted(object arg) {
            if ((this.tcsiGetRegistrationFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetRegistrationFolderCompleted(this, new tcsiGetRegistrationFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_folder_display", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_FOLDER_DISPLAY tcsiGetLicenseFolder([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_FOLDER_LICENSE set_folder_license) {
            object[] results = this.Invoke("tcsiGetLicenseFolder", new object[] {
                        set_folder_license});
            return ((SET_FOLDER_DISPLAY)(results[0]));
        }
        
        public void tcsiGetLicenseFolderAsync(SET_FOLDER_LICENSE set_folder_license) {
            this.tcsiGetLicenseFolderAsync(set_folder_license, null);
        }
        
        public void tcsiGetLicenseFolderAsync(SET_FOLDER_LICENSE set_folder_license, object userState) {
            if ((this.tcsiGetLicenseFolderOperationCompleted == null)) {
                this.tcsiGetLicenseFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetLicenseFolderOperationCompleted);
            }
            this.InvokeAsync("tcsiGetLicenseFolder", new object[] {
                        set_folder_license}, this.tcsiGetLicenseFolderOperationCompleted, userState);
        }
        
        private void OntcsiGetLicenseFolderOperationCompleted(object arg) {
            if ((this.tcsiGetLicenseFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetLicenseFolderCompleted(this, new tcsiGetLicenseFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("set_folder_display", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_FOLDER_DISPLAY tcsiGetTimeZoneFolder([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_FOLDER_TIME_ZONE set_folder_time_zone) {
            object[] results = this.Invoke("tcsiGetTimeZoneFolder", new object[] {
                        set_folder_time_zone});
            return ((SET_FOLDER_DISPLAY)(results[0]));
        }
        
        public void tcsiGetTimeZoneFolderAsync(SET_FOLDER_TIME_ZONE set_folder_time_zone) {
            this.tcsiGetTimeZoneFolderAsync(set_folder_time_zone, null);
        }
        
        public void tcsiGetTimeZoneFolderAsync(SET_FOLDER_TIME_ZONE set_folder_time_zone, object userState) {
            if ((this.tcsiGetTimeZoneFolderOperationCompleted == null)) {
                this.tcsiGetTimeZoneFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetTimeZoneFolderOperationCompleted);
            }
            this.InvokeAsync("tcsiGetTimeZoneFolder", new object[] {
                        set_folder_time_zone}, this.tcsiGetTimeZoneFolderOperationCompleted, userState);
        }
        
        private void OntcsiGetTimeZoneFolderOperationCompleted(object arg) {
            if ((this.tcsiGetTimeZoneFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetTimeZoneFolderCompleted(this, new tcsiGetTimeZoneFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("set_folder_display", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_FOLDER_DISPLAY tcsiGetMailFolder([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_FOLDER_MAIL_SYS set_folder_mail_sys) {
            object[] results = this.Invoke("tcsiGetMailFolder", new object[] {
                        set_folder_mail_sys});
            return ((SET_FOLDER_DISPLAY)(results[0]));
        }
        
        public void tcsiGetMailFolderAsync(SET_FOLDER_MAIL_SYS set_folder_mail_sys) {
            this.tcsiGetMailFolderAsync(set_folder_mail_sys, null);
        }
        
        public void tcsiGetMailFolderAsync(SET_FOLDER_MAIL_SYS set_folder_mail_sys, object userState) {
            if ((this.tcsiGetMailFolderOperationCompleted == null)) {
                this.tcsiGetMailFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetMailFolderOperationCompleted);
            }
            this.InvokeAsync("tcsiGetMailFolder", new object[] {
                        set_folder_mail_sys}, this.tcsiGetMailFolderOperationCompleted, userState);
        }
        
        private void OntcsiGetMailFolderOperationCompleted(object arg) {
            if ((this.tcsiGetMailFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetMailFolderCompleted(this, new tcsiGetMailFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_folder_display", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_FOLDER_DISPLAY tcsiGetMailArchiveFolder([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] SET_FOLDER_MAIL_ARC set_folder_mail_arc) {
            object[] results = this.Invoke("tcsiGetMailArchiveFolder", new object[] {
                        set_folder_mail_arc});
            return ((SET_FOLDER_DISPLAY)(results[0]));
        }
        
        public void tcsiGetMailArchiveFolderAsync(SET_FOLDER_MAIL_ARC set_folder_mail_arc) {
            this.tcsiGetMailArchiveFolderAsync(set_folder_mail_arc, null);
        }
        
        public void tcsiGetMailArchiveFolderAsync(SET_FOLDER_MAIL_ARC set_folder_mail_arc, object userState) {
            if ((this.tcsiGetMailArchiveFolderOperationCompleted == null)) {
                this.tcsiGetMailArchiveFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiGetMailArchiveFolderOperationCompleted);
            }
            this.InvokeAsync("tcsiGetMailArchiveFolder", new object[] {
                        set_folder_mail_arc}, this.tcsiGetMailArchiveFolderOperationCompleted, userState);
        }
        
        private void OntcsiGetMailArchiveFolderOperationCompleted(object arg) {
            if ((this.tcsiGetMailArchiveFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiGetMailArchiveFolderCompleted(this, new tcsiGetMailArchiveFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_ms", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_MS tcsiOpenMessage([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_open_read set_open_read) {
            object[] results = this.Invoke("tcsiOpenMessage", new object[] {
                        set_open_read});
            return ((SET_ENTRY_MS)(results[0]));
        }
        
        public void tcsiOpenMessageAsync(set_open_read set_open_read) {
            this.tcsiOpenMessageAsync(set_open_read, null);
        }
        
        public void tcsiOpenMessageAsync(set_open_read set_open_read, object userState) {
            if ((this.tcsiOpenMessageOperationCompleted == null)) {
                this.tcsiOpenMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiOpenMessageOperationCompleted);
            }
            this.InvokeAsync("tcsiOpenMessage", new object[] {
                        set_open_read}, this.tcsiOpenMessageOperationCompleted, userState);
        }
        
        private void OntcsiOpenMessageOperationCompleted(object arg) {
            if ((this.tcsiOpenMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiOpenMessageCompleted(this, new tcsiOpenMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_us", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_US tcsiOpenUser([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_open_read set_open_read) {
            object[] results = this.Invoke("tcsiOpenUser", new object[] {
                        set_open_read});
            return ((SET_ENTRY_US)(results[0]));
        }
        
        public void tcsiOpenUserAsync(set_open_read set_open_read) {
            this.tcsiOpenUserAsync(set_open_read, null);
        }
        
        public void tcsiOpenUserAsync(set_open_read set_open_read, object userState) {
            if ((this.tcsiOpenUserOperationCompleted == null)) {
                this.tcsiOpenUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiOpenUserOperationCompleted);
            }
            this.InvokeAsync("tcsiOpenUser", new object[] {
                        set_open_read}, this.tcsiOpenUserOperationCompleted, userState);
        }
        
        private void OntcsiOpenUserOperationCompleted(object arg) {
            if ((this.tcsiOpenUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiOpenUserCompleted(this, new tcsiOpenUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_rs", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_RS tcsiOpenRecipient([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_open_read set_open_read) {
            object[] results = this.Invoke("tcsiOpenRecipient", new object[] {
                        set_open_read});
            return ((SET_ENTRY_RS)(results[0]));
        }
        
        public void tcsiOpenRecipientAsync(set_open_read set_open_read) {
            this.tcsiOpenRecipientAsync(set_open_read, null);
        }
        
        public void tcsiOpenRecipientAsync(set_open_read set_open_read, object userState) {
            if ((this.tcsiOpenRecipientOperationCompleted == null)) {
                this.tcsiOpenRecipientOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiOpenRecipientOperationCompleted);
            }
            this.InvokeAsync("tcsiOpenRecipient", new object[] {
                        set_open_read}, this.tcsiOpenRecipientOperationCompleted, userState);
        }
        
        private void OntcsiOpenRecipientOperationCompleted(object arg) {
            if ((this.tcsiOpenRecipientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiOpenRecipientCompleted(this, new tcsiOpenRecipientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_dl", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_DL tcsiOpenDistributionList([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_open_read set_open_read) {
            object[] results = this.Invoke("tcsiOpenDistributionList", new object[] {
                        set_open_read});
            return ((SET_DL)(results[0]));
        }
        
        public void tcsiOpenDistributionListAsync(set_open_read set_open_read) {
            this.tcsiOpenDistributionListAsync(set_open_read, null);
        }
        
        public void tcsiOpenDistributionListAsync(set_open_read set_open_read, object userState) {
            if ((this.tcsiOpenDistributionListOperationCompleted == null)) {
                this.tcsiOpenDistributionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiOpenDistributionListOperationCompleted);
            }
            this.InvokeAsync("tcsiOpenDistributionList", new object[] {
                        set_open_read}, this.tcsiOpenDistributionListOperationCompleted, userState);
        }
        
        private void OntcsiOpenDistributionListOperationCompleted(object arg) {
            if ((this.tcsiOpenDistributionListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiOpenDistributionListCompleted(this, new tcsiOpenDistributionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_license", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_LICENSE tcsiOpenLicense([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_open_read set_open_read) {
            object[] results = this.Invoke("tcsiOpenLicense", new object[] {
                        set_open_read});
            return ((SET_ENTRY_LICENSE)(results[0]));
        }
        
        public void tcsiOpenLicenseAsync(set_open_read set_open_read) {
            this.tcsiOpenLicenseAsync(set_open_read, null);
        }
        
        public void tcsiOpenLicenseAsync(set_open_read set_open_read, object userState) {
            if ((this.tcsiOpenLicenseOperationCompleted == null)) {
                this.tcsiOpenLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiOpenLicenseOperationCompleted);
            }
            this.InvokeAsync("tcsiOpenLicense", new object[] {
                        set_open_read}, this.tcsiOpenLicenseOperationCompleted, userState);
        }
        
        private void OntcsiOpenLicenseOperationCompleted(object arg) {
            if ((this.tcsiOpenLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiOpenLicenseCompleted(this, new tcsiOpenLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_regs", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_REGS tcsiOpenRegistration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_open_read set_open_read) {
            object[] results = this.Invoke("tcsiOpenRegistration", new object[] {
                        set_open_read});
            return ((SET_ENTRY_REGS)(results[0]));
        }
        
        public void tcsiOpenRegistrationAsync(set_open_read set_open_read) {
            this.tcsiOpenRegistrationAsync(set_open_read, null);
        }
        
        public void tcsiOpenRegistrationAsync(set_open_read set_open_read, object userState) {
            if ((this.tcsiOpenRegistrationOperationCompleted == null)) {
                this.tcsiOpenRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiOpenRegistrationOperationCompleted);
            }
            this.InvokeAsync("tcsiOpenRegistration", new object[] {
                        set_open_read}, this.tcsiOpenRegistrationOperationCompleted, userState);
        }
        
        private void OntcsiOpenRegistrationOperationCompleted(object arg) {
            if ((this.tcsiOpenRegistrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiOpenRegistrationCompleted(this, new tcsiOpenRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_ms_mail", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_MS_MAIL tcsiOpenMail([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_open_read set_open_read) {
            object[] results = this.Invoke("tcsiOpenMail", new object[] {
                        set_open_read});
            return ((SET_ENTRY_MS_MAIL)(results[0]));
        }
        
        public void tcsiOpenMailAsync(set_open_read set_open_read) {
            this.tcsiOpenMailAsync(set_open_read, null);
        }
        
        public void tcsiOpenMailAsync(set_open_read set_open_read, object userState) {
            if ((this.tcsiOpenMailOperationCompleted == null)) {
                this.tcsiOpenMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiOpenMailOperationCompleted);
            }
            this.InvokeAsync("tcsiOpenMail", new object[] {
                        set_open_read}, this.tcsiOpenMailOperationCompleted, userState);
        }
        
        private void OntcsiOpenMailOperationCompleted(object arg) {
            if ((this.tcsiOpenMailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiOpenMailCompleted(this, new tcsiOpenMailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_ms_mail_arc", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_MS_MAIL_ARC tcsiOpenMailArchive([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_open_read set_open_read) {
            object[] results = this.Invoke("tcsiOpenMailArchive", new object[] {
                        set_open_read});
            return ((SET_ENTRY_MS_MAIL_ARC)(results[0]));
        }
        
        public void tcsiOpenMailArchiveAsync(set_open_read set_open_read) {
            this.tcsiOpenMailArchiveAsync(set_open_read, null);
        }
        
        public void tcsiOpenMailArchiveAsync(set_open_read set_open_read, object userState) {
            if ((this.tcsiOpenMailArchiveOperationCompleted == null)) {
                this.tcsiOpenMailArchiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiOpenMailArchiveOperationCompleted);
            }
            this.InvokeAsync("tcsiOpenMailArchive", new object[] {
                        set_open_read}, this.tcsiOpenMailArchiveOperationCompleted, userState);
        }
        
        private void OntcsiOpenMailArchiveOperationCompleted(object arg) {
            if ((this.tcsiOpenMailArchiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiOpenMailArchiveCompleted(this, new tcsiOpenMailArchiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_transfer_env", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_TRANSFER_ENV tcsiOpenForTransfer([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_open_read set_open_read) {
            object[] results = this.Invoke("tcsiOpenForTransfer", new object[] {
                        set_open_read});
            return ((SET_TRANSFER_ENV)(results[0]));
        }
        
        public void tcsiOpenForTransferAsync(set_open_read set_open_read) {
            this.tcsiOpenForTransferAsync(set_open_read, null);
        }
        
        public void tcsiOpenForTransferAsync(set_open_read set_open_read, object userState) {
            if ((this.tcsiOpenForTransferOperationCompleted == null)) {
                this.tcsiOpenForTransferOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiOpenForTransferOperationCompleted);
            }
            this.InvokeAsync("tcsiOpenForTransfer", new object[] {
                        set_open_read}, this.tcsiOpenForTransferOperationCompleted, userState);
        }
        
        private void OntcsiOpenForTransferOperationCompleted(object arg) {
            if ((this.tcsiOpenForTransferCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiOpenForTransferCompleted(this, new tcsiOpenForTransferCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok tcsiWriteObject([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_write_obj set_write_obj) {
            object[] results = this.Invoke("tcsiWriteObject", new object[] {
                        set_write_obj});
            return ((ok)(results[0]));
        }
        
        public void tcsiWriteObjectAsync(set_write_obj set_write_obj) {
            this.tcsiWriteObjectAsync(set_write_obj, null);
        }
        
        public void tcsiWriteObjectAsync(set_write_obj set_write_obj, object userState) {
            if ((this.tcsiWriteObjectOperationCompleted == null)) {
                this.tcsiWriteObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiWriteObjectOperationCompleted);
            }
            this.InvokeAsync("tcsiWriteObject", new object[] {
                        set_write_obj}, this.tcsiWriteObjectOperationCompleted, userState);
        }
        
        private void OntcsiWriteObjectOperationCompleted(object arg) {
            if ((this.tcsiWriteObjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiWriteObjectCompleted(this, new tcsiWriteObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok tcsiWriteObjectAt([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_write_at set_write_at) {
            object[] results = this.Invoke("tcsiWriteObjectAt", new object[] {
                        set_write_at});
            return ((ok)(results[0]));
        }
        
        public void tcsiWriteObjectAtAsync(set_write_at set_write_at) {
            this.tcsiWriteObjectAtAsync(set_write_at, null);
        }
        
        public void tcsiWriteObjectAtAsync(set_write_at set_write_at, object userState) {
            if ((this.tcsiWriteObjectAtOperationCompleted == null)) {
                this.tcsiWriteObjectAtOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiWriteObjectAtOperationCompleted);
            }
            this.InvokeAsync("tcsiWriteObjectAt", new object[] {
                        set_write_at}, this.tcsiWriteObjectAtOperationCompleted, userState);
        }
        
        private void OntcsiWriteObjectAtOperationCompleted(object arg) {
            if ((this.tcsiWriteObjectAtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiWriteObjectAtCompleted(this, new tcsiWriteObjectAtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_ms", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_MS tcsiSaveMessage([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_obj set_save_obj) {
            object[] results = this.Invoke("tcsiSaveMessage", new object[] {
                        set_save_obj});
            return ((SET_ENTRY_MS)(results[0]));
        }
        
        public void tcsiSaveMessageAsync(set_save_obj set_save_obj) {
            this.tcsiSaveMessageAsync(set_save_obj, null);
        }
        
        public void tcsiSaveMessageAsync(set_save_obj set_save_obj, object userState) {
            if ((this.tcsiSaveMessageOperationCompleted == null)) {
                this.tcsiSaveMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveMessageOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveMessage", new object[] {
                        set_save_obj}, this.tcsiSaveMessageOperationCompleted, userState);
        }
        
        private void OntcsiSaveMessageOperationCompleted(object arg) {
            if ((this.tcsiSaveMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveMessageCompleted(this, new tcsiSaveMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_us", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_US tcsiSaveUser([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_obj set_save_obj) {
            object[] results = this.Invoke("tcsiSaveUser", new object[] {
                        set_save_obj});
            return ((SET_ENTRY_US)(results[0]));
        }
        
        public void tcsiSaveUserAsync(set_save_obj set_save_obj) {
            this.tcsiSaveUserAsync(set_save_obj, null);
        }
        
        public void tcsiSaveUserAsync(set_save_obj set_save_obj, object userState) {
            if ((this.tcsiSaveUserOperationCompleted == null)) {
                this.tcsiSaveUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveUserOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveUser", new object[] {
                        set_save_obj}, this.tcsiSaveUserOperationCompleted, userState);
        }
        
        private void OntcsiSaveUserOperationCompleted(object arg) {
            if ((this.tcsiSaveUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveUserCompleted(this, new tcsiSaveUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_rs", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_RS tcsiSaveRecipient([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_obj set_save_obj) {
            object[] results = this.Invoke("tcsiSaveRecipient", new object[] {
                        set_save_obj});
            return ((SET_ENTRY_RS)(results[0]));
        }
        
        public void tcsiSaveRecipientAsync(set_save_obj set_save_obj) {
            this.tcsiSaveRecipientAsync(set_save_obj, null);
        }
        
        public void tcsiSaveRecipientAsync(set_save_obj set_save_obj, object userState) {
            if ((this.tcsiSaveRecipientOperationCompleted == null)) {
                this.tcsiSaveRecipientOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveRecipientOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveRecipient", new object[] {
                        set_save_obj}, this.tcsiSaveRecipientOperationCompleted, userState);
        }
        
        private void OntcsiSaveRecipientOperationCompleted(object arg) {
            if ((this.tcsiSaveRecipientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveRecipientCompleted(this, new tcsiSaveRecipientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_ss", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_SS tcsiSaveService([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_obj set_save_obj) {
            object[] results = this.Invoke("tcsiSaveService", new object[] {
                        set_save_obj});
            return ((SET_ENTRY_SS)(results[0]));
        }
        
        public void tcsiSaveServiceAsync(set_save_obj set_save_obj) {
            this.tcsiSaveServiceAsync(set_save_obj, null);
        }
        
        public void tcsiSaveServiceAsync(set_save_obj set_save_obj, object userState) {
            if ((this.tcsiSaveServiceOperationCompleted == null)) {
                this.tcsiSaveServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveServiceOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveService", new object[] {
                        set_save_obj}, this.tcsiSaveServiceOperationCompleted, userState);
        }
        
        private void OntcsiSaveServiceOperationCompleted(object arg) {
            if ((this.tcsiSaveServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveServiceCompleted(this, new tcsiSaveServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_dl", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_DL tcsiSaveDistributionList([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_obj set_save_obj) {
            object[] results = this.Invoke("tcsiSaveDistributionList", new object[] {
                        set_save_obj});
            return ((SET_DL)(results[0]));
        }
        
        public void tcsiSaveDistributionListAsync(set_save_obj set_save_obj) {
            this.tcsiSaveDistributionListAsync(set_save_obj, null);
        }
        
        public void tcsiSaveDistributionListAsync(set_save_obj set_save_obj, object userState) {
            if ((this.tcsiSaveDistributionListOperationCompleted == null)) {
                this.tcsiSaveDistributionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveDistributionListOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveDistributionList", new object[] {
                        set_save_obj}, this.tcsiSaveDistributionListOperationCompleted, userState);
        }
        
        private void OntcsiSaveDistributionListOperationCompleted(object arg) {
            if ((this.tcsiSaveDistributionListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveDistributionListCompleted(this, new tcsiSaveDistributionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_license", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_LICENSE tcsiSaveLicense([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_obj set_save_obj) {
            object[] results = this.Invoke("tcsiSaveLicense", new object[] {
                        set_save_obj});
            return ((SET_ENTRY_LICENSE)(results[0]));
        }
        
        public void tcsiSaveLicenseAsync(set_save_obj set_save_obj) {
            this.tcsiSaveLicenseAsync(set_save_obj, null);
        }
        
        public void tcsiSaveLicenseAsync(set_save_obj set_save_obj, object userState) {
            if ((this.tcsiSaveLicenseOperationCompleted == null)) {
                this.tcsiSaveLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveLicenseOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveLicense", new object[] {
                        set_save_obj}, this.tcsiSaveLicenseOperationCompleted, userState);
        }
        
        private void OntcsiSaveLicenseOperationCompleted(object arg) {
            if ((this.tcsiSaveLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveLicenseCompleted(this, new tcsiSaveLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_ms_mail", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_MS_MAIL tcsiSaveMail([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_obj set_save_obj) {
            object[] results = this.Invoke("tcsiSaveMail", new object[] {
                        set_save_obj});
            return ((SET_ENTRY_MS_MAIL)(results[0]));
        }
        
        public void tcsiSaveMailAsync(set_save_obj set_save_obj) {
            this.tcsiSaveMailAsync(set_save_obj, null);
        }
        
        public void tcsiSaveMailAsync(set_save_obj set_save_obj, object userState) {
            if ((this.tcsiSaveMailOperationCompleted == null)) {
                this.tcsiSaveMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveMailOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveMail", new object[] {
                        set_save_obj}, this.tcsiSaveMailOperationCompleted, userState);
        }
        
        private void OntcsiSaveMailOperationCompleted(object arg) {
            if ((this.tcsiSaveMailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveMailCompleted(this, new tcsiSaveMailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_ms", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_MS tcsiSaveMessageAt([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_at set_save_at) {
            object[] results = this.Invoke("tcsiSaveMessageAt", new object[] {
                        set_save_at});
            return ((SET_ENTRY_MS)(results[0]));
        }
        
        public void tcsiSaveMessageAtAsync(set_save_at set_save_at) {
            this.tcsiSaveMessageAtAsync(set_save_at, null);
        }
        
        public void tcsiSaveMessageAtAsync(set_save_at set_save_at, object userState) {
            if ((this.tcsiSaveMessageAtOperationCompleted == null)) {
                this.tcsiSaveMessageAtOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveMessageAtOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveMessageAt", new object[] {
                        set_save_at}, this.tcsiSaveMessageAtOperationCompleted, userState);
        }
        
        private void OntcsiSaveMessageAtOperationCompleted(object arg) {
            if ((this.tcsiSaveMessageAtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveMessageAtCompleted(this, new tcsiSaveMessageAtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_us", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_US tcsiSaveUserAt([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_at set_save_at) {
            object[] results = this.Invoke("tcsiSaveUserAt", new object[] {
                        set_save_at});
            return ((SET_ENTRY_US)(results[0]));
        }
        
        public void tcsiSaveUserAtAsync(set_save_at set_save_at) {
            this.tcsiSaveUserAtAsync(set_save_at, null);
        }
        
        public void tcsiSaveUserAtAsync(set_save_at set_save_at, object userState) {
            if ((this.tcsiSaveUserAtOperationCompleted == null)) {
                this.tcsiSaveUserAtOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveUserAtOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveUserAt", new object[] {
                        set_save_at}, this.tcsiSaveUserAtOperationCompleted, userState);
        }
        
        private void OntcsiSaveUserAtOperationCompleted(object arg) {
            if ((this.tcsiSaveUserAtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveUserAtCompleted(this, new tcsiSaveUserAtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_rs", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_RS tcsiSaveRecipientAt([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_at set_save_at) {
            object[] results = this.Invoke("tcsiSaveRecipientAt", new object[] {
                        set_save_at});
            return ((SET_ENTRY_RS)(results[0]));
        }
        
        public void tcsiSaveRecipientAtAsync(set_save_at set_save_at) {
            this.tcsiSaveRecipientAtAsync(set_save_at, null);
        }
        
        public void tcsiSaveRecipientAtAsync(set_save_at set_save_at, object userState) {
            if ((this.tcsiSaveRecipientAtOperationCompleted == null)) {
                this.tcsiSaveRecipientAtOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveRecipientAtOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveRecipientAt", new object[] {
                        set_save_at}, this.tcsiSaveRecipientAtOperationCompleted, userState);
        }
        
        private void OntcsiSaveRecipientAtOperationCompleted(object arg) {
            if ((this.tcsiSaveRecipientAtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveRecipientAtCompleted(this, new tcsiSaveRecipientAtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_ss", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_SS tcsiSaveServiceAt([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_at set_save_at) {
            object[] results = this.Invoke("tcsiSaveServiceAt", new object[] {
                        set_save_at});
            return ((SET_ENTRY_SS)(results[0]));
        }
        
        public void tcsiSaveServiceAtAsync(set_save_at set_save_at) {
            this.tcsiSaveServiceAtAsync(set_save_at, null);
        }
        
        public void tcsiSaveServiceAtAsync(set_save_at set_save_at, object userState) {
            if ((this.tcsiSaveServiceAtOperationCompleted == null)) {
                this.tcsiSaveServiceAtOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveServiceAtOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveServiceAt", new object[] {
                        set_save_at}, this.tcsiSaveServiceAtOperationCompleted, userState);
        }
        
        private void OntcsiSaveServiceAtOperationCompleted(object arg) {
            if ((this.tcsiSaveServiceAtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveServiceAtCompleted(this, new tcsiSaveServiceAtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [return: System.Xml.Serialization.XmlElementAttribute("set_dl", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_DL tcsiSaveDistributionListAt([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_at set_save_at) {
            object[] results = this.Invoke("tcsiSaveDistributionListAt", new object[] {
                        set_save_at});
            return ((SET_DL)(results[0]));
        }
        
        public void tcsiSaveDistributionListAtAsync(set_save_at set_save_at) {
            this.tcsiSaveDistributionListAtAsync(set_save_at, null);
        }
        
        public void tcsiSaveDistributionListAtAsync(set_save_at set_save_at, object userState) {
            if ((this.tcsiSaveDistributionListAtOperationCompleted == null)) {
                this.tcsiSaveDistributionListAtOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveDistributionListAtOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveDistributionListAt", new object[] {
                        set_save_at}, this.tcsiSaveDistributionListAtOperationCompleted, userState);
        }
        
        private void OntcsiSaveDistributionListAtOperationCompleted(object arg) {
            if ((this.tcsiSaveDistributionListAtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveDistributionListAtCompleted(this, new tcsiSaveDistributionListAtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_license", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_LICENSE tcsiSaveLicenseAt([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_at set_save_at) {
            object[] results = this.Invoke("tcsiSaveLicenseAt", new object[] {
                        set_save_at});
            return ((SET_ENTRY_LICENSE)(results[0]));
        }
        
        public void tcsiSaveLicenseAtAsync(set_save_at set_save_at) {
            this.tcsiSaveLicenseAtAsync(set_save_at, null);
        }
        
        public void tcsiSaveLicenseAtAsync(set_save_at set_save_at, object userState) {
            if ((this.tcsiSaveLicenseAtOperationCompleted == null)) {
                this.tcsiSaveLicenseAtOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveLicenseAtOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveLicenseAt", new object[] {
                        set_save_at}, this.tcsiSaveLicenseAtOperationCompleted, userState);
        }
        
        private void OntcsiSaveLicenseAtOperationCompleted(object arg) {
            if ((this.tcsiSaveLicenseAtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveLicenseAtCompleted(this, new tcsiSaveLicenseAtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_entry_ms_mail_arc", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_ENTRY_MS_MAIL_ARC tcsiSaveMailLog([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_at set_save_at) {
            object[] results = this.Invoke("tcsiSaveMailLog", new object[] {
                        set_save_at});
            return ((SET_ENTRY_MS_MAIL_ARC)(results[0]));
        }
        
        public void tcsiSaveMailLogAsync(set_save_at set_save_at) {
            this.tcsiSaveMailLogAsync(set_save_at, null);
        }
        
        public void tcsiSaveMailLogAsync(set_save_at set_save_at, object userState) {
            if ((this.tcsiSaveMailLogOperationCompleted == null)) {
                this.tcsiSaveMailLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveMailLogOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveMailLog", new object[] {
                        set_save_at}, this.tcsiSaveMailLogOperationCompleted, userState);
        }
        
        private void OntcsiSaveMailLogOperationCompleted(object arg) {
            if ((this.tcsiSaveMailLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveMailLogCompleted(this, new tcsiSaveMailLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_transfer_env", Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
        public SET_TRANSFER_ENV tcsiSaveMailTransfer([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_save_at set_save_at) {
            object[] results = this.Invoke("tcsiSaveMailTransfer", new object[] {
                        set_save_at});
            return ((SET_TRANSFER_ENV)(results[0]));
        }
        
        public void tcsiSaveMailTransferAsync(set_save_at set_save_at) {
            this.tcsiSaveMailTransferAsync(set_save_at, null);
        }
        
        public void tcsiSaveMailTransferAsync(set_save_at set_save_at, object userState) {
            if ((this.tcsiSaveMailTransferOperationCompleted == null)) {
                this.tcsiSaveMailTransferOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiSaveMailTransferOperationCompleted);
            }
            this.InvokeAsync("tcsiSaveMailTransfer", new object[] {
                        set_save_at}, this.tcsiSaveMailTransferOperationCompleted, userState);
        }
        
        private void OntcsiSaveMailTransferOperationCompleted(object arg) {
            if ((this.tcsiSaveMailTransferCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiSaveMailTransferCompleted(this, new tcsiSaveMailTransferCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("credentials")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tcoss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok tcsiDeleteObject([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")] set_delete_obj set_delete_obj) {
            object[] results = this.Invoke("tcsiDeleteObject", new object[] {
                        set_delete_obj});
            return ((ok)(results[0]));
        }
        
        public void tcsiDeleteObjectAsync(set_delete_obj set_delete_obj) {
            this.tcsiDeleteObjectAsync(set_delete_obj, null);
        }
        
        public void tcsiDeleteObjectAsync(set_delete_obj set_delete_obj, object userState) {
            if ((this.tcsiDeleteObjectOperationCompleted == null)) {
                this.tcsiDeleteObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OntcsiDeleteObjectOperationCompleted);
            }
            this.InvokeAsync("tcsiDeleteObject", new object[] {
                        set_delete_obj}, this.tcsiDeleteObjectOperationCompleted, userState);
        }
        
        private void OntcsiDeleteObjectOperationCompleted(object arg) {
            if ((this.tcsiDeleteObjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.tcsiDeleteObjectCompleted(this, new tcsiDeleteObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591

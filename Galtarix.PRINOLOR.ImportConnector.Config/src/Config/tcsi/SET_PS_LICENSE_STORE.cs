namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SET_PS_LICENSE_STORE {
        
        private SET_FOLDER_LICENSE set_folderset_folder_licenseField;
        
        private SET_PS_CONT_LICENSE set_ps_contset_ps_cont_licenseField;
        
        private SET_STATE_LICENSE_STORE set_state_license_storeField;

        [System.Xml.Serialization.XmlElementAttribute("set_folder.set_folder_license")]
        public SET_FOLDER_LICENSE set_folderset_folder_license {
            get {
                return this.set_folderset_folder_licenseField;
            }
            set {
                this.set_folderset_folder_licenseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("set_ps_cont.set_ps_cont_license")]
        public SET_PS_CONT_LICENSE set_ps_contset_ps_cont_license {
            get {
                return this.set_ps_contset_ps_cont_licenseField;
            }
            set {
                this.set_ps_contset_ps_cont_licenseField = value;
            }
        }
        
        public SET_STATE_LICENSE_STORE set_state_license_store {
            get {
                return this.set_state_license_storeField;
            }
            set {
                this.set_state_license_storeField = value;
            }
        }
    }
}

namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SET_PS_MAIL_ARCHIVE {
        
        private SET_FOLDER_MAIL_ARC set_folderset_folder_mail_arcField;
        
        private SET_PS_CONT_MAIL_ARC set_ps_contset_ps_cont_mail_arcField;

        [System.Xml.Serialization.XmlElementAttribute("set_folder.set_folder_mail_arc")]
        public SET_FOLDER_MAIL_ARC set_folderset_folder_mail_arc {
            get {
                return this.set_folderset_folder_mail_arcField;
            }
            set {
                this.set_folderset_folder_mail_arcField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("set_ps_cont.set_ps_cont_mail_arc")]
        public SET_PS_CONT_MAIL_ARC set_ps_contset_ps_cont_mail_arc {
            get {
                return this.set_ps_contset_ps_cont_mail_arcField;
            }
            set {
                this.set_ps_contset_ps_cont_mail_arcField = value;
            }
        }
    }
}

namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SET_VOLUME {
        
        private int int_actionsField;
        
        private bool int_actionsFieldSpecified;
        
        private int int_errorField;
        
        private bool int_errorFieldSpecified;
        
        private int int_last_user_actionField;
        
        private bool int_last_user_actionFieldSpecified;
        
        private int int_n_of_cdsField;
        
        private bool int_n_of_cdsFieldSpecified;
        
        private int int_n_of_cds_oldField;
        
        private bool int_n_of_cds_oldFieldSpecified;
        
        private int int_n_of_entriesField;
        
        private bool int_n_of_entriesFieldSpecified;
        
        private int int_n_of_file_entriesField;
        
        private bool int_n_of_file_entriesFieldSpecified;
        
        private int int_org_idxField;
        
        private bool int_org_idxFieldSpecified;
        
        private int int_state_archiveField;
        
        private bool int_state_archiveFieldSpecified;
        
        private int int_state_archive_uField;
        
        private bool int_state_archive_uFieldSpecified;
        
        private int int_valid_pgcntField;
        
        private bool int_valid_pgcntFieldSpecified;
        
        private int int_valid_pgnoField;
        
        private bool int_valid_pgnoFieldSpecified;
        
        private int int_volumeField;
        
        private bool int_volumeFieldSpecified;
        
        private System.DateTime time_actionField;
        
        private bool time_actionFieldSpecified;
        
        private System.DateTime time_createdField;
        
        private bool time_createdFieldSpecified;
        
        private string ts_pathField;
        
        private string ts_sectionField;

        public int int_actions {
            get {
                return this.int_actionsField;
            }
            set {
                this.int_actionsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_actionsSpecified {
            get {
                return this.int_actionsFieldSpecified;
            }
            set {
                this.int_actionsFieldSpecified = value;
            }
        }

        public int int_error {
            get {
                return this.int_errorField;
            }
            set {
                this.int_errorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_errorSpecified {
            get {
                return this.int_errorFieldSpecified;
            }
            set {
                this.int_errorFieldSpecified = value;
            }
        }

        public int int_last_user_action {
            get {
                return this.int_last_user_actionField;
            }
            set {
                this.int_last_user_actionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_last_user_actionSpecified {
            get {
                return this.int_last_user_actionFieldSpecified;
            }
            set {
                this.int_last_user_actionFieldSpecified = value;
            }
        }

        public int int_n_of_cds {
            get {
                return this.int_n_of_cdsField;
            }
            set {
                this.int_n_of_cdsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_n_of_cdsSpecified {
            get {
                return this.int_n_of_cdsFieldSpecified;
            }
            set {
                this.int_n_of_cdsFieldSpecified = value;
            }
        }

        public int int_n_of_cds_old {
            get {
                return this.int_n_of_cds_oldField;
            }
            set {
                this.int_n_of_cds_oldField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_n_of_cds_oldSpecified {
            get {
                return this.int_n_of_cds_oldFieldSpecified;
            }
            set {
                this.int_n_of_cds_oldFieldSpecified = value;
            }
        }

        public int int_n_of_entries {
            get {
                return this.int_n_of_entriesField;
            }
            set {
                this.int_n_of_entriesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_n_of_entriesSpecified {
            get {
                return this.int_n_of_entriesFieldSpecified;
            }
            set {
                this.int_n_of_entriesFieldSpecified = value;
            }
        }

        public int int_n_of_file_entries {
            get {
                return this.int_n_of_file_entriesField;
            }
            set {
                this.int_n_of_file_entriesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_n_of_file_entriesSpecified {
            get {
                return this.int_n_of_file_entriesFieldSpecified;
            }
            set {
                this.int_n_of_file_entriesFieldSpecified = value;
            }
        }

        public int int_org_idx {
            get {
                return this.int_org_idxField;
            }
            set {
                this.int_org_idxField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_org_idxSpecified {
            get {
                return this.int_org_idxFieldSpecified;
            }
            set {
                this.int_org_idxFieldSpecified = value;
            }
        }

        public int int_state_archive {
            get {
                return this.int_state_archiveField;
            }
            set {
                this.int_state_archiveField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_state_archiveSpecified {
            get {
                return this.int_state_archiveFieldSpecified;
            }
            set {
                this.int_state_archiveFieldSpecified = value;
            }
        }

        public int int_state_archive_u {
            get {
                return this.int_state_archive_uField;
            }
            set {
                this.int_state_archive_uField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_state_archive_uSpecified {
            get {
                return this.int_state_archive_uFieldSpecified;
            }
            set {
                this.int_state_archive_uFieldSpecified = value;
            }
        }

        public int int_valid_pgcnt {
            get {
                return this.int_valid_pgcntField;
            }
            set {
                this.int_valid_pgcntField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_valid_pgcntSpecified {
            get {
                return this.int_valid_pgcntFieldSpecified;
            }
            set {
                this.int_valid_pgcntFieldSpecified = value;
            }
        }

        public int int_valid_pgno {
            get {
                return this.int_valid_pgnoField;
            }
            set {
                this.int_valid_pgnoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_valid_pgnoSpecified {
            get {
                return this.int_valid_pgnoFieldSpecified;
            }
            set {
                this.int_valid_pgnoFieldSpecified = value;
            }
        }

        public int int_volume {
            get {
                return this.int_volumeField;
            }
            set {
                this.int_volumeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_volumeSpecified {
            get {
                return this.int_volumeFieldSpecified;
            }
            set {
                this.int_volumeFieldSpecified = value;
            }
        }
        
        public System.DateTime time_action {
            get {
                return this.time_actionField;
            }
            set {
                this.time_actionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool time_actionSpecified {
            get {
                return this.time_actionFieldSpecified;
            }
            set {
                this.time_actionFieldSpecified = value;
            }
        }
        
        public System.DateTime time_created {
            get {
                return this.time_createdField;
            }
            set {
                this.time_createdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool time_createdSpecified {
            get {
                return this.time_createdFieldSpecified;
            }
            set {
                this.time_createdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_path {
            get {
                return this.ts_pathField;
            }
            set {
                this.ts_pathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_section {
            get {
                return this.ts_sectionField;
            }
            set {
                this.ts_sectionField = value;
            }
        }
    }
}

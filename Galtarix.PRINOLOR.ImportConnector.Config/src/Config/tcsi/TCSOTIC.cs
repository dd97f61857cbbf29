namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/XMLSchema/2004/tcsi")]
    public partial class SET_PS_MAIL_SYSTEM {
        
        private SET_FOLDER_MAIL_SYS set_folderset_folder_mail_sysField;
        
        private SET_FOLDER_TIME_ZONE set_folder_time_zoneField;
        
        private SET_PS_CONT_MAIL_SYS set_ps_contset_ps_cont_mail_sysField;
        
        [System.Xml.Serialization.XmlElementAttribute("set_folder.set_folder_mail_sys")]
        public SET_FOLDER_MAIL_SYS set_folderset_folder_mail_sys {
            get {
                return this.set_folderset_folder_mail_sysField;
            }
            set {
                this.set_folderset_folder_mail_sysField = value;
            }
        }
        
        public SET_FOLDER_TIME_ZONE set_folder_time_zone {
            get {
                return this.set_folder_time_zoneField;
            }
            set {
                this.set_folder_time_zoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_ps_cont.set_ps_cont_mail_sys")]
        public SET_PS_CONT_MAIL_SYS set_ps_contset_ps_cont_mail_sys {
            get {
                return this.set_ps_contset_ps_cont_mail_sysField;
            }
            set {
                this.set_ps_contset_ps_cont_mail_sysField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/XMLSchema/2004/tcsi")]
    public partial class SET_FOLDER_MAIL_SYS {
        
        private int int_count_entriesField;
        
        private bool int_count_entriesFieldSpecified;
        
        private int int_folder_typeField;
        
        private bool int_folder_typeFieldSpecified;
        
        private int int_ind_x_posField;
        
        private bool int_ind_x_posFieldSpecified;
        
        private int int_maxdisp_dirField;
        
        private bool int_maxdisp_dirFieldSpecified;
        
        private int int_sort_byField;
        
        private bool int_sort_byFieldSpecified;
        
        private SET_FILTER_MS_MAIL set_disp_filterset_filter_ms_mailField;
        
        private SET_FILTER_MS_MAIL_ARC set_disp_filterset_filter_ms_mail_arcField;
        
        private SET_FOLDER_DISPLAY set_folder_displayField;
        
        private SET_ENTRY_MS_MAIL set_start_entryset_entry_ms_mailField;
        
        private SET_ENTRY_MS_MAIL_ARC set_start_entryset_entry_ms_mail_arcField;
        
        public int int_count_entries {
            get {
                return this.int_count_entriesField;
            }
            set {
                this.int_count_entriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_count_entriesSpecified {
            get {
                return this.int_count_entriesFieldSpecified;
            }
            set {
                this.int_count_entriesFieldSpecified = value;
            }
        }
        
        public int int_folder_type {
            get {
                return this.int_folder_typeField;
            }
            set {
                this.int_folder_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_folder_typeSpecified {
            get {
                return this.int_folder_typeFieldSpecified;
            }
            set {
                this.int_folder_typeFieldSpecified = value;
            }
        }
        
        public int int_ind_x_pos {
            get {
                return this.int_ind_x_posField;
            }
            set {
                this.int_ind_x_posField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_ind_x_posSpecified {
            get {
                return this.int_ind_x_posFieldSpecified;
            }
            set {
                this.int_ind_x_posFieldSpecified = value;
            }
        }
        
        public int int_maxdisp_dir {
            get {
                return this.int_maxdisp_dirField;
            }
            set {
                this.int_maxdisp_dirField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_maxdisp_dirSpecified {
            get {
                return this.int_maxdisp_dirFieldSpecified;
            }
            set {
                this.int_maxdisp_dirFieldSpecified = value;
            }
        }
        
        public int int_sort_by {
            get {
                return this.int_sort_byField;
            }
            set {
                this.int_sort_byField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_sort_bySpecified {
            get {
                return this.int_sort_byFieldSpecified;
            }
            set {
                this.int_sort_byFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_disp_filter.set_filter_ms_mail")]
        public SET_FILTER_MS_MAIL set_disp_filterset_filter_ms_mail {
            get {
                return this.set_disp_filterset_filter_ms_mailField;
            }
            set {
                this.set_disp_filterset_filter_ms_mailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_disp_filter.set_filter_ms_mail_arc")]
        public SET_FILTER_MS_MAIL_ARC set_disp_filterset_filter_ms_mail_arc {
            get {
                return this.set_disp_filterset_filter_ms_mail_arcField;
            }
            set {
                this.set_disp_filterset_filter_ms_mail_arcField = value;
            }
        }
        
        public SET_FOLDER_DISPLAY set_folder_display {
            get {
                return this.set_folder_displayField;
            }
            set {
                this.set_folder_displayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_start_entry.set_entry_ms_mail")]
        public SET_ENTRY_MS_MAIL set_start_entryset_entry_ms_mail {
            get {
                return this.set_start_entryset_entry_ms_mailField;
            }
            set {
                this.set_start_entryset_entry_ms_mailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_start_entry.set_entry_ms_mail_arc")]
        public SET_ENTRY_MS_MAIL_ARC set_start_entryset_entry_ms_mail_arc {
            get {
                return this.set_start_entryset_entry_ms_mail_arcField;
            }
            set {
                this.set_start_entryset_entry_ms_mail_arcField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/XMLSchema/2004/tcsi")]
    public partial class SET_FOLDER_TIME_ZONE {
        
        private int int_folder_typeField;
        
        private bool int_folder_typeFieldSpecified;
        
        private int int_ind_x_posField;
        
        private bool int_ind_x_posFieldSpecified;
        
        private int int_maxdisp_dirField;
        
        private bool int_maxdisp_dirFieldSpecified;
        
        private int int_sort_byField;
        
        private bool int_sort_byFieldSpecified;
        
        private SET_TIME_ZONE set_disp_filterset_time_zoneField;
        
        private SET_FOLDER_DISPLAY set_folder_displayField;
        
        private SET_TIME_ZONE set_start_entryset_time_zoneField;
        
        public int int_folder_type {
            get {
                return this.int_folder_typeField;
            }
            set {
                this.int_folder_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_folder_typeSpecified {
            get {
                return this.int_folder_typeFieldSpecified;
            }
            set {
                this.int_folder_typeFieldSpecified = value;
            }
        }
        
        public int int_ind_x_pos {
            get {
                return this.int_ind_x_posField;
            }
            set {
                this.int_ind_x_posField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_ind_x_posSpecified {
            get {
                return this.int_ind_x_posFieldSpecified;
            }
            set {
                this.int_ind_x_posFieldSpecified = value;
            }
        }
        
        public int int_maxdisp_dir {
            get {
                return this.int_maxdisp_dirField;
            }
            set {
                this.int_maxdisp_dirField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_maxdisp_dirSpecified {
            get {
                return this.int_maxdisp_dirFieldSpecified;
            }
            set {
                this.int_maxdisp_dirFieldSpecified = value;
            }
        }
        
        public int int_sort_by {
            get {
                return this.int_sort_byField;
            }
            set {
                this.int_sort_byField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_sort_bySpecified {
            get {
                return this.int_sort_byFieldSpecified;
            }
            set {
                this.int_sort_byFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_disp_filter.set_time_zone")]
        public SET_TIME_ZONE set_disp_filterset_time_zone {
            get {
                return this.set_disp_filterset_time_zoneField;
            }
            set {
                this.set_disp_filterset_time_zoneField = value;
            }
        }
        
        public SET_FOLDER_DISPLAY set_folder_display {
            get {
                return this.set_folder_displayField;
            }
            set {
                this.set_folder_displayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_start_entry.set_time_zone")]
        public SET_TIME_ZONE set_start_entryset_time_zone {
            get {
                return this.set_start_entryset_time_zoneField;
            }
            set {
                this.set_start_entryset_time_zoneField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/XMLSchema/2004/tcsi")]
    public partial class SET_PS_CONT_MAIL_SYS {
        
        private SET_ASPECT_MS_MAIL set_aspect_ms_mailField;
        
        private SET_ENTRY_ARCHIVE set_entry_archiveField;
        
        private SET_ENTRY_MS set_entry_msField;
        
        private SET_ENTRY_MS_MAIL set_entry_ms_mailField;
        
        private SET_ENTRY_MS_MAIL_ARC set_entry_ms_mail_arcField;
        
        private SET_FILTER_MS_MAIL set_filter_ms_mailField;
        
        private SET_FULL_ADDRESS set_full_addressField;
        
        private SET_SELECTOR_MS_MAIL set_selector_ms_mailField;
        
        private SET_ENTRY_MS set_stream_envset_entry_msField;
        
        private SET_ENTRY_MS_MAIL set_stream_envset_entry_ms_mailField;
        
        private SET_ENTRY_MS_MAIL_ARC set_stream_envset_entry_ms_mail_arcField;
        
        private SET_ENTRY_ARCHIVE set_stream_envset_entry_archiveField;
        
        private SET_TRANSFER_ENV set_transfer_envField;
        
        public SET_ASPECT_MS_MAIL set_aspect_ms_mail {
            get {
                return this.set_aspect_ms_mailField;
            }
            set {
                this.set_aspect_ms_mailField = value;
            }
        }
        
        public SET_ENTRY_ARCHIVE set_entry_archive {
            get {
                return this.set_entry_archiveField;
            }
            set {
                this.set_entry_archiveField = value;
            }
        }
        
        public SET_ENTRY_MS set_entry_ms {
            get {
                return this.set_entry_msField;
            }
            set {
                this.set_entry_msField = value;
            }
        }
        
        public SET_ENTRY_MS_MAIL set_entry_ms_mail {
            get {
                return this.set_entry_ms_mailField;
            }
            set {
                this.set_entry_ms_mailField = value;
            }
        }
        
        public SET_ENTRY_MS_MAIL_ARC set_entry_ms_mail_arc {
            get {
                return this.set_entry_ms_mail_arcField;
            }
            set {
                this.set_entry_ms_mail_arcField = value;
            }
        }
        
        public SET_FILTER_MS_MAIL set_filter_ms_mail {
            get {
                return this.set_filter_ms_mailField;
            }
            set {
                this.set_filter_ms_mailField = value;
            }
        }
        
        public SET_FULL_ADDRESS set_full_address {
            get {
                return this.set_full_addressField;
            }
            set {
                this.set_full_addressField = value;
            }
        }
        
        public SET_SELECTOR_MS_MAIL set_selector_ms_mail {
            get {
                return this.set_selector_ms_mailField;
            }
            set {
                this.set_selector_ms_mailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_stream_env.set_entry_ms")]
        public SET_ENTRY_MS set_stream_envset_entry_ms {
            get {
                return this.set_stream_envset_entry_msField;
            }
            set {
                this.set_stream_envset_entry_msField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_stream_env.set_entry_ms_mail")]
        public SET_ENTRY_MS_MAIL set_stream_envset_entry_ms_mail {
            get {
                return this.set_stream_envset_entry_ms_mailField;
            }
            set {
                this.set_stream_envset_entry_ms_mailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_stream_env.set_entry_ms_mail_arc")]
        public SET_ENTRY_MS_MAIL_ARC set_stream_envset_entry_ms_mail_arc {
            get {
                return this.set_stream_envset_entry_ms_mail_arcField;
            }
            set {
                this.set_stream_envset_entry_ms_mail_arcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_stream_env.set_entry_archive")]
        public SET_ENTRY_ARCHIVE set_stream_envset_entry_archive {
            get {
                return this.set_stream_envset_entry_archiveField;
            }
            set {
                this.set_stream_envset_entry_archiveField = value;
            }
        }
        
        public SET_TRANSFER_ENV set_transfer_env {
            get {
                return this.set_transfer_envField;
            }
            set {
                this.set_transfer_envField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/XMLSchema/2004/tcsi")]
    public partial class SET_ASPECT_MS_MAIL {
        
        private int int_aspectsField;
        
        private bool int_aspectsFieldSpecified;
        
        private int int_cif_idField;
        
        private bool int_cif_idFieldSpecified;
        
        private int int_cif_nrField;
        
        private bool int_cif_nrFieldSpecified;
        
        private int int_optionsField;
        
        private bool int_optionsFieldSpecified;
        
        public int int_aspects {
            get {
                return this.int_aspectsField;
            }
            set {
                this.int_aspectsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_aspectsSpecified {
            get {
                return this.int_aspectsFieldSpecified;
            }
            set {
                this.int_aspectsFieldSpecified = value;
            }
        }
        
        public int int_cif_id {
            get {
                return this.int_cif_idField;
            }
            set {
                this.int_cif_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_cif_idSpecified {
            get {
                return this.int_cif_idFieldSpecified;
            }
            set {
                this.int_cif_idFieldSpecified = value;
            }
        }
        
        public int int_cif_nr {
            get {
                return this.int_cif_nrField;
            }
            set {
                this.int_cif_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_cif_nrSpecified {
            get {
                return this.int_cif_nrFieldSpecified;
            }
            set {
                this.int_cif_nrFieldSpecified = value;
            }
        }
        
        public int int_options {
            get {
                return this.int_optionsField;
            }
            set {
                this.int_optionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_optionsSpecified {
            get {
                return this.int_optionsFieldSpecified;
            }
            set {
                this.int_optionsFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/XMLSchema/2004/tcsi")]
    public partial class SET_SELECTOR_MS_MAIL {
        
        private int int_aspectsField;
        
        private bool int_aspectsFieldSpecified;
        
        private int int_max_entriesField;
        
        private bool int_max_entriesFieldSpecified;
        
        private int int_optionsField;
        
        private bool int_optionsFieldSpecified;
        
        private int int_timeoutField;
        
        private bool int_timeoutFieldSpecified;
        
        private string ts_recipientField;
        
        public int int_aspects {
            get {
                return this.int_aspectsField;
            }
            set {
                this.int_aspectsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_aspectsSpecified {
            get {
                return this.int_aspectsFieldSpecified;
            }
            set {
                this.int_aspectsFieldSpecified = value;
            }
        }
        
        public int int_max_entries {
            get {
                return this.int_max_entriesField;
            }
            set {
                this.int_max_entriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_max_entriesSpecified {
            get {
                return this.int_max_entriesFieldSpecified;
            }
            set {
                this.int_max_entriesFieldSpecified = value;
            }
        }
        
        public int int_options {
            get {
                return this.int_optionsField;
            }
            set {
                this.int_optionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_optionsSpecified {
            get {
                return this.int_optionsFieldSpecified;
            }
            set {
                this.int_optionsFieldSpecified = value;
            }
        }
        
        public int int_timeout {
            get {
                return this.int_timeoutField;
            }
            set {
                this.int_timeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_timeoutSpecified {
            get {
                return this.int_timeoutFieldSpecified;
            }
            set {
                this.int_timeoutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_recipient {
            get {
                return this.ts_recipientField;
            }
            set {
                this.ts_recipientField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/XMLSchema/2004/tcsi")]
    public partial class SET_TRANSFER_ENV {
        
        private int int_doc_classField;
        
        private bool int_doc_classFieldSpecified;
        
        private L_CONT_TYPES l_cont_typesField;
        
        private L_ENV_CONT un_contentl_env_contField;
        
        private L_ENTRIES l_entriesField;
        
        public int int_doc_class {
            get {
                return this.int_doc_classField;
            }
            set {
                this.int_doc_classField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_doc_classSpecified {
            get {
                return this.int_doc_classFieldSpecified;
            }
            set {
                this.int_doc_classFieldSpecified = value;
            }
        }
        
        public L_CONT_TYPES l_cont_types {
            get {
                return this.l_cont_typesField;
            }
            set {
                this.l_cont_typesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("un_content.l_env_cont")]
        public L_ENV_CONT un_contentl_env_cont {
            get {
                return this.un_contentl_env_contField;
            }
            set {
                this.un_contentl_env_contField = value;
            }
        }
        
        public L_ENTRIES l_entries {
            get {
                return this.l_entriesField;
            }
            set {
                this.l_entriesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/XMLSchema/2004/tcsi")]
    public partial class L_ENTRIES {
        
        private SET_ENTRY_MS_MAIL[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("set_entry_ms_mail")]
        public SET_ENTRY_MS_MAIL[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/XMLSchema/2004/tcsi")]
    public partial class SET_PS_MESSAGE_STORE {
        
        private SET_FOLDER_MS set_folderset_folder_msField;
        
        private SET_PS_CONT_MS set_ps_contset_ps_cont_msField;
        
        [System.Xml.Serialization.XmlElementAttribute("set_folder.set_folder_ms")]
        public SET_FOLDER_MS set_folderset_folder_ms {
            get {
                return this.set_folderset_folder_msField;
            }
            set {
                this.set_folderset_folder_msField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_ps_cont.set_ps_cont_ms")]
        public SET_PS_CONT_MS set_ps_contset_ps_cont_ms {
            get {
                return this.set_ps_contset_ps_cont_msField;
            }
            set {
                this.set_ps_contset_ps_cont_msField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/XMLSchema/2004/tcsi")]
    public partial class SET_FOLDER_MS {
        
        private int int_folder_typeField;
        
        private bool int_folder_typeFieldSpecified;
        
        private int int_ind_x_posField;
        
        private bool int_ind_x_posFieldSpecified;
        
        private int int_maxdisp_dirField;
        
        private bool int_maxdisp_dirFieldSpecified;
        
        private int int_sort_byField;
        
        private bool int_sort_byFieldSpecified;
        
        private SET_FILTER_MS set_disp_filterset_filter_msField;
        
        private SET_FILTER_DIST_LIST set_disp_filterset_filter_dist_listField;
        
        private SET_FOLDER_DISPLAY set_folder_displayField;
        
        private SET_ENTRY_MS set_start_entryset_entry_msField;
        
        private SET_DIST_LIST set_start_entryset_dist_listField;
        
        public int int_folder_type {
            get {
                return this.int_folder_typeField;
            }
            set {
                this.int_folder_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_folder_typeSpecified {
            get {
                return this.int_folder_typeFieldSpecified;
            }
            set {
                this.int_folder_typeFieldSpecified = value;
            }
        }
        
        public int int_ind_x_pos {
            get {
                return this.int_ind_x_posField;
            }
            set {
                this.int_ind_x_posField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_ind_x_posSpecified {
            get {
                return this.int_ind_x_posFieldSpecified;
            }
            set {
                this.int_ind_x_posFieldSpecified = value;
            }
        }
        
        public int int_maxdisp_dir {
            get {
                return this.int_maxdisp_dirField;
            }
            set {
                this.int_maxdisp_dirField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_maxdisp_dirSpecified {
            get {
                return this.int_maxdisp_dirFieldSpecified;
            }
            set {
                this.int_maxdisp_dirFieldSpecified = value;
            }
        }
        
        public int int_sort_by {
            get {
                return this.int_sort_byField;
            }
            set {
                this.int_sort_byField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_sort_bySpecified {
            get {
                return this.int_sort_byFieldSpecified;
            }
            set {
                this.int_sort_byFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_disp_filter.set_filter_ms")]
        public SET_FILTER_MS set_disp_filterset_filter_ms {
            get {
                return this.set_disp_filterset_filter_msField;
            }
            set {
                this.set_disp_filterset_filter_msField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_disp_filter.set_filter_dist_list")]
        public SET_FILTER_DIST_LIST set_disp_filterset_filter_dist_list {
            get {
                return this.set_disp_filterset_filter_dist_listField;
            }
            set {
                this.set_disp_filterset_filter_dist_listField = value;
            }
        }
        
        public SET_FOLDER_DISPLAY set_folder_display {
            get {
                return this.set_folder_displayField;
            }
            set {
                this.set_folder_displayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_start_entry.set_entry_ms")]
        public SET_ENTRY_MS set_start_entryset_entry_ms {
            get {
                return this.set_start_entryset_entry_msField;
            }
            set {
                this.set_start_entryset_entry_msField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_start_entry.set_dist_list")]
        public SET_DIST_LIST set_start_entryset_dist_list {
            get {
                return this.set_start_entryset_dist_listField;
            }
            set {
                this.set_start_entryset_dist_listField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/XMLSchema/2004/tcsi")]
    public partial class SET_PS_CONT_MS {
        
        private SET_DIST_LIST set_dist_listField;
        
        private SET_ENTRY_ARCHIVE set_entry_archiveField;
        
        private SET_ENTRY_MS set_entry_msField;
        
        private SET_ENTRY_MS_MAIL set_entry_ms_mailField;
        
        private SET_ENTRY_MS_MAIL_ARC set_entry_ms_mail_arcField;
        
        public SET_DIST_LIST set_dist_list {
            get {
                return this.set_dist_listField;
            }
            set {
                this.set_dist_listField = value;
            }
        }
        
        public SET_ENTRY_ARCHIVE set_entry_archive {
            get {
                return this.set_entry_archiveField;
            }
            set {
                this.set_entry_archiveField = value;
            }
        }
        
        public SET_ENTRY_MS set_entry_ms {
            get {
                return this.set_entry_msField;
            }
            set {
                this.set_entry_msField = value;
            }
        }
        
        public SET_ENTRY_MS_MAIL set_entry_ms_mail {
            get {
                return this.set_entry_ms_mailField;
            }
            set {
                this.set_entry_ms_mailField = value;
            }
        }
        
        public SET_ENTRY_MS_MAIL_ARC set_entry_ms_mail_arc {
            get {
                return this.set_entry_ms_mail_arcField;
            }
            set {
                this.set_entry_ms_mail_arcField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/XMLSchema/2004/tcsi")]
    public partial class SET_PS_RECIPIENT_STORE {
        
        private SET_FOLDER_RS set_folderset_folder_rsField;
        
        private SET_PS_CONT_RS set_ps_contset_ps_cont_rsField;
        
        [System.Xml.Serialization.XmlElementAttribute("set_folder.set_folder_rs")]
        public SET_FOLDER_RS set_folderset_folder_rs {
            get {
                return this.set_folderset_folder_rsField;
            }
            set {
                this.set_folderset_folder_rsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_ps_cont.set_ps_cont_rs")]
        public SET_PS_CONT_RS set_ps_contset_ps_cont_rs {
            get {
                return this.set_ps_contset_ps_cont_rsField;
            }
            set {
                this.set_ps_contset_ps_cont_rsField = value;
            }
        }
    }
}

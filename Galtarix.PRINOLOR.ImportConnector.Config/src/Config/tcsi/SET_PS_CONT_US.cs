namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class SET_PS_CONT_US {
        
        private SET_ACTION set_actionField;
        
        private SET_ENTRY_US set_entry_usField;
        
        public SET_ACTION set_action {
            get {
                return this.set_actionField;
            }
            set {
                this.set_actionField = value;
            }
        }
        
        public SET_ENTRY_US set_entry_us {
            get {
                return this.set_entry_usField;
            }
            set {
                this.set_entry_usField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class SET_ACTION {
        
        private int int_activeField;
        
        private bool int_activeFieldSpecified;
        
        private int int_del_typeField;
        
        private bool int_del_typeFieldSpecified;
        
        private int int_er_recipientField;
        
        private bool int_er_recipientFieldSpecified;
        
        private int int_folder_typeField;
        
        private bool int_folder_typeFieldSpecified;
        
        private int int_max_entriesField;
        
        private bool int_max_entriesFieldSpecified;
        
        private int int_max_entries_uField;
        
        private bool int_max_entries_uFieldSpecified;
        
        private int int_priorityField;
        
        private bool int_priorityFieldSpecified;
        
        private int int_priority_uField;
        
        private bool int_priority_uFieldSpecified;
        
        private int int_stateField;
        
        private bool int_stateFieldSpecified;
        
        private int int_timeoutField;
        
        private bool int_timeoutFieldSpecified;
        
        private int int_typeField;
        
        private bool int_typeFieldSpecified;
        
        private string ts_document_errField;
        
        private string ts_freetextField;
        
        private string ts_originatorField;
        
        private string ts_originator_groupField;
        
        private string ts_recipientField;
        
        private string ts_recipient_groupField;
        
        private string ts_serviceField;
        
        private object itemField;
        
        public int int_active {
            get {
                return this.int_activeField;
            }
            set {
                this.int_activeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_activeSpecified {
            get {
                return this.int_activeFieldSpecified;
            }
            set {
                this.int_activeFieldSpecified = value;
            }
        }
        
        public int int_del_type {
            get {
                return this.int_del_typeField;
            }
            set {
                this.int_del_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_del_typeSpecified {
            get {
                return this.int_del_typeFieldSpecified;
            }
            set {
                this.int_del_typeFieldSpecified = value;
            }
        }
        
        public int int_er_recipient {
            get {
                return this.int_er_recipientField;
            }
            set {
                this.int_er_recipientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_er_recipientSpecified {
            get {
                return this.int_er_recipientFieldSpecified;
            }
            set {
                this.int_er_recipientFieldSpecified = value;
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
        
        public int int_max_entries_u {
            get {
                return this.int_max_entries_uField;
            }
            set {
                this.int_max_entries_uField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_max_entries_uSpecified {
            get {
                return this.int_max_entries_uFieldSpecified;
            }
            set {
                this.int_max_entries_uFieldSpecified = value;
            }
        }
        
        public int int_priority {
            get {
                return this.int_priorityField;
            }
            set {
                this.int_priorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_prioritySpecified {
            get {
                return this.int_priorityFieldSpecified;
            }
            set {
                this.int_priorityFieldSpecified = value;
            }
        }
        
        public int int_priority_u {
            get {
                return this.int_priority_uField;
            }
            set {
                this.int_priority_uField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_priority_uSpecified {
            get {
                return this.int_priority_uFieldSpecified;
            }
            set {
                this.int_priority_uFieldSpecified = value;
            }
        }
        
        public int int_state {
            get {
                return this.int_stateField;
            }
            set {
                this.int_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_stateSpecified {
            get {
                return this.int_stateFieldSpecified;
            }
            set {
                this.int_stateFieldSpecified = value;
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
        
        public int int_type {
            get {
                return this.int_typeField;
            }
            set {
                this.int_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_typeSpecified {
            get {
                return this.int_typeFieldSpecified;
            }
            set {
                this.int_typeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_document_err {
            get {
                return this.ts_document_errField;
            }
            set {
                this.ts_document_errField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_freetext {
            get {
                return this.ts_freetextField;
            }
            set {
                this.ts_freetextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_originator {
            get {
                return this.ts_originatorField;
            }
            set {
                this.ts_originatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_originator_group {
            get {
                return this.ts_originator_groupField;
            }
            set {
                this.ts_originator_groupField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_recipient_group {
            get {
                return this.ts_recipient_groupField;
            }
            set {
                this.ts_recipient_groupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_service {
            get {
                return this.ts_serviceField;
            }
            set {
                this.ts_serviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("set_att_obj", typeof(SET_ATT_OBJ))]
        [System.Xml.Serialization.XmlElementAttribute("set_entry_rs", typeof(SET_ENTRY_RS))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class SET_ATT_OBJ {
        
        private int int_content_typeField;
        
        private bool int_content_typeFieldSpecified;
        
        private int int_doc_nrField;
        
        private bool int_doc_nrFieldSpecified;
        
        private int int_msg_typeField;
        
        private bool int_msg_typeFieldSpecified;
        
        private int int_pg_numField;
        
        private bool int_pg_numFieldSpecified;
        
        private L_ALT_CONTENT l_alt_contentField;
        
        private string ts_appl_idField;
        
        private string ts_commentField;
        
        private string ts_content_encodingField;
        
        private string ts_content_idField;
        
        private string ts_content_typeField;
        
        private string ts_file_nameField;
        
        private string ts_long_file_nameField;
        
        private string ts_pathField;
        
        private string ts_serv_idField;
        
        private string ts_serviceField;
        
        private string ts_tos_folderField;
        
        private object itemField;
        
        public int int_content_type {
            get {
                return this.int_content_typeField;
            }
            set {
                this.int_content_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_content_typeSpecified {
            get {
                return this.int_content_typeFieldSpecified;
            }
            set {
                this.int_content_typeFieldSpecified = value;
            }
        }
        
        public int int_doc_nr {
            get {
                return this.int_doc_nrField;
            }
            set {
                this.int_doc_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_doc_nrSpecified {
            get {
                return this.int_doc_nrFieldSpecified;
            }
            set {
                this.int_doc_nrFieldSpecified = value;
            }
        }
        
        public int int_msg_type {
            get {
                return this.int_msg_typeField;
            }
            set {
                this.int_msg_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_msg_typeSpecified {
            get {
                return this.int_msg_typeFieldSpecified;
            }
            set {
                this.int_msg_typeFieldSpecified = value;
            }
        }
        
        public int int_pg_num {
            get {
                return this.int_pg_numField;
            }
            set {
                this.int_pg_numField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_pg_numSpecified {
            get {
                return this.int_pg_numFieldSpecified;
            }
            set {
                this.int_pg_numFieldSpecified = value;
            }
        }
        
        public L_ALT_CONTENT l_alt_content {
            get {
                return this.l_alt_contentField;
            }
            set {
                this.l_alt_contentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_appl_id {
            get {
                return this.ts_appl_idField;
            }
            set {
                this.ts_appl_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_comment {
            get {
                return this.ts_commentField;
            }
            set {
                this.ts_commentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_content_encoding {
            get {
                return this.ts_content_encodingField;
            }
            set {
                this.ts_content_encodingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_content_id {
            get {
                return this.ts_content_idField;
            }
            set {
                this.ts_content_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_content_type {
            get {
                return this.ts_content_typeField;
            }
            set {
                this.ts_content_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_file_name {
            get {
                return this.ts_file_nameField;
            }
            set {
                this.ts_file_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_long_file_name {
            get {
                return this.ts_long_file_nameField;
            }
            set {
                this.ts_long_file_nameField = value;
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
        public string ts_serv_id {
            get {
                return this.ts_serv_idField;
            }
            set {
                this.ts_serv_idField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_service {
            get {
                return this.ts_serviceField;
            }
            set {
                this.ts_serviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_tos_folder {
            get {
                return this.ts_tos_folderField;
            }
            set {
                this.ts_tos_folderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_binary", typeof(BLK_BINARY))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_txt_seq", typeof(BLK_TXT_SEQ))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.l_env_cont", typeof(L_ENV_CONT))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.set_att_obj", typeof(SET_ATT_OBJ))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.set_blk_img", typeof(SET_BLK_IMG))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_huf", typeof(BLK_HUF))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.set_entry_archive", typeof(SET_ENTRY_ARCHIVE))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.set_entry_ms", typeof(SET_ENTRY_MS))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.set_blk_img_form", typeof(SET_BLK_IMG_FORM))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.set_entry_ms_mail", typeof(SET_ENTRY_MS_MAIL))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.set_blk_txt", typeof(SET_BLK_TXT))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_txt", typeof(BLK_TXT))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.set_entry_ms_mail_arc", typeof(SET_ENTRY_MS_MAIL_ARC))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_tci", typeof(BLK_TCI))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class L_ALT_CONTENT {
        
        private SET_ATT_OBJ[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("set_att_obj")]
        public SET_ATT_OBJ[] Items {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class BLK_BINARY {
        
        private byte[] valueField;
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class BLK_HUF {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class BLK_TCI {
        
        private string valueField;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class BLK_TXT {
        
        private string valueField;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class BLK_TXT_SEQ {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class L_ENV_CONT {
        
        private object[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("l_env_cont", typeof(L_ENV_CONT))]
        [System.Xml.Serialization.XmlElementAttribute("obj_body_part", typeof(OBJ_BODY_PART))]
        [System.Xml.Serialization.XmlElementAttribute("set_att_obj", typeof(SET_ATT_OBJ))]
        [System.Xml.Serialization.XmlElementAttribute("set_blk_img", typeof(SET_BLK_IMG))]
        [System.Xml.Serialization.XmlElementAttribute("set_blk_img_form", typeof(SET_BLK_IMG_FORM))]
        [System.Xml.Serialization.XmlElementAttribute("set_blk_txt", typeof(SET_BLK_TXT))]
        [System.Xml.Serialization.XmlElementAttribute("set_digi_sign", typeof(SET_DIGI_SIGN))]
        [System.Xml.Serialization.XmlElementAttribute("set_header", typeof(SET_HEADER))]
        [System.Xml.Serialization.XmlElementAttribute("set_page", typeof(SET_PAGE))]
        [System.Xml.Serialization.XmlElementAttribute("set_signature", typeof(SET_SIGNATURE))]
        public object[] Items {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class OBJ_BODY_PART {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class SET_BLK_IMG {
        
        private int int_n_of_linesField;
        
        private bool int_n_of_linesFieldSpecified;
        
        private int int_org_idxField;
        
        private bool int_org_idxFieldSpecified;
        
        private int int_pixel_widthField;
        
        private bool int_pixel_widthFieldSpecified;
        
        private int int_x_posField;
        
        private bool int_x_posFieldSpecified;
        
        private int int_x_resField;
        
        private bool int_x_resFieldSpecified;
        
        private int int_y_posField;
        
        private bool int_y_posFieldSpecified;
        
        private int int_y_resField;
        
        private bool int_y_resFieldSpecified;
        
        private string ts_freetextField;
        
        private object itemField;
        
        public int int_n_of_lines {
            get {
                return this.int_n_of_linesField;
            }
            set {
                this.int_n_of_linesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_n_of_linesSpecified {
            get {
                return this.int_n_of_linesFieldSpecified;
            }
            set {
                this.int_n_of_linesFieldSpecified = value;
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
        
        public int int_pixel_width {
            get {
                return this.int_pixel_widthField;
            }
            set {
                this.int_pixel_widthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_pixel_widthSpecified {
            get {
                return this.int_pixel_widthFieldSpecified;
            }
            set {
                this.int_pixel_widthFieldSpecified = value;
            }
        }
        
        public int int_x_pos {
            get {
                return this.int_x_posField;
            }
            set {
                this.int_x_posField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_x_posSpecified {
            get {
                return this.int_x_posFieldSpecified;
            }
            set {
                this.int_x_posFieldSpecified = value;
            }
        }
        
        public int int_x_res {
            get {
                return this.int_x_resField;
            }
            set {
                this.int_x_resField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_x_resSpecified {
            get {
                return this.int_x_resFieldSpecified;
            }
            set {
                this.int_x_resFieldSpecified = value;
            }
        }
        
        public int int_y_pos {
            get {
                return this.int_y_posField;
            }
            set {
                this.int_y_posField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_y_posSpecified {
            get {
                return this.int_y_posFieldSpecified;
            }
            set {
                this.int_y_posFieldSpecified = value;
            }
        }
        
        public int int_y_res {
            get {
                return this.int_y_resField;
            }
            set {
                this.int_y_resField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_y_resSpecified {
            get {
                return this.int_y_resFieldSpecified;
            }
            set {
                this.int_y_resFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_freetext {
            get {
                return this.ts_freetextField;
            }
            set {
                this.ts_freetextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_huf", typeof(BLK_HUF))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_g4", typeof(BLK_G4))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_binary", typeof(BLK_BINARY))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_tci", typeof(BLK_TCI))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class BLK_G4 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public class SET_BLK_IMG_FORM {
        
        private int int_n_of_linesField;
        
        private bool int_n_of_linesFieldSpecified;
        
        private int int_org_idxField;
        
        private bool int_org_idxFieldSpecified;
        
        private int int_valid_pgcntField;
        
        private bool int_valid_pgcntFieldSpecified;
        
        private int int_valid_pgnoField;
        
        private bool int_valid_pgnoFieldSpecified;
        
        private int int_x_posField;
        
        private bool int_x_posFieldSpecified;
        
        private int int_x_resField;
        
        private bool int_x_resFieldSpecified;
        
        private int int_y_posField;
        
        private bool int_y_posFieldSpecified;
        
        private int int_y_resField;
        
        private bool int_y_resFieldSpecified;
        
        private object itemField;
        
        public int int_n_of_lines {
            get {
                return this.int_n_of_linesField;
            }
            set {
                this.int_n_of_linesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_n_of_linesSpecified {
            get {
                return this.int_n_of_linesFieldSpecified;
            }
            set {
                this.int_n_of_linesFieldSpecified = value;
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
        
        public int int_x_pos {
            get {
                return this.int_x_posField;
            }
            set {
                this.int_x_posField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_x_posSpecified {
            get {
                return this.int_x_posFieldSpecified;
            }
            set {
                this.int_x_posFieldSpecified = value;
            }
        }
        
        public int int_x_res {
            get {
                return this.int_x_resField;
            }
            set {
                this.int_x_resField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_x_resSpecified {
            get {
                return this.int_x_resFieldSpecified;
            }
            set {
                this.int_x_resFieldSpecified = value;
            }
        }
        
        public int int_y_pos {
            get {
                return this.int_y_posField;
            }
            set {
                this.int_y_posField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_y_posSpecified {
            get {
                return this.int_y_posFieldSpecified;
            }
            set {
                this.int_y_posFieldSpecified = value;
            }
        }
        
        public int int_y_res {
            get {
                return this.int_y_resField;
            }
            set {
                this.int_y_resField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_y_resSpecified {
            get {
                return this.int_y_resFieldSpecified;
            }
            set {
                this.int_y_resFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_tci", typeof(BLK_TCI))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_huf", typeof(BLK_HUF))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_g4", typeof(BLK_G4))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_binary", typeof(BLK_BINARY))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}

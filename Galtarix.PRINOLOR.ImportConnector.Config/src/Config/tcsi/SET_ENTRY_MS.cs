namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public partial class SET_CONTENT_VIEWS {
        
        private int int_npagField;
        
        private bool int_npagFieldSpecified;
        
        private L_CONTENT_VIEW_IMG l_content_view_imgField;
        
        private L_CONTENT_VIEW_TXT l_content_view_txtField;
        
        private L_IDX_PGNR l_idx_pgnrField;

        /// <remarks/>
        public int int_npag {
            get {
                return this.int_npagField;
            }
            set {
                this.int_npagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_npagSpecified {
            get {
                return this.int_npagFieldSpecified;
            }
            set {
                this.int_npagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public L_CONTENT_VIEW_IMG l_content_view_img {
            get {
                return this.l_content_view_imgField;
            }
            set {
                this.l_content_view_imgField = value;
            }
        }
        
        /// <remarks/>
        public L_CONTENT_VIEW_TXT l_content_view_txt {
            get {
                return this.l_content_view_txtField;
            }
            set {
                this.l_content_view_txtField = value;
            }
        }
        
        /// <remarks/>
        public L_IDX_PGNR l_idx_pgnr {
            get {
                return this.l_idx_pgnrField;
            }
            set {
                this.l_idx_pgnrField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public partial class L_CONTENT_VIEW_IMG {
        
        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("obj_body_part", typeof(OBJ_BODY_PART))]
        [System.Xml.Serialization.XmlElementAttribute("set_blk_img", typeof(SET_BLK_IMG))]
        [System.Xml.Serialization.XmlElementAttribute("set_page", typeof(SET_PAGE))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public partial class L_CONTENT_VIEW_TXT {
        
        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("blk_txt", typeof(BLK_TXT))]
        [System.Xml.Serialization.XmlElementAttribute("blk_txt_seq", typeof(BLK_TXT_SEQ))]
        [System.Xml.Serialization.XmlElementAttribute("obj_body_part", typeof(OBJ_BODY_PART))]
        [System.Xml.Serialization.XmlElementAttribute("set_att_obj", typeof(SET_ATT_OBJ))]
        [System.Xml.Serialization.XmlElementAttribute("set_blk_img", typeof(SET_BLK_IMG))]
        [System.Xml.Serialization.XmlElementAttribute("set_blk_img_form", typeof(SET_BLK_IMG_FORM))]
        [System.Xml.Serialization.XmlElementAttribute("set_blk_txt", typeof(SET_BLK_TXT))]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public partial class L_IDX_PGNR {
        
        private int[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("int_pg_num")]
        public int[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tcsi")]
    public partial class SET_ENTRY_MS {
        
        private int int_doc_classField;
        
        private bool int_doc_classFieldSpecified;
        
        private int int_er_alt_addr_leftField;
        
        private bool int_er_alt_addr_leftFieldSpecified;
        
        private int int_er_recipientField;
        
        private bool int_er_recipientFieldSpecified;
        
        private int int_file_idField;
        
        private bool int_file_idFieldSpecified;
        
        private int int_file_nrField;
        
        private bool int_file_nrFieldSpecified;
        
        private int int_file_sizeField;
        
        private bool int_file_sizeFieldSpecified;
        
        private int int_file_uidField;
        
        private bool int_file_uidFieldSpecified;
        
        private int int_linelenField;
        
        private bool int_linelenFieldSpecified;
        
        private int int_npagField;
        
        private bool int_npagFieldSpecified;
        
        private int int_usage_countField;
        
        private bool int_usage_countFieldSpecified;
        
        private int int_valid_pgnoField;
        
        private bool int_valid_pgnoFieldSpecified;
        
        private L_ATTRIBUTES l_attributesField;
        
        private SET_CONTENT_VIEWS set_content_viewsField;
        
        private SET_PAGE set_pageField;
        
        private System.DateTime time_createdField;
        
        private bool time_createdFieldSpecified;
        
        private System.DateTime time_rec_endField;
        
        private bool time_rec_endFieldSpecified;
        
        private string ts_commentField;
        
        private string ts_document_errField;
        
        private string ts_file_nameField;
        
        private string ts_rec_channelField;
        
        private string ts_rec_queueField;
        
        private string ts_rec_serv_idField;
        
        private string ts_refField;
        
        private string ts_tc_msg_idField;
        
        private string ts_tos_folderField;
        
        private object itemField;

        /// <remarks/>
        public int int_doc_class {
            get {
                return this.int_doc_classField;
            }
            set {
                this.int_doc_classField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_doc_classSpecified {
            get {
                return this.int_doc_classFieldSpecified;
            }
            set {
                this.int_doc_classFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int int_er_alt_addr_left {
            get {
                return this.int_er_alt_addr_leftField;
            }
            set {
                this.int_er_alt_addr_leftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_er_alt_addr_leftSpecified {
            get {
                return this.int_er_alt_addr_leftFieldSpecified;
            }
            set {
                this.int_er_alt_addr_leftFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int int_er_recipient {
            get {
                return this.int_er_recipientField;
            }
            set {
                this.int_er_recipientField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_er_recipientSpecified {
            get {
                return this.int_er_recipientFieldSpecified;
            }
            set {
                this.int_er_recipientFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int int_file_id {
            get {
                return this.int_file_idField;
            }
            set {
                this.int_file_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_file_idSpecified {
            get {
                return this.int_file_idFieldSpecified;
            }
            set {
                this.int_file_idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int int_file_nr {
            get {
                return this.int_file_nrField;
            }
            set {
                this.int_file_nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_file_nrSpecified {
            get {
                return this.int_file_nrFieldSpecified;
            }
            set {
                this.int_file_nrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int int_file_size {
            get {
                return this.int_file_sizeField;
            }
            set {
                this.int_file_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_file_sizeSpecified {
            get {
                return this.int_file_sizeFieldSpecified;
            }
            set {
                this.int_file_sizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int int_file_uid {
            get {
                return this.int_file_uidField;
            }
            set {
                this.int_file_uidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_file_uidSpecified {
            get {
                return this.int_file_uidFieldSpecified;
            }
            set {
                this.int_file_uidFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int int_linelen {
            get {
                return this.int_linelenField;
            }
            set {
                this.int_linelenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_linelenSpecified {
            get {
                return this.int_linelenFieldSpecified;
            }
            set {
                this.int_linelenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int int_npag {
            get {
                return this.int_npagField;
            }
            set {
                this.int_npagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_npagSpecified {
            get {
                return this.int_npagFieldSpecified;
            }
            set {
                this.int_npagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int int_usage_count {
            get {
                return this.int_usage_countField;
            }
            set {
                this.int_usage_countField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_usage_countSpecified {
            get {
                return this.int_usage_countFieldSpecified;
            }
            set {
                this.int_usage_countFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int int_valid_pgno {
            get {
                return this.int_valid_pgnoField;
            }
            set {
                this.int_valid_pgnoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_valid_pgnoSpecified {
            get {
                return this.int_valid_pgnoFieldSpecified;
            }
            set {
                this.int_valid_pgnoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public L_ATTRIBUTES l_attributes {
            get {
                return this.l_attributesField;
            }
            set {
                this.l_attributesField = value;
            }
        }
        
        /// <remarks/>
        public SET_CONTENT_VIEWS set_content_views {
            get {
                return this.set_content_viewsField;
            }
            set {
                this.set_content_viewsField = value;
            }
        }
        
        /// <remarks/>
        public SET_PAGE set_page {
            get {
                return this.set_pageField;
            }
            set {
                this.set_pageField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime time_created {
            get {
                return this.time_createdField;
            }
            set {
                this.time_createdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool time_createdSpecified {
            get {
                return this.time_createdFieldSpecified;
            }
            set {
                this.time_createdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime time_rec_end {
            get {
                return this.time_rec_endField;
            }
            set {
                this.time_rec_endField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool time_rec_endSpecified {
            get {
                return this.time_rec_endFieldSpecified;
            }
            set {
                this.time_rec_endFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_comment {
            get {
                return this.ts_commentField;
            }
            set {
                this.ts_commentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_document_err {
            get {
                return this.ts_document_errField;
            }
            set {
                this.ts_document_errField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_file_name {
            get {
                return this.ts_file_nameField;
            }
            set {
                this.ts_file_nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_rec_channel {
            get {
                return this.ts_rec_channelField;
            }
            set {
                this.ts_rec_channelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_rec_queue {
            get {
                return this.ts_rec_queueField;
            }
            set {
                this.ts_rec_queueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_rec_serv_id {
            get {
                return this.ts_rec_serv_idField;
            }
            set {
                this.ts_rec_serv_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_ref {
            get {
                return this.ts_refField;
            }
            set {
                this.ts_refField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_tc_msg_id {
            get {
                return this.ts_tc_msg_idField;
            }
            set {
                this.ts_tc_msg_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ts_tos_folder {
            get {
                return this.ts_tos_folderField;
            }
            set {
                this.ts_tos_folderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_binary", typeof(BLK_BINARY))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_huf", typeof(BLK_HUF))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_tci", typeof(BLK_TCI))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_txt", typeof(BLK_TXT))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.blk_txt_seq", typeof(BLK_TXT_SEQ))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.l_env_cont", typeof(L_ENV_CONT))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.set_att_obj", typeof(SET_ATT_OBJ))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.set_blk_img", typeof(SET_BLK_IMG))]
        [System.Xml.Serialization.XmlElementAttribute("un_content.set_blk_txt", typeof(SET_BLK_TXT))]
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

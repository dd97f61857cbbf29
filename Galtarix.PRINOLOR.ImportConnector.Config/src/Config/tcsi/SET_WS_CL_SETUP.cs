using System.Xml.Serialization;

namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obdera.com/XMLSchema/2004/tcsi")]
    public partial class SET_WS_CL_SETUP
    {
        private L_SETUP_WS_CLIENT l_setup_ws_clientField;

        private SET_SIGNATURE set_signatureField;

        private SET_WS_CL_RIGHTS set_ws_cl_rightsField;

        /// <remarks/>
        public L_SETUP_WS_CLIENT l_setup_ws_client
        {
            get
            {
                return this.l_setup_ws_clientField;
            }
            set
            {
                this.l_setup_ws_clientField = value;
            }
        }

        /// <remarks/>
        public SET_SIGNATURE set_signature
        {
            get
            {
                return this.set_signatureField;
            }
            set
            {
                this.set_signatureField = value;
            }
        }

        /// <remarks/>
        public SET_WS_CL_RIGHTS set_ws_cl_rights
        {
            get
            {
                return this.set_ws_cl_rightsField;
            }
            set
            {
                this.set_ws_cl_rightsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obdera.com/XMLSchema/2004/tcsi")]
    public partial class L_SETUP_WS_CLIENT
    {
        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("set_entry_ms", typeof(SET_ENTRY_MS))]
        [System.Xml.Serialization.XmlElementAttribute("set_att_obj", typeof(SET_ATT_OBJ))]
        [System.Xml.Serialization.XmlElementAttribute("set_su_form", typeof(SET_SU_FORM))]
        [System.Xml.Serialization.XmlElementAttribute("ts_path", typeof(string), DataType = "normalizedString")]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obdera.com/XMLSchema/2004/tcsi")]
    public partial class SET_SU_FORM
    {
        private int int_activeField;

        private bool int_activeFieldSpecified;

        private int int_form_typeField;

        private bool int_form_typeFieldSpecified;

        private L_SU_GRID l_su_gridField;

        private L_WINDOW_STATE l_window_stateField;

        private SET_SERV_ENTRY set_serv_entryField;

        /// <remarks/>
        public int int_active
        {
            get
            {
                return this.int_activeField;
            }
            set
            {
                this.int_activeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_activeSpecified
        {
            get
            {
                return this.int_activeFieldSpecified;
            }
            set
            {
                this.int_activeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int int_form_type
        {
            get
            {
                return this.int_form_typeField;
            }
            set
            {
                this.int_form_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool int_form_typeSpecified
        {
            get
            {
                return this.int_form_typeFieldSpecified;
            }
            set
            {
                this.int_form_typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public L_SU_GRID l_su_grid
        {
            get
            {
                return this.l_su_gridField;
            }
            set
            {
                this.l_su_gridField = value;
            }
        }

        /// <remarks/>
        public L_WINDOW_STATE l_window_state
        {
            get
            {
                return this.l_window_stateField;
            }
            set
            {
                this.l_window_stateField = value;
            }
        }

        /// <remarks/>
        public SET_SERV_ENTRY set_serv_entry
        {
            get
            {
                return this.set_serv_entryField;
            }
            set
            {
                this.set_serv_entryField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obdera.com/XMLSchema/2004/tcsi")]
    public partial class L_SU_GRID
    {
        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("l_su_gridsel", typeof(L_SU_GRIDSEL))]
        [System.Xml.Serialization.XmlElementAttribute("l_su_gridvals", typeof(L_SU_GRIDVALS))]
        [System.Xml.Serialization.XmlElementAttribute("ts_info1", typeof(string), DataType = "normalizedString")]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }
}

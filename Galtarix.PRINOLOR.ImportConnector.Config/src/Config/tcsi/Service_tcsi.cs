using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Diagnostics;
namespace Galtarix.PRINOLOR.ImportConnector.Config.tcsi
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.w3.org/2001/XMLSchema")]
	[System.Xml.Serialization.XmlRootAttribute("credentials", Namespace = "http://www.obdera.com/XMLSchema/2004/tn", IsNullable = false)]
	public partial class base64Binary : System.Web.Services.Protocols.SoapHeader
	{

		private string[] textField;

		[System.Xml.Serialization.XmlTextAttribute()]
		public string[] Text
		{
			get
			{
				return this.textField;
			}
			set
			{
				this.textField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.obdera.com/XMLSchema/2004/tcsi")]
	public partial class set_get_license_state
	{
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obdera.com/XMLSchema/2004/tcsi")]
	public partial class SET_SERVICE
	{

		private int int_r_authorizeField;

		private bool int_r_authorizeFieldSpecified;

		private int int_r_directField;

		private bool int_r_directFieldSpecified;

		private string ts_nameField;

		public int int_r_authorize
		{
			get
			{
				return this.int_r_authorizeField;
			}
			set
			{
				this.int_r_authorizeField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_authorizeSpecified
		{
			get
			{
				return this.int_r_authorizeFieldSpecified;
			}
			set
			{
				this.int_r_authorizeFieldSpecified = value;
			}
		}

		public int int_r_direct
		{
			get
			{
				return this.int_r_directField;
			}
			set
			{
				this.int_r_directField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_directSpecified
		{
			get
			{
				return this.int_r_directFieldSpecified;
			}
			set
			{
				this.int_r_directFieldSpecified = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
		public string ts_name
		{
			get
			{
				return this.ts_nameField;
			}
			set
			{
				this.ts_nameField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obdera.com/XMLSchema/2004/tcsi")]
	public partial class L_SERVICES
	{

		private SET_SERVICE[] itemsField;

		[System.Xml.Serialization.XmlElementAttribute("set_service")]
		public SET_SERVICE[] Items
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

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obdera.com/XMLSchema/2004/tcsi")]
	public partial class SET_WS_CL_RIGHTS
	{

		private int int_r_auth_w_signField;

		private bool int_r_auth_w_signFieldSpecified;

		private int int_r_authorizeField;

		private bool int_r_authorizeFieldSpecified;

		private int int_r_autoterminationField;

		private bool int_r_autoterminationFieldSpecified;

		private int int_r_chg_contentField;

		private bool int_r_chg_contentFieldSpecified;

		private int int_r_chg_headerField;

		private bool int_r_chg_headerFieldSpecified;

		private int int_r_chg_origField;

		private bool int_r_chg_origFieldSpecified;

		private int int_r_chgcostField;

		private bool int_r_chgcostFieldSpecified;

		private int int_r_corr_directField;

		private bool int_r_corr_directFieldSpecified;

		private int int_r_correct_recpField;

		private bool int_r_correct_recpFieldSpecified;

		private int int_r_directnoField;

		private bool int_r_directnoFieldSpecified;

		private int int_r_extviewField;

		private bool int_r_extviewFieldSpecified;

		private int int_r_first_pageField;

		private bool int_r_first_pageFieldSpecified;

		private int int_r_fisField;

		private bool int_r_fisFieldSpecified;

		private int int_r_groupaddField;

		private bool int_r_groupaddFieldSpecified;

		private int int_r_inallField;

		private bool int_r_inallFieldSpecified;

		private int int_r_messageField;

		private bool int_r_messageFieldSpecified;

		private int int_r_msg_keyField;

		private bool int_r_msg_keyFieldSpecified;

		private int int_r_msgallField;

		private bool int_r_msgallFieldSpecified;

		private int int_r_open_in_groupField;

		private bool int_r_open_in_groupFieldSpecified;

		private int int_r_open_msg_groupField;

		private bool int_r_open_msg_groupFieldSpecified;

		private int int_r_open_out_groupField;

		private bool int_r_open_out_groupFieldSpecified;

		private int int_r_operatorField;

		private bool int_r_operatorFieldSpecified;

		private int int_r_outallField;

		private bool int_r_outallFieldSpecified;

		private int int_r_overview_inField;

		private bool int_r_overview_inFieldSpecified;

		private int int_r_overview_in_groupField;

		private bool int_r_overview_in_groupFieldSpecified;

		private int int_r_overview_msgField;

		private bool int_r_overview_msgFieldSpecified;

		private int int_r_overview_msg_groupField;

		private bool int_r_overview_msg_groupFieldSpecified;

		private int int_r_overview_outField;

		private bool int_r_overview_outFieldSpecified;

		private int int_r_overview_out_groupField;

		private bool int_r_overview_out_groupFieldSpecified;

		private int int_r_preferencesField;

		private bool int_r_preferencesFieldSpecified;

		private int int_r_printField;

		private bool int_r_printFieldSpecified;

		private int int_r_reglicField;

		private bool int_r_reglicFieldSpecified;

		private int int_r_saveasField;

		private bool int_r_saveasFieldSpecified;

		private int int_r_serverField;

		private bool int_r_serverFieldSpecified;

		private int int_r_service_restrField;

		private bool int_r_service_restrFieldSpecified;

		private int int_r_servicesField;

		private bool int_r_servicesFieldSpecified;

		private int int_r_sysField;

		private bool int_r_sysFieldSpecified;

		private int int_r_sysaddField;

		private bool int_r_sysaddFieldSpecified;

		private int int_r_terminateField;

		private bool int_r_terminateFieldSpecified;

		private int int_r_useraddField;

		private bool int_r_useraddFieldSpecified;

		private int int_r_userprofField;

		private bool int_r_userprofFieldSpecified;

		private L_SERVICES l_servicesField;

		private L_SERVICES l_services_editl_servicesField;

		private string ts_dist_queueField;

		private string ts_prefixField;

		private string ts_recipientField;

		public int int_r_auth_w_sign
		{
			get
			{
				return this.int_r_auth_w_signField;
			}
			set
			{
				this.int_r_auth_w_signField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_auth_w_signSpecified
		{
			get
			{
				return this.int_r_auth_w_signFieldSpecified;
			}
			set
			{
				this.int_r_auth_w_signFieldSpecified = value;
			}
		}

		public int int_r_authorize
		{
			get
			{
				return this.int_r_authorizeField;
			}
			set
			{
				this.int_r_authorizeField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_authorizeSpecified
		{
			get
			{
				return this.int_r_authorizeFieldSpecified;
			}
			set
			{
				this.int_r_authorizeFieldSpecified = value;
			}
		}

		public int int_r_autotermination
		{
			get
			{
				return this.int_r_autoterminationField;
			}
			set
			{
				this.int_r_autoterminationField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_autoterminationSpecified
		{
			get
			{
				return this.int_r_autoterminationFieldSpecified;
			}
			set
			{
				this.int_r_autoterminationFieldSpecified = value;
			}
		}

		public int int_r_chg_content
		{
			get
			{
				return this.int_r_chg_contentField;
			}
			set
			{
				this.int_r_chg_contentField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_chg_contentSpecified
		{
			get
			{
				return this.int_r_chg_contentFieldSpecified;
			}
			set
			{
				this.int_r_chg_contentFieldSpecified = value;
			}
		}

		public int int_r_chg_header
		{
			get
			{
				return this.int_r_chg_headerField;
			}
			set
			{
				this.int_r_chg_headerField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_chg_headerSpecified
		{
			get
			{
				return this.int_r_chg_headerFieldSpecified;
			}
			set
			{
				this.int_r_chg_headerFieldSpecified = value;
			}
		}

		public int int_r_chg_orig
		{
			get
			{
				return this.int_r_chg_origField;
			}
			set
			{
				this.int_r_chg_origField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_chg_origSpecified
		{
			get
			{
				return this.int_r_chg_origFieldSpecified;
			}
			set
			{
				this.int_r_chg_origFieldSpecified = value;
			}
		}

		public int int_r_chgcost
		{
			get
			{
				return this.int_r_chgcostField;
			}
			set
			{
				this.int_r_chgcostField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_chgcostSpecified
		{
			get
			{
				return this.int_r_chgcostFieldSpecified;
			}
			set
			{
				this.int_r_chgcostFieldSpecified = value;
			}
		}

		public int int_r_corr_direct
		{
			get
			{
				return this.int_r_corr_directField;
			}
			set
			{
				this.int_r_corr_directField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_corr_directSpecified
		{
			get
			{
				return this.int_r_corr_directFieldSpecified;
			}
			set
			{
				this.int_r_corr_directFieldSpecified = value;
			}
		}

		public int int_r_correct_recp
		{
			get
			{
				return this.int_r_correct_recpField;
			}
			set
			{
				this.int_r_correct_recpField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_correct_recpSpecified
		{
			get
			{
				return this.int_r_correct_recpFieldSpecified;
			}
			set
			{
				this.int_r_correct_recpFieldSpecified = value;
			}
		}

		public int int_r_directno
		{
			get
			{
				return this.int_r_directnoField;
			}
			set
			{
				this.int_r_directnoField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_directnoSpecified
		{
			get
			{
				return this.int_r_directnoFieldSpecified;
			}
			set
			{
				this.int_r_directnoFieldSpecified = value;
			}
		}

		public int int_r_extview
		{
			get
			{
				return this.int_r_extviewField;
			}
			set
			{
				this.int_r_extviewField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_extviewSpecified
		{
			get
			{
				return this.int_r_extviewFieldSpecified;
			}
			set
			{
				this.int_r_extviewFieldSpecified = value;
			}
		}

		public int int_r_first_page
		{
			get
			{
				return this.int_r_first_pageField;
			}
			set
			{
				this.int_r_first_pageField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_first_pageSpecified
		{
			get
			{
				return this.int_r_first_pageFieldSpecified;
			}
			set
			{
				this.int_r_first_pageFieldSpecified = value;
			}
		}

		public int int_r_fis
		{
			get
			{
				return this.int_r_fisField;
			}
			set
			{
				this.int_r_fisField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_fisSpecified
		{
			get
			{
				return this.int_r_fisFieldSpecified;
			}
			set
			{
				this.int_r_fisFieldSpecified = value;
			}
		}

		public int int_r_groupadd
		{
			get
			{
				return this.int_r_groupaddField;
			}
			set
			{
				this.int_r_groupaddField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_groupaddSpecified
		{
			get
			{
				return this.int_r_groupaddFieldSpecified;
			}
			set
			{
				this.int_r_groupaddFieldSpecified = value;
			}
		}

		public int int_r_inall
		{
			get
			{
				return this.int_r_inallField;
			}
			set
			{
				this.int_r_inallField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_inallSpecified
		{
			get
			{
				return this.int_r_inallFieldSpecified;
			}
			set
			{
				this.int_r_inallFieldSpecified = value;
			}
		}

		public int int_r_message
		{
			get
			{
				return this.int_r_messageField;
			}
			set
			{
				this.int_r_messageField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_messageSpecified
		{
			get
			{
				return this.int_r_messageFieldSpecified;
			}
			set
			{
				this.int_r_messageFieldSpecified = value;
			}
		}

		public int int_r_msg_key
		{
			get
			{
				return this.int_r_msg_keyField;
			}
			set
			{
				this.int_r_msg_keyField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_msg_keySpecified
		{
			get
			{
				return this.int_r_msg_keyFieldSpecified;
			}
			set
			{
				this.int_r_msg_keyFieldSpecified = value;
			}
		}

		public int int_r_msgall
		{
			get
			{
				return this.int_r_msgallField;
			}
			set
			{
				this.int_r_msgallField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_msgallSpecified
		{
			get
			{
				return this.int_r_msgallFieldSpecified;
			}
			set
			{
				this.int_r_msgallFieldSpecified = value;
			}
		}

		public int int_r_open_in_group
		{
			get
			{
				return this.int_r_open_in_groupField;
			}
			set
			{
				this.int_r_open_in_groupField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_open_in_groupSpecified
		{
			get
			{
				return this.int_r_open_in_groupFieldSpecified;
			}
			set
			{
				this.int_r_open_in_groupFieldSpecified = value;
			}
		}

		public int int_r_open_msg_group
		{
			get
			{
				return this.int_r_open_msg_groupField;
			}
			set
			{
				this.int_r_open_msg_groupField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_open_msg_groupSpecified
		{
			get
			{
				return this.int_r_open_msg_groupFieldSpecified;
			}
			set
			{
				this.int_r_open_msg_groupFieldSpecified = value;
			}
		}

		public int int_r_open_out_group
		{
			get
			{
				return this.int_r_open_out_groupField;
			}
			set
			{
				this.int_r_open_out_groupField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_open_out_groupSpecified
		{
			get
			{
				return this.int_r_open_out_groupFieldSpecified;
			}
			set
			{
				this.int_r_open_out_groupFieldSpecified = value;
			}
		}

		public int int_r_operator
		{
			get
			{
				return this.int_r_operatorField;
			}
			set
			{
				this.int_r_operatorField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_operatorSpecified
		{
			get
			{
				return this.int_r_operatorFieldSpecified;
			}
			set
			{
				this.int_r_operatorFieldSpecified = value;
			}
		}

		public int int_r_outall
		{
			get
			{
				return this.int_r_outallField;
			}
			set
			{
				this.int_r_outallField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_outallSpecified
		{
			get
			{
				return this.int_r_outallFieldSpecified;
			}
			set
			{
				this.int_r_outallFieldSpecified = value;
			}
		}

		public int int_r_overview_in
		{
			get
			{
				return this.int_r_overview_inField;
			}
			set
			{
				this.int_r_overview_inField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_overview_inSpecified
		{
			get
			{
				return this.int_r_overview_inFieldSpecified;
			}
			set
			{
				this.int_r_overview_inFieldSpecified = value;
			}
		}

		public int int_r_overview_in_group
		{
			get
			{
				return this.int_r_overview_in_groupField;
			}
			set
			{
				this.int_r_overview_in_groupField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_overview_in_groupSpecified
		{
			get
			{
				return this.int_r_overview_in_groupFieldSpecified;
			}
			set
			{
				this.int_r_overview_in_groupFieldSpecified = value;
			}
		}

		public int int_r_overview_msg
		{
			get
			{
				return this.int_r_overview_msgField;
			}
			set
			{
				this.int_r_overview_msgField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_overview_msgSpecified
		{
			get
			{
				return this.int_r_overview_msgFieldSpecified;
			}
			set
			{
				this.int_r_overview_msgFieldSpecified = value;
			}
		}

		public int int_r_overview_msg_group
		{
			get
			{
				return this.int_r_overview_msg_groupField;
			}
			set
			{
				this.int_r_overview_msg_groupField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_overview_msg_groupSpecified
		{
			get
			{
				return this.int_r_overview_msg_groupFieldSpecified;
			}
			set
			{
				this.int_r_overview_msg_groupFieldSpecified = value;
			}
		}

		public int int_r_overview_out
		{
			get
			{
				return this.int_r_overview_outField;
			}
			set
			{
				this.int_r_overview_outField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_overview_outSpecified
		{
			get
			{
				return this.int_r_overview_outFieldSpecified;
			}
			set
			{
				this.int_r_overview_outFieldSpecified = value;
			}
		}

		public int int_r_overview_out_group
		{
			get
			{
				return this.int_r_overview_out_groupField;
			}
			set
			{
				this.int_r_overview_out_groupField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_overview_out_groupSpecified
		{
			get
			{
				return this.int_r_overview_out_groupFieldSpecified;
			}
			set
			{
				this.int_r_overview_out_groupFieldSpecified = value;
			}
		}

		public int int_r_preferences
		{
			get
			{
				return this.int_r_preferencesField;
			}
			set
			{
				this.int_r_preferencesField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_preferencesSpecified
		{
			get
			{
				return this.int_r_preferencesFieldSpecified;
			}
			set
			{
				this.int_r_preferencesFieldSpecified = value;
			}
		}

		public int int_r_print
		{
			get
			{
				return this.int_r_printField;
			}
			set
			{
				this.int_r_printField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_printSpecified
		{
			get
			{
				return this.int_r_printFieldSpecified;
			}
			set
			{
				this.int_r_printFieldSpecified = value;
			}
		}

		public int int_r_reglic
		{
			get
			{
				return this.int_r_reglicField;
			}
			set
			{
				this.int_r_reglicField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_reglicSpecified
		{
			get
			{
				return this.int_r_reglicFieldSpecified;
			}
			set
			{
				this.int_r_reglicFieldSpecified = value;
			}
		}

		public int int_r_saveas
		{
			get
			{
				return this.int_r_saveasField;
			}
			set
			{
				this.int_r_saveasField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_saveasSpecified
		{
			get
			{
				return this.int_r_saveasFieldSpecified;
			}
			set
			{
				this.int_r_saveasFieldSpecified = value;
			}
		}

		public int int_r_server
		{
			get
			{
				return this.int_r_serverField;
			}
			set
			{
				this.int_r_serverField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_serverSpecified
		{
			get
			{
				return this.int_r_serverFieldSpecified;
			}
			set
			{
				this.int_r_serverFieldSpecified = value;
			}
		}

		public int int_r_service_restr
		{
			get
			{
				return this.int_r_service_restrField;
			}
			set
			{
				this.int_r_service_restrField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_service_restrSpecified
		{
			get
			{
				return this.int_r_service_restrFieldSpecified;
			}
			set
			{
				this.int_r_service_restrFieldSpecified = value;
			}
		}

		public int int_r_services
		{
			get
			{
				return this.int_r_servicesField;
			}
			set
			{
				this.int_r_servicesField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_servicesSpecified
		{
			get
			{
				return this.int_r_servicesFieldSpecified;
			}
			set
			{
				this.int_r_servicesFieldSpecified = value;
			}
		}

		public int int_r_sys
		{
			get
			{
				return this.int_r_sysField;
			}
			set
			{
				this.int_r_sysField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_sysSpecified
		{
			get
			{
				return this.int_r_sysFieldSpecified;
			}
			set
			{
				this.int_r_sysFieldSpecified = value;
			}
		}

		public int int_r_sysadd
		{
			get
			{
				return this.int_r_sysaddField;
			}
			set
			{
				this.int_r_sysaddField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_sysaddSpecified
		{
			get
			{
				return this.int_r_sysaddFieldSpecified;
			}
			set
			{
				this.int_r_sysaddFieldSpecified = value;
			}
		}

		public int int_r_terminate
		{
			get
			{
				return this.int_r_terminateField;
			}
			set
			{
				this.int_r_terminateField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_terminateSpecified
		{
			get
			{
				return this.int_r_terminateFieldSpecified;
			}
			set
			{
				this.int_r_terminateFieldSpecified = value;
			}
		}

		public int int_r_useradd
		{
			get
			{
				return this.int_r_useraddField;
			}
			set
			{
				this.int_r_useraddField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_useraddSpecified
		{
			get
			{
				return this.int_r_useraddFieldSpecified;
			}
			set
			{
				this.int_r_useraddFieldSpecified = value;
			}
		}

		public int int_r_userprof
		{
			get
			{
				return this.int_r_userprofField;
			}
			set
			{
				this.int_r_userprofField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_r_userprofSpecified
		{
			get
			{
				return this.int_r_userprofFieldSpecified;
			}
			set
			{
				this.int_r_userprofFieldSpecified = value;
			}
		}

		public L_SERVICES l_services
		{
			get
			{
				return this.l_servicesField;
			}
			set
			{
				this.l_servicesField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("l_services_edit.l_services")]
		public L_SERVICES l_services_editl_services
		{
			get
			{
				return this.l_services_editl_servicesField;
			}
			set
			{
				this.l_services_editl_servicesField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
		public string ts_dist_queue
		{
			get
			{
				return this.ts_dist_queueField;
			}
			set
			{
				this.ts_dist_queueField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
		public string ts_prefix
		{
			get
			{
				return this.ts_prefixField;
			}
			set
			{
				this.ts_prefixField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
		public string ts_recipient
		{
			get
			{
				return this.ts_recipientField;
			}
			set
			{
				this.ts_recipientField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obdera.com/XMLSchema/2004/tcsi")]
	public partial class SET_XML_SERVER
	{
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obdera.com/XMLSchema/2004/tcsi")]
	public partial class SET_LICENSE_PRO
	{

		private int int_license_typeField;

		private bool int_license_typeFieldSpecified;

		private int int_max_registrationsField;

		private bool int_max_registrationsFieldSpecified;

		private int int_n_of_entriesField;

		private bool int_n_of_entriesFieldSpecified;

		private System.DateTime time_key_validField;

		private bool time_key_validFieldSpecified;

		private string ts_cpu_keyField;

		private string ts_cpu_noField;

		private string ts_nameField;

		public int int_license_type
		{
			get
			{
				return this.int_license_typeField;
			}
			set
			{
				this.int_license_typeField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_license_typeSpecified
		{
			get
			{
				return this.int_license_typeFieldSpecified;
			}
			set
			{
				this.int_license_typeFieldSpecified = value;
			}
		}

		public int int_max_registrations
		{
			get
			{
				return this.int_max_registrationsField;
			}
			set
			{
				this.int_max_registrationsField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_max_registrationsSpecified
		{
			get
			{
				return this.int_max_registrationsFieldSpecified;
			}
			set
			{
				this.int_max_registrationsFieldSpecified = value;
			}
		}

		public int int_n_of_entries
		{
			get
			{
				return this.int_n_of_entriesField;
			}
			set
			{
				this.int_n_of_entriesField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_n_of_entriesSpecified
		{
			get
			{
				return this.int_n_of_entriesFieldSpecified;
			}
			set
			{
				this.int_n_of_entriesFieldSpecified = value;
			}
		}

		public System.DateTime time_key_valid
		{
			get
			{
				return this.time_key_validField;
			}
			set
			{
				this.time_key_validField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool time_key_validSpecified
		{
			get
			{
				return this.time_key_validFieldSpecified;
			}
			set
			{
				this.time_key_validFieldSpecified = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
		public string ts_cpu_key
		{
			get
			{
				return this.ts_cpu_keyField;
			}
			set
			{
				this.ts_cpu_keyField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
		public string ts_cpu_no
		{
			get
			{
				return this.ts_cpu_noField;
			}
			set
			{
				this.ts_cpu_noField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
		public string ts_name
		{
			get
			{
				return this.ts_nameField;
			}
			set
			{
				this.ts_nameField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obdera.com/XMLSchema/2004/tcsi")]
	public partial class SET_LICENSE
	{

		private int int_license_typeField;

		private bool int_license_typeFieldSpecified;

		private int int_max_registrationsField;

		private bool int_max_registrationsFieldSpecified;

		private int int_n_of_entriesField;

		private bool int_n_of_entriesFieldSpecified;

		private System.DateTime time_key_validField;

		private bool time_key_validFieldSpecified;

		private string ts_cpu_keyField;

		private string ts_cpu_noField;

		private string ts_nameField;

		public int int_license_type
		{
			get
			{
				return this.int_license_typeField;
			}
			set
			{
				this.int_license_typeField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_license_typeSpecified
		{
			get
			{
				return this.int_license_typeFieldSpecified;
			}
			set
			{
				this.int_license_typeFieldSpecified = value;
			}
		}

		public int int_max_registrations
		{
			get
			{
				return this.int_max_registrationsField;
			}
			set
			{
				this.int_max_registrationsField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_max_registrationsSpecified
		{
			get
			{
				return this.int_max_registrationsFieldSpecified;
			}
			set
			{
				this.int_max_registrationsFieldSpecified = value;
			}
		}

		public int int_n_of_entries
		{
			get
			{
				return this.int_n_of_entriesField;
			}
			set
			{
				this.int_n_of_entriesField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool int_n_of_entriesSpecified
		{
			get
			{
				return this.int_n_of_entriesFieldSpecified;
			}
			set
			{
				this.int_n_of_entriesFieldSpecified = value;
			}
		}

		public System.DateTime time_key_valid
		{
			get
			{
				return this.time_key_validField;
			}
			set
			{
				this.time_key_validField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool time_key_validSpecified
		{
			get
			{
				return this.time_key_validFieldSpecified;
			}
			set
			{
				this.time_key_validFieldSpecified = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
		public string ts_cpu_key
		{
			get
			{
				return this.ts_cpu_keyField;
			}
			set
			{
				this.ts_cpu_keyField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
		public string ts_cpu_no
		{
			get
			{
				return this.ts_cpu_noField;
			}
			set
			{
				this.ts_cpu_noField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
		public string ts_name
		{
			get
			{
				return this.ts_nameField;
			}
			set
			{
				this.ts_nameField = value;
			}
		}
	}
}

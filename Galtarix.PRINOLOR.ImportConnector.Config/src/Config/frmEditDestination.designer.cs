namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    partial class frmEditDestination
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditDestination));
            this.lblScaleTo = new System.Windows.Forms.Label();
            this.btnSaveDest = new System.Windows.Forms.Button();
            this.btnCancelDest = new System.Windows.Forms.Button();
            this.tabImportSettings = new System.Windows.Forms.TabPage();
            this.grpMessageContentOptions = new System.Windows.Forms.GroupBox();
            this.cboBodyWithMessageHeader = new System.Windows.Forms.ComboBox();
            this.chkIncludeOriginalContentMSG = new System.Windows.Forms.CheckBox();
            this.lblIncludeOriginalContentMSG = new System.Windows.Forms.Label();
            this.lblIncludeMessageHeader = new System.Windows.Forms.Label();
            this.lblOriginalsOption = new System.Windows.Forms.Label();
            this.cboOriginalsOption = new System.Windows.Forms.ComboBox();
            this.cboImportContent = new System.Windows.Forms.ComboBox();
            this.lblImportContent = new System.Windows.Forms.Label();
            this.lblIncludeOriginalContentEml = new System.Windows.Forms.Label();
            this.chkIncludeOriginalContentEml = new System.Windows.Forms.CheckBox();
            this.lblIncludeOriginalContent = new System.Windows.Forms.Label();
            this.chkIncludeOriginalContent = new System.Windows.Forms.CheckBox();
            this.grpDestinationInfo = new System.Windows.Forms.GroupBox();
            this.pbXmlTypeInfo = new System.Windows.Forms.Button();
            this.cboxXmlType = new System.Windows.Forms.ComboBox();
            this.lblXmlType = new System.Windows.Forms.Label();
            this.txtDestinationDescription = new System.Windows.Forms.TextBox();
            this.txtDestinationName = new System.Windows.Forms.TextBox();
            this.lblDestinationDescription = new System.Windows.Forms.Label();
            this.lblDestinationName = new System.Windows.Forms.Label();
            this.grpBatchSettings = new System.Windows.Forms.GroupBox();
            this.numBatchSize = new System.Windows.Forms.NumericUpDown();
            this.lblBatchSize = new System.Windows.Forms.Label();
            this.lblBatchTimeout = new System.Windows.Forms.Label();
            this.lblBatchPriority = new System.Windows.Forms.Label();
            this.lblBatchTimeoutUnit = new System.Windows.Forms.Label();
            this.numPriority = new System.Windows.Forms.NumericUpDown();
            this.numBatchTimeout = new System.Windows.Forms.NumericUpDown();
            this.grpMessageImportMode = new System.Windows.Forms.GroupBox();
            this.chkVrsPdfFiles = new System.Windows.Forms.CheckBox();
            this.lblVrsPdfFiles = new System.Windows.Forms.Label();
            this.lblOriginalQuality = new System.Windows.Forms.Label();
            this.numImageQuality = new System.Windows.Forms.NumericUpDown();
            this.lblImageQuality = new System.Windows.Forms.Label();
            this.cboScaleTo = new System.Windows.Forms.ComboBox();
            this.btnVrsSettings = new System.Windows.Forms.Button();
            this.cboVrs = new System.Windows.Forms.ComboBox();
            this.lblVrs = new System.Windows.Forms.Label();
            this.btnXsltRenderPreview = new System.Windows.Forms.Button();
            this.btnXsltRenderEdit = new System.Windows.Forms.Button();
            this.chkRender = new System.Windows.Forms.CheckBox();
            this.lblRender = new System.Windows.Forms.Label();
            this.cboConversionMode = new System.Windows.Forms.ComboBox();
            this.lblConversionMode = new System.Windows.Forms.Label();
            this.cboImgFormat = new System.Windows.Forms.ComboBox();
            this.lblImageFormat = new System.Windows.Forms.Label();
            this.chkConvertTiff = new System.Windows.Forms.CheckBox();
            this.chkConvertPDF = new System.Windows.Forms.CheckBox();
            this.lblConvertTo = new System.Windows.Forms.Label();
            this.contextMenuStripXslt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemXsltRenderVisual = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemXsltRenderRegistered = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabImportMappings = new System.Windows.Forms.TabPage();
            this.grpMappings = new System.Windows.Forms.GroupBox();
            this.grpXmlMapping = new System.Windows.Forms.GroupBox();
            this.rbXmlMappingXmlAutoImport = new System.Windows.Forms.RadioButton();
            this.rbXmlMappingNone = new System.Windows.Forms.RadioButton();
            this.btnCreateFilesForDesigner = new System.Windows.Forms.Button();
            this.rbXmlMappingGeneric = new System.Windows.Forms.RadioButton();
            this.rbXmlMappingSimple = new System.Windows.Forms.RadioButton();
            this.chkDocPerAttachment = new System.Windows.Forms.CheckBox();
            this.lblDocPerAttachment = new System.Windows.Forms.Label();
            this.cboDocClass = new System.Windows.Forms.ComboBox();
            this.lblDocClass = new System.Windows.Forms.Label();
            this.lblFormType = new System.Windows.Forms.Label();
            this.cboFormType = new System.Windows.Forms.ComboBox();
            this.cboFolderClass = new System.Windows.Forms.ComboBox();
            this.lblFolderClass = new System.Windows.Forms.Label();
            this.cboBatchClass = new System.Windows.Forms.ComboBox();
            this.lblBatchClass = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabBatchFields = new System.Windows.Forms.TabPage();
            this.lvBatchFieldMappings = new Galtarix.PRINOLOR.ImportConnector.Config.FieldMappingListView();
            this.tabFolderFields = new System.Windows.Forms.TabPage();
            this.lvFolderFieldMappings = new Galtarix.PRINOLOR.ImportConnector.Config.FieldMappingListView();
            this.tabDocumentFields = new System.Windows.Forms.TabPage();
            this.lvDocFieldMappings = new Galtarix.PRINOLOR.ImportConnector.Config.FieldMappingListView();
            this.tabAdvancedConvAndImport = new System.Windows.Forms.TabPage();
            this.grpImportOpt = new System.Windows.Forms.GroupBox();
            this.txtBx_SkipImporting_FileSize = new System.Windows.Forms.TextBox();
            this.txtBx_SkipImporting_FileType = new System.Windows.Forms.TextBox();
            this.lblSkipImporting_Size = new System.Windows.Forms.Label();
            this.lblSkipImporting_FileType = new System.Windows.Forms.Label();
            this.grpDocConvOpt = new System.Windows.Forms.GroupBox();
            this.txtBx_SkipConverting_FileSize = new System.Windows.Forms.TextBox();
            this.txtBx_SkipConverting_FileType = new System.Windows.Forms.TextBox();
            this.lblSkipConverting_Size = new System.Windows.Forms.Label();
            this.lblSkipConverting_FileType = new System.Windows.Forms.Label();
            this.grpJPGQuality_PDFtoTiffConv = new System.Windows.Forms.GroupBox();
            this.grpBx_SmoothFlags = new System.Windows.Forms.GroupBox();
            this.lbl_PDPageDrawSmoothLineImage = new System.Windows.Forms.Label();
            this.chk_SF_PDPageDrawSmoothLineText = new System.Windows.Forms.CheckBox();
            this.chk_SF_PDPageDrawSmoothLineArt = new System.Windows.Forms.CheckBox();
            this.chk_SF_PDPageDrawSmoothImage = new System.Windows.Forms.CheckBox();
            this.lbl_PDPageDrawSmoothLineArt = new System.Windows.Forms.Label();
            this.lbl_PDPageDrawSmoothLineText = new System.Windows.Forms.Label();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.grpBx_RenderFlags = new System.Windows.Forms.GroupBox();
            this.chk_RF_PDPageNoDither = new System.Windows.Forms.CheckBox();
            this.lbl_PDPageNoDither = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.grpPDFSettings = new System.Windows.Forms.GroupBox();
            this.cboConcatenatePDF = new System.Windows.Forms.ComboBox();
            this.lblConcatenatePDF = new System.Windows.Forms.Label();
            this.chkConvertXFAFormUsingALC = new System.Windows.Forms.CheckBox();
            this.lblConvertXFAFormUsingALC = new System.Windows.Forms.Label();
            this.chkPortfolioPDFExtraction = new System.Windows.Forms.CheckBox();
            this.chkNormalizePDF = new System.Windows.Forms.CheckBox();
            this.lblEnablePortfolioPDF = new System.Windows.Forms.Label();
            this.lblNormalizePDF = new System.Windows.Forms.Label();
            this.tabEmailNotif = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.navBarControl1 = new Galtarix.PRINOLOR.ImportConnector.Config.NavbarControlEx();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemFolderSuccess = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemFolderParial = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemFolderError = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemEmailSuccess = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemEmailPartial = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemEmailError = new DevExpress.XtraNavBar.NavBarItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.grpSaveToFolder = new System.Windows.Forms.GroupBox();
            this.chkDisableForcingUniqueName = new System.Windows.Forms.CheckBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblFolderHint = new System.Windows.Forms.TextBox();
            this.cboConnections = new System.Windows.Forms.ComboBox();
            this.btnTestArchiveFolder = new System.Windows.Forms.Button();
            this.txtSubFolderFilePrefix = new System.Windows.Forms.TextBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.lblFolderFieldsDescription = new System.Windows.Forms.Label();
            this.chkSaveXml = new System.Windows.Forms.CheckBox();
            this.lblFolderLocation = new System.Windows.Forms.Label();
            this.chkSaveFile = new System.Windows.Forms.CheckBox();
            this.txtFolderLocation = new System.Windows.Forms.TextBox();
            this.chkSaveEml = new System.Windows.Forms.CheckBox();
            this.lblSubFolderFilePrefix = new System.Windows.Forms.Label();
            this.lbFolderFieldVars = new System.Windows.Forms.ListBox();
            this.lblFolderFields = new System.Windows.Forms.Label();
            this.chkSaveToFolder = new System.Windows.Forms.CheckBox();
            this.grpEmail = new System.Windows.Forms.GroupBox();
            this.chkAttachOriginalEMLMessage = new System.Windows.Forms.CheckBox();
            this.txtRecipientAddress = new System.Windows.Forms.TextBox();
            this.checkRecipientEnabled = new System.Windows.Forms.CheckBox();
            this.lblOriginator = new System.Windows.Forms.Label();
            this.txtOriginator = new System.Windows.Forms.TextBox();
            this.lblEmailFields = new System.Windows.Forms.Label();
            this.lblEmailFieldsDescription = new System.Windows.Forms.Label();
            this.lbMessageFields = new System.Windows.Forms.ListBox();
            this.lblMsgText = new System.Windows.Forms.Label();
            this.txtMsgText = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.chkSendEmail = new System.Windows.Forms.CheckBox();
            this.tabAdditionalSettings = new System.Windows.Forms.TabPage();
            this.grpEDISettings = new System.Windows.Forms.GroupBox();
            this.lblEnableEdiToXml = new System.Windows.Forms.Label();
            this.chkEdiToXMl = new System.Windows.Forms.CheckBox();
            this.grpErrorHandling = new System.Windows.Forms.GroupBox();
            this.cmbHandleReceptionError = new System.Windows.Forms.ComboBox();
            this.lblHandleMessagesWithReceptionError1 = new System.Windows.Forms.Label();
            this.cmbHandleMisMatchFields = new System.Windows.Forms.ComboBox();
            this.lblHandleMessageOnMissingField = new System.Windows.Forms.Label();
            this.lblEmpyBatchOnError = new System.Windows.Forms.Label();
            this.chkEmptyBatchOnError = new System.Windows.Forms.CheckBox();
            this.grpDocConvError = new System.Windows.Forms.GroupBox();
            this.lblRejectOnDocConvError = new System.Windows.Forms.Label();
            this.chkRejectOnDocConvError = new System.Windows.Forms.CheckBox();
            this.lblSend2QC = new System.Windows.Forms.Label();
            this.chkSend2QC = new System.Windows.Forms.CheckBox();
            this.chkImportExceptionPage = new System.Windows.Forms.CheckBox();
            this.lblImportExceptionPage = new System.Windows.Forms.Label();
            this.grpAdvancedMessageSettings = new System.Windows.Forms.GroupBox();
            this.chkKeepMessageUnconfirmed = new System.Windows.Forms.CheckBox();
            this.lblKeepMessageUnconfirmed = new System.Windows.Forms.Label();
            this.grpScripts = new System.Windows.Forms.GroupBox();
            this.btnReRouteScript = new System.Windows.Forms.Button();
            this.txtReRouteScriptPath = new System.Windows.Forms.TextBox();
            this.lblReRouteScriptPath = new System.Windows.Forms.Label();
            this.btnBrowseDocumentScript = new System.Windows.Forms.Button();
            this.btnBrowseBatchNamingScript = new System.Windows.Forms.Button();
            this.lblDocumentScriptPath = new System.Windows.Forms.Label();
            this.txtDocumentScriptPath = new System.Windows.Forms.TextBox();
            this.lblBatchNamingScriptPath = new System.Windows.Forms.Label();
            this.txtBatchNamingScriptPath = new System.Windows.Forms.TextBox();
            this.contextMenuStripXsltMap = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemXsltMapVisual = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemXsltMapRegistered = new System.Windows.Forms.ToolStripMenuItem();
            this.btnHelp = new System.Windows.Forms.Button();
            this.toolTipDestination = new System.Windows.Forms.ToolTip(this.components);
            this.tabImportSettings.SuspendLayout();
            this.grpMessageContentOptions.SuspendLayout();
            this.grpDestinationInfo.SuspendLayout();
            this.grpBatchSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBatchSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBatchTimeout)).BeginInit();
            this.grpMessageImportMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numImageQuality)).BeginInit();
            this.contextMenuStripXslt.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabImportMappings.SuspendLayout();
            this.grpMappings.SuspendLayout();
            this.grpXmlMapping.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabBatchFields.SuspendLayout();
            this.tabFolderFields.SuspendLayout();
            this.tabDocumentFields.SuspendLayout();
            this.tabAdvancedConvAndImport.SuspendLayout();
            this.grpImportOpt.SuspendLayout();
            this.grpDocConvOpt.SuspendLayout();
            this.grpJPGQuality_PDFtoTiffConv.SuspendLayout();
            this.grpBx_SmoothFlags.SuspendLayout();
            this.grpBx_RenderFlags.SuspendLayout();
            this.grpPDFSettings.SuspendLayout();
            this.tabEmailNotif.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.grpSaveToFolder.SuspendLayout();
            this.grpEmail.SuspendLayout();
            this.tabAdditionalSettings.SuspendLayout();
            this.grpEDISettings.SuspendLayout();
            this.grpErrorHandling.SuspendLayout();
            this.grpDocConvError.SuspendLayout();
            this.grpAdvancedMessageSettings.SuspendLayout();
            this.grpScripts.SuspendLayout();
            this.contextMenuStripXsltMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblScaleTo
            // 
            resources.ApplyResources(this.lblScaleTo, "lblScaleTo");
            this.lblScaleTo.Name = "lblScaleTo";
            // 
            // btnSaveDest
            // 
            this.btnSaveDest.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnSaveDest, "btnSaveDest");
            this.btnSaveDest.Name = "btnSaveDest";
            this.btnSaveDest.UseVisualStyleBackColor = true;
            this.btnSaveDest.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancelDest
            // 
            this.btnCancelDest.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancelDest, "btnCancelDest");
            this.btnCancelDest.Name = "btnCancelDest";
            this.btnCancelDest.UseVisualStyleBackColor = true;
            this.btnCancelDest.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabImportSettings
            // 
            this.tabImportSettings.Controls.Add(this.grpMessageContentOptions);
            this.tabImportSettings.Controls.Add(this.grpDestinationInfo);
            this.tabImportSettings.Controls.Add(this.grpBatchSettings);
            this.tabImportSettings.Controls.Add(this.grpMessageImportMode);
            resources.ApplyResources(this.tabImportSettings, "tabImportSettings");
            this.tabImportSettings.Name = "tabImportSettings";
            this.tabImportSettings.UseVisualStyleBackColor = true;
            // 
            // grpMessageContentOptions
            // 
            this.grpMessageContentOptions.Controls.Add(this.cboBodyWithMessageHeader);
            this.grpMessageContentOptions.Controls.Add(this.chkIncludeOriginalContentMSG);
            this.grpMessageContentOptions.Controls.Add(this.lblIncludeOriginalContentMSG);
            this.grpMessageContentOptions.Controls.Add(this.lblIncludeMessageHeader);
            this.grpMessageContentOptions.Controls.Add(this.lblOriginalsOption);
            this.grpMessageContentOptions.Controls.Add(this.cboOriginalsOption);
            this.grpMessageContentOptions.Controls.Add(this.cboImportContent);
            this.grpMessageContentOptions.Controls.Add(this.lblImportContent);
            this.grpMessageContentOptions.Controls.Add(this.lblIncludeOriginalContentEml);
            this.grpMessageContentOptions.Controls.Add(this.chkIncludeOriginalContentEml);
            this.grpMessageContentOptions.Controls.Add(this.lblIncludeOriginalContent);
            this.grpMessageContentOptions.Controls.Add(this.chkIncludeOriginalContent);
            this.grpMessageContentOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grpMessageContentOptions, "grpMessageContentOptions");
            this.grpMessageContentOptions.Name = "grpMessageContentOptions";
            this.grpMessageContentOptions.TabStop = false;
            // 
            // cboBodyWithMessageHeader
            // 
            this.cboBodyWithMessageHeader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBodyWithMessageHeader.FormattingEnabled = true;
            resources.ApplyResources(this.cboBodyWithMessageHeader, "cboBodyWithMessageHeader");
            this.cboBodyWithMessageHeader.Name = "cboBodyWithMessageHeader";
            // 
            // chkIncludeOriginalContentMSG
            // 
            resources.ApplyResources(this.chkIncludeOriginalContentMSG, "chkIncludeOriginalContentMSG");
            this.chkIncludeOriginalContentMSG.Name = "chkIncludeOriginalContentMSG";
            this.chkIncludeOriginalContentMSG.UseVisualStyleBackColor = true;
            this.chkIncludeOriginalContentMSG.CheckedChanged += new System.EventHandler(this.chkIncludeOriginalContentMSG_CheckedChanged);
            // 
            // lblIncludeOriginalContentMSG
            // 
            resources.ApplyResources(this.lblIncludeOriginalContentMSG, "lblIncludeOriginalContentMSG");
            this.lblIncludeOriginalContentMSG.Name = "lblIncludeOriginalContentMSG";
            // 
            // lblIncludeMessageHeader
            // 
            resources.ApplyResources(this.lblIncludeMessageHeader, "lblIncludeMessageHeader");
            this.lblIncludeMessageHeader.Name = "lblIncludeMessageHeader";
            // 
            // lblOriginalsOption
            // 
            resources.ApplyResources(this.lblOriginalsOption, "lblOriginalsOption");
            this.lblOriginalsOption.Name = "lblOriginalsOption";
            // 
            // cboOriginalsOption
            // 
            this.cboOriginalsOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOriginalsOption.FormattingEnabled = true;
            resources.ApplyResources(this.cboOriginalsOption, "cboOriginalsOption");
            this.cboOriginalsOption.Name = "cboOriginalsOption";
            this.cboOriginalsOption.SelectedIndexChanged += new System.EventHandler(this.cboOriginalsOption_SelectedIndexChanged);
            // 
            // cboImportContent
            // 
            this.cboImportContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImportContent.FormattingEnabled = true;
            resources.ApplyResources(this.cboImportContent, "cboImportContent");
            this.cboImportContent.Name = "cboImportContent";
            this.cboImportContent.SelectedIndexChanged += new System.EventHandler(this.cboImportContent_SelectedIndexChanged);
            // 
            // lblImportContent
            // 
            resources.ApplyResources(this.lblImportContent, "lblImportContent");
            this.lblImportContent.Name = "lblImportContent";
            // 
            // lblIncludeOriginalContentEml
            // 
            resources.ApplyResources(this.lblIncludeOriginalContentEml, "lblIncludeOriginalContentEml");
            this.lblIncludeOriginalContentEml.Name = "lblIncludeOriginalContentEml";
            // 
            // chkIncludeOriginalContentEml
            // 
            resources.ApplyResources(this.chkIncludeOriginalContentEml, "chkIncludeOriginalContentEml");
            this.chkIncludeOriginalContentEml.Name = "chkIncludeOriginalContentEml";
            this.chkIncludeOriginalContentEml.UseVisualStyleBackColor = true;
            this.chkIncludeOriginalContentEml.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // lblIncludeOriginalContent
            // 
            resources.ApplyResources(this.lblIncludeOriginalContent, "lblIncludeOriginalContent");
            this.lblIncludeOriginalContent.Name = "lblIncludeOriginalContent";
            // 
            // chkIncludeOriginalContent
            // 
            resources.ApplyResources(this.chkIncludeOriginalContent, "chkIncludeOriginalContent");
            this.chkIncludeOriginalContent.Name = "chkIncludeOriginalContent";
            this.chkIncludeOriginalContent.UseVisualStyleBackColor = true;
            this.chkIncludeOriginalContent.CheckedChanged += new System.EventHandler(this.chkIncludeOriginalContent_CheckedChanged);
            // 
            // grpDestinationInfo
            // 
            this.grpDestinationInfo.Controls.Add(this.pbXmlTypeInfo);
            this.grpDestinationInfo.Controls.Add(this.cboxXmlType);
            this.grpDestinationInfo.Controls.Add(this.lblXmlType);
            this.grpDestinationInfo.Controls.Add(this.txtDestinationDescription);
            this.grpDestinationInfo.Controls.Add(this.txtDestinationName);
            this.grpDestinationInfo.Controls.Add(this.lblDestinationDescription);
            this.grpDestinationInfo.Controls.Add(this.lblDestinationName);
            this.grpDestinationInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grpDestinationInfo, "grpDestinationInfo");
            this.grpDestinationInfo.Name = "grpDestinationInfo";
            this.grpDestinationInfo.TabStop = false;
            // 
            // pbXmlTypeInfo
            // 
            resources.ApplyResources(this.pbXmlTypeInfo, "pbXmlTypeInfo");
            this.pbXmlTypeInfo.Name = "pbXmlTypeInfo";
            this.pbXmlTypeInfo.UseVisualStyleBackColor = true;
            this.pbXmlTypeInfo.Click += new System.EventHandler(this.pbXmlTypeInfo_Click);
            // 
            // cboxXmlType
            // 
            this.cboxXmlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxXmlType.FormattingEnabled = true;
            resources.ApplyResources(this.cboxXmlType, "cboxXmlType");
            this.cboxXmlType.Name = "cboxXmlType";
            this.cboxXmlType.SelectedIndexChanged += new System.EventHandler(this.cboxXmlType_SelectedIndexChanged);
            // 
            // lblXmlType
            // 
            resources.ApplyResources(this.lblXmlType, "lblXmlType");
            this.lblXmlType.Name = "lblXmlType";
            // 
            // txtDestinationDescription
            // 
            resources.ApplyResources(this.txtDestinationDescription, "txtDestinationDescription");
            this.txtDestinationDescription.Name = "txtDestinationDescription";
            // 
            // txtDestinationName
            // 
            resources.ApplyResources(this.txtDestinationName, "txtDestinationName");
            this.txtDestinationName.Name = "txtDestinationName";
            // 
            // lblDestinationDescription
            // 
            resources.ApplyResources(this.lblDestinationDescription, "lblDestinationDescription");
            this.lblDestinationDescription.Name = "lblDestinationDescription";
            // 
            // lblDestinationName
            // 
            resources.ApplyResources(this.lblDestinationName, "lblDestinationName");
            this.lblDestinationName.Name = "lblDestinationName";
            // 
            // grpBatchSettings
            // 
            this.grpBatchSettings.Controls.Add(this.numBatchSize);
            this.grpBatchSettings.Controls.Add(this.lblBatchSize);
            this.grpBatchSettings.Controls.Add(this.lblBatchTimeout);
            this.grpBatchSettings.Controls.Add(this.lblBatchPriority);
            this.grpBatchSettings.Controls.Add(this.lblBatchTimeoutUnit);
            this.grpBatchSettings.Controls.Add(this.numPriority);
            this.grpBatchSettings.Controls.Add(this.numBatchTimeout);
            this.grpBatchSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grpBatchSettings, "grpBatchSettings");
            this.grpBatchSettings.Name = "grpBatchSettings";
            this.grpBatchSettings.TabStop = false;
            // 
            // numBatchSize
            // 
            this.numBatchSize.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            resources.ApplyResources(this.numBatchSize, "numBatchSize");
            this.numBatchSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBatchSize.Name = "numBatchSize";
            this.numBatchSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBatchSize.ValueChanged += new System.EventHandler(this.numBatchSize_ValueChanged);
            // 
            // lblBatchSize
            // 
            resources.ApplyResources(this.lblBatchSize, "lblBatchSize");
            this.lblBatchSize.Name = "lblBatchSize";
            // 
            // lblBatchTimeout
            // 
            resources.ApplyResources(this.lblBatchTimeout, "lblBatchTimeout");
            this.lblBatchTimeout.Name = "lblBatchTimeout";
            // 
            // lblBatchPriority
            // 
            resources.ApplyResources(this.lblBatchPriority, "lblBatchPriority");
            this.lblBatchPriority.Name = "lblBatchPriority";
            // 
            // lblBatchTimeoutUnit
            // 
            resources.ApplyResources(this.lblBatchTimeoutUnit, "lblBatchTimeoutUnit");
            this.lblBatchTimeoutUnit.Name = "lblBatchTimeoutUnit";
            // 
            // numPriority
            // 
            this.numPriority.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            resources.ApplyResources(this.numPriority, "numPriority");
            this.numPriority.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numPriority.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPriority.Name = "numPriority";
            this.numPriority.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numBatchTimeout
            // 
            this.numBatchTimeout.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.numBatchTimeout.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.numBatchTimeout, "numBatchTimeout");
            this.numBatchTimeout.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numBatchTimeout.Name = "numBatchTimeout";
            this.numBatchTimeout.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // grpMessageImportMode
            // 
            this.grpMessageImportMode.Controls.Add(this.chkVrsPdfFiles);
            this.grpMessageImportMode.Controls.Add(this.lblVrsPdfFiles);
            this.grpMessageImportMode.Controls.Add(this.lblOriginalQuality);
            this.grpMessageImportMode.Controls.Add(this.numImageQuality);
            this.grpMessageImportMode.Controls.Add(this.lblImageQuality);
            this.grpMessageImportMode.Controls.Add(this.lblScaleTo);
            this.grpMessageImportMode.Controls.Add(this.cboScaleTo);
            this.grpMessageImportMode.Controls.Add(this.btnVrsSettings);
            this.grpMessageImportMode.Controls.Add(this.cboVrs);
            this.grpMessageImportMode.Controls.Add(this.lblVrs);
            this.grpMessageImportMode.Controls.Add(this.btnXsltRenderPreview);
            this.grpMessageImportMode.Controls.Add(this.btnXsltRenderEdit);
            this.grpMessageImportMode.Controls.Add(this.chkRender);
            this.grpMessageImportMode.Controls.Add(this.lblRender);
            this.grpMessageImportMode.Controls.Add(this.cboConversionMode);
            this.grpMessageImportMode.Controls.Add(this.lblConversionMode);
            this.grpMessageImportMode.Controls.Add(this.cboImgFormat);
            this.grpMessageImportMode.Controls.Add(this.lblImageFormat);
            this.grpMessageImportMode.Controls.Add(this.chkConvertTiff);
            this.grpMessageImportMode.Controls.Add(this.chkConvertPDF);
            this.grpMessageImportMode.Controls.Add(this.lblConvertTo);
            this.grpMessageImportMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grpMessageImportMode, "grpMessageImportMode");
            this.grpMessageImportMode.Name = "grpMessageImportMode";
            this.grpMessageImportMode.TabStop = false;
            // 
            // chkVrsPdfFiles
            // 
            resources.ApplyResources(this.chkVrsPdfFiles, "chkVrsPdfFiles");
            this.chkVrsPdfFiles.Name = "chkVrsPdfFiles";
            this.chkVrsPdfFiles.UseVisualStyleBackColor = true;
            // 
            // lblVrsPdfFiles
            // 
            resources.ApplyResources(this.lblVrsPdfFiles, "lblVrsPdfFiles");
            this.lblVrsPdfFiles.Name = "lblVrsPdfFiles";
            // 
            // lblOriginalQuality
            // 
            resources.ApplyResources(this.lblOriginalQuality, "lblOriginalQuality");
            this.lblOriginalQuality.Name = "lblOriginalQuality";
            // 
            // numImageQuality
            // 
            resources.ApplyResources(this.numImageQuality, "numImageQuality");
            this.numImageQuality.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numImageQuality.Name = "numImageQuality";
            this.numImageQuality.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
            this.numImageQuality.ValueChanged += new System.EventHandler(this.numImageQuality_ValueChanged);
            // 
            // lblImageQuality
            // 
            resources.ApplyResources(this.lblImageQuality, "lblImageQuality");
            this.lblImageQuality.Name = "lblImageQuality";
            // 
            // cboScaleTo
            // 
            this.cboScaleTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScaleTo.FormattingEnabled = true;
            resources.ApplyResources(this.cboScaleTo, "cboScaleTo");
            this.cboScaleTo.Name = "cboScaleTo";
            // 
            // btnVrsSettings
            // 
            resources.ApplyResources(this.btnVrsSettings, "btnVrsSettings");
            this.btnVrsSettings.Name = "btnVrsSettings";
            this.btnVrsSettings.UseVisualStyleBackColor = true;
            this.btnVrsSettings.Click += new System.EventHandler(this.btnVrsSettings_Click);
            // 
            // cboVrs
            // 
            this.cboVrs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVrs.FormattingEnabled = true;
            resources.ApplyResources(this.cboVrs, "cboVrs");
            this.cboVrs.Name = "cboVrs";
            this.cboVrs.SelectedIndexChanged += new System.EventHandler(this.cboVrs_SelectedIndexChanged);
            // 
            // lblVrs
            // 
            resources.ApplyResources(this.lblVrs, "lblVrs");
            this.lblVrs.Name = "lblVrs";
            // 
            // btnXsltRenderPreview
            // 
            resources.ApplyResources(this.btnXsltRenderPreview, "btnXsltRenderPreview");
            this.btnXsltRenderPreview.Name = "btnXsltRenderPreview";
            this.btnXsltRenderPreview.UseVisualStyleBackColor = true;
            this.btnXsltRenderPreview.Click += new System.EventHandler(this.btnXsltRenderPreview_Click);
            // 
            // btnXsltRenderEdit
            // 
            resources.ApplyResources(this.btnXsltRenderEdit, "btnXsltRenderEdit");
            this.btnXsltRenderEdit.Name = "btnXsltRenderEdit";
            this.btnXsltRenderEdit.UseVisualStyleBackColor = true;
            this.btnXsltRenderEdit.Click += new System.EventHandler(this.btnShowFilesForDesigner_Click);
            // 
            // chkRender
            // 
            resources.ApplyResources(this.chkRender, "chkRender");
            this.chkRender.Name = "chkRender";
            this.chkRender.UseVisualStyleBackColor = true;
            this.chkRender.CheckedChanged += new System.EventHandler(this.chkRender_CheckedChanged);
            // 
            // lblRender
            // 
            resources.ApplyResources(this.lblRender, "lblRender");
            this.lblRender.Name = "lblRender";
            // 
            // cboConversionMode
            // 
            this.cboConversionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConversionMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboConversionMode, "cboConversionMode");
            this.cboConversionMode.Name = "cboConversionMode";
            // 
            // lblConversionMode
            // 
            resources.ApplyResources(this.lblConversionMode, "lblConversionMode");
            this.lblConversionMode.Name = "lblConversionMode";
            // 
            // cboImgFormat
            // 
            this.cboImgFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImgFormat.FormattingEnabled = true;
            resources.ApplyResources(this.cboImgFormat, "cboImgFormat");
            this.cboImgFormat.Name = "cboImgFormat";
            this.cboImgFormat.SelectedIndexChanged += new System.EventHandler(this.cboImgFormat_SelectedIndexChanged);
            // 
            // lblImageFormat
            // 
            resources.ApplyResources(this.lblImageFormat, "lblImageFormat");
            this.lblImageFormat.Name = "lblImageFormat";
            // 
            // chkConvertTiff
            // 
            resources.ApplyResources(this.chkConvertTiff, "chkConvertTiff");
            this.chkConvertTiff.Name = "chkConvertTiff";
            this.chkConvertTiff.UseVisualStyleBackColor = true;
            this.chkConvertTiff.CheckedChanged += new System.EventHandler(this.chkConvertTiff_CheckedChanged);
            // 
            // chkConvertPDF
            // 
            resources.ApplyResources(this.chkConvertPDF, "chkConvertPDF");
            this.chkConvertPDF.Name = "chkConvertPDF";
            this.chkConvertPDF.UseVisualStyleBackColor = true;
            this.chkConvertPDF.CheckedChanged += new System.EventHandler(this.chkConvertPDF_CheckedChanged);
            // 
            // lblConvertTo
            // 
            resources.ApplyResources(this.lblConvertTo, "lblConvertTo");
            this.lblConvertTo.Name = "lblConvertTo";
            // 
            // contextMenuStripXslt
            // 
            this.contextMenuStripXslt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemXsltRenderVisual,
            this.toolStripMenuItemXsltRenderRegistered});
            this.contextMenuStripXslt.Name = "contextMenuStripXslt";
            resources.ApplyResources(this.contextMenuStripXslt, "contextMenuStripXslt");
            // 
            // toolStripMenuItemXsltRenderVisual
            // 
            this.toolStripMenuItemXsltRenderVisual.Name = "toolStripMenuItemXsltRenderVisual";
            resources.ApplyResources(this.toolStripMenuItemXsltRenderVisual, "toolStripMenuItemXsltRenderVisual");
            // 
            // toolStripMenuItemXsltRenderRegistered
            // 
            this.toolStripMenuItemXsltRenderRegistered.Name = "toolStripMenuItemXsltRenderRegistered";
            resources.ApplyResources(this.toolStripMenuItemXsltRenderRegistered, "toolStripMenuItemXsltRenderRegistered");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabImportSettings);
            this.tabControl1.Controls.Add(this.tabImportMappings);
            this.tabControl1.Controls.Add(this.tabAdvancedConvAndImport);
            this.tabControl1.Controls.Add(this.tabEmailNotif);
            this.tabControl1.Controls.Add(this.tabAdditionalSettings);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabImportMappings
            // 
            this.tabImportMappings.Controls.Add(this.grpMappings);
            resources.ApplyResources(this.tabImportMappings, "tabImportMappings");
            this.tabImportMappings.Name = "tabImportMappings";
            this.tabImportMappings.UseVisualStyleBackColor = true;
            // 
            // grpMappings
            // 
            this.grpMappings.Controls.Add(this.grpXmlMapping);
            this.grpMappings.Controls.Add(this.chkDocPerAttachment);
            this.grpMappings.Controls.Add(this.lblDocPerAttachment);
            this.grpMappings.Controls.Add(this.cboDocClass);
            this.grpMappings.Controls.Add(this.lblDocClass);
            this.grpMappings.Controls.Add(this.lblFormType);
            this.grpMappings.Controls.Add(this.cboFormType);
            this.grpMappings.Controls.Add(this.cboFolderClass);
            this.grpMappings.Controls.Add(this.lblFolderClass);
            this.grpMappings.Controls.Add(this.cboBatchClass);
            this.grpMappings.Controls.Add(this.lblBatchClass);
            this.grpMappings.Controls.Add(this.tabControl2);
            this.grpMappings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grpMappings, "grpMappings");
            this.grpMappings.Name = "grpMappings";
            this.grpMappings.TabStop = false;
            // 
            // grpXmlMapping
            // 
            this.grpXmlMapping.Controls.Add(this.rbXmlMappingXmlAutoImport);
            this.grpXmlMapping.Controls.Add(this.rbXmlMappingNone);
            this.grpXmlMapping.Controls.Add(this.btnCreateFilesForDesigner);
            this.grpXmlMapping.Controls.Add(this.rbXmlMappingGeneric);
            this.grpXmlMapping.Controls.Add(this.rbXmlMappingSimple);
            resources.ApplyResources(this.grpXmlMapping, "grpXmlMapping");
            this.grpXmlMapping.Name = "grpXmlMapping";
            this.grpXmlMapping.TabStop = false;
            // 
            // rbXmlMappingXmlAutoImport
            // 
            resources.ApplyResources(this.rbXmlMappingXmlAutoImport, "rbXmlMappingXmlAutoImport");
            this.rbXmlMappingXmlAutoImport.Name = "rbXmlMappingXmlAutoImport";
            this.rbXmlMappingXmlAutoImport.TabStop = true;
            this.rbXmlMappingXmlAutoImport.UseVisualStyleBackColor = true;
            // 
            // rbXmlMappingNone
            // 
            resources.ApplyResources(this.rbXmlMappingNone, "rbXmlMappingNone");
            this.rbXmlMappingNone.Name = "rbXmlMappingNone";
            this.rbXmlMappingNone.TabStop = true;
            this.rbXmlMappingNone.UseVisualStyleBackColor = true;
            this.rbXmlMappingNone.CheckedChanged += new System.EventHandler(this.chkXmlMapping_CheckedChanged);
            // 
            // btnCreateFilesForDesigner
            // 
            resources.ApplyResources(this.btnCreateFilesForDesigner, "btnCreateFilesForDesigner");
            this.btnCreateFilesForDesigner.Name = "btnCreateFilesForDesigner";
            this.btnCreateFilesForDesigner.UseVisualStyleBackColor = true;
            this.btnCreateFilesForDesigner.Click += new System.EventHandler(this.btnShowFilesForDesigner_Click);
            // 
            // rbXmlMappingGeneric
            // 
            resources.ApplyResources(this.rbXmlMappingGeneric, "rbXmlMappingGeneric");
            this.rbXmlMappingGeneric.Name = "rbXmlMappingGeneric";
            this.rbXmlMappingGeneric.TabStop = true;
            this.rbXmlMappingGeneric.UseVisualStyleBackColor = true;
            this.rbXmlMappingGeneric.CheckedChanged += new System.EventHandler(this.chkXmlMapping_CheckedChanged);
            // 
            // rbXmlMappingSimple
            // 
            resources.ApplyResources(this.rbXmlMappingSimple, "rbXmlMappingSimple");
            this.rbXmlMappingSimple.Name = "rbXmlMappingSimple";
            this.rbXmlMappingSimple.TabStop = true;
            this.rbXmlMappingSimple.UseVisualStyleBackColor = true;
            this.rbXmlMappingSimple.CheckedChanged += new System.EventHandler(this.chkXmlMapping_CheckedChanged);
            // 
            // chkDocPerAttachment
            // 
            resources.ApplyResources(this.chkDocPerAttachment, "chkDocPerAttachment");
            this.chkDocPerAttachment.Name = "chkDocPerAttachment";
            this.chkDocPerAttachment.UseVisualStyleBackColor = true;
            // 
            // lblDocPerAttachment
            // 
            resources.ApplyResources(this.lblDocPerAttachment, "lblDocPerAttachment");
            this.lblDocPerAttachment.Name = "lblDocPerAttachment";
            // 
            // cboDocClass
            // 
            this.cboDocClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDocClass.FormattingEnabled = true;
            resources.ApplyResources(this.cboDocClass, "cboDocClass");
            this.cboDocClass.Name = "cboDocClass";
            this.cboDocClass.SelectedIndexChanged += new System.EventHandler(this.cboDocClass_SelectedIndexChanged);
            // 
            // lblDocClass
            // 
            resources.ApplyResources(this.lblDocClass, "lblDocClass");
            this.lblDocClass.Name = "lblDocClass";
            // 
            // lblFormType
            // 
            resources.ApplyResources(this.lblFormType, "lblFormType");
            this.lblFormType.Name = "lblFormType";
            // 
            // cboFormType
            // 
            this.cboFormType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormType.FormattingEnabled = true;
            resources.ApplyResources(this.cboFormType, "cboFormType");
            this.cboFormType.Name = "cboFormType";
            this.cboFormType.SelectedIndexChanged += new System.EventHandler(this.cboFormType_SelectedIndexChanged);
            // 
            // cboFolderClass
            // 
            this.cboFolderClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFolderClass.FormattingEnabled = true;
            resources.ApplyResources(this.cboFolderClass, "cboFolderClass");
            this.cboFolderClass.Name = "cboFolderClass";
            this.cboFolderClass.SelectedIndexChanged += new System.EventHandler(this.cboFolderClass_SelectedIndexChanged);
            // 
            // lblFolderClass
            // 
            resources.ApplyResources(this.lblFolderClass, "lblFolderClass");
            this.lblFolderClass.Name = "lblFolderClass";
            // 
            // cboBatchClass
            // 
            this.cboBatchClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBatchClass.FormattingEnabled = true;
            resources.ApplyResources(this.cboBatchClass, "cboBatchClass");
            this.cboBatchClass.Name = "cboBatchClass";
            this.cboBatchClass.Sorted = true;
            this.cboBatchClass.SelectedIndexChanged += new System.EventHandler(this.cboBatchClass_SelectedIndexChanged);
            // 
            // lblBatchClass
            // 
            resources.ApplyResources(this.lblBatchClass, "lblBatchClass");
            this.lblBatchClass.Name = "lblBatchClass";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabBatchFields);
            this.tabControl2.Controls.Add(this.tabFolderFields);
            this.tabControl2.Controls.Add(this.tabDocumentFields);
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            // 
            // tabBatchFields
            // 
            this.tabBatchFields.Controls.Add(this.lvBatchFieldMappings);
            resources.ApplyResources(this.tabBatchFields, "tabBatchFields");
            this.tabBatchFields.Name = "tabBatchFields";
            this.tabBatchFields.UseVisualStyleBackColor = true;
            // 
            // lvBatchFieldMappings
            // 
            this.lvBatchFieldMappings.FullRowSelect = true;
            resources.ApplyResources(this.lvBatchFieldMappings, "lvBatchFieldMappings");
            this.lvBatchFieldMappings.Name = "lvBatchFieldMappings";
            this.lvBatchFieldMappings.UseCompatibleStateImageBehavior = false;
            this.lvBatchFieldMappings.View = System.Windows.Forms.View.Details;
            // 
            // tabFolderFields
            // 
            this.tabFolderFields.Controls.Add(this.lvFolderFieldMappings);
            resources.ApplyResources(this.tabFolderFields, "tabFolderFields");
            this.tabFolderFields.Name = "tabFolderFields";
            this.tabFolderFields.UseVisualStyleBackColor = true;
            // 
            // lvFolderFieldMappings
            // 
            this.lvFolderFieldMappings.FullRowSelect = true;
            resources.ApplyResources(this.lvFolderFieldMappings, "lvFolderFieldMappings");
            this.lvFolderFieldMappings.Name = "lvFolderFieldMappings";
            this.lvFolderFieldMappings.UseCompatibleStateImageBehavior = false;
            this.lvFolderFieldMappings.View = System.Windows.Forms.View.Details;
            // 
            // tabDocumentFields
            // 
            this.tabDocumentFields.Controls.Add(this.lvDocFieldMappings);
            resources.ApplyResources(this.tabDocumentFields, "tabDocumentFields");
            this.tabDocumentFields.Name = "tabDocumentFields";
            this.tabDocumentFields.UseVisualStyleBackColor = true;
            // 
            // lvDocFieldMappings
            // 
            this.lvDocFieldMappings.FullRowSelect = true;
            resources.ApplyResources(this.lvDocFieldMappings, "lvDocFieldMappings");
            this.lvDocFieldMappings.Name = "lvDocFieldMappings";
            this.lvDocFieldMappings.UseCompatibleStateImageBehavior = false;
            this.lvDocFieldMappings.View = System.Windows.Forms.View.Details;
            // 
            // tabAdvancedConvAndImport
            // 
            this.tabAdvancedConvAndImport.Controls.Add(this.grpImportOpt);
            this.tabAdvancedConvAndImport.Controls.Add(this.grpDocConvOpt);
            this.tabAdvancedConvAndImport.Controls.Add(this.grpJPGQuality_PDFtoTiffConv);
            this.tabAdvancedConvAndImport.Controls.Add(this.grpPDFSettings);
            resources.ApplyResources(this.tabAdvancedConvAndImport, "tabAdvancedConvAndImport");
            this.tabAdvancedConvAndImport.Name = "tabAdvancedConvAndImport";
            this.tabAdvancedConvAndImport.UseVisualStyleBackColor = true;
            // 
            // grpImportOpt
            // 
            this.grpImportOpt.Controls.Add(this.txtBx_SkipImporting_FileSize);
            this.grpImportOpt.Controls.Add(this.txtBx_SkipImporting_FileType);
            this.grpImportOpt.Controls.Add(this.lblSkipImporting_Size);
            this.grpImportOpt.Controls.Add(this.lblSkipImporting_FileType);
            resources.ApplyResources(this.grpImportOpt, "grpImportOpt");
            this.grpImportOpt.Name = "grpImportOpt";
            this.grpImportOpt.TabStop = false;
            // 
            // txtBx_SkipImporting_FileSize
            // 
            resources.ApplyResources(this.txtBx_SkipImporting_FileSize, "txtBx_SkipImporting_FileSize");
            this.txtBx_SkipImporting_FileSize.Name = "txtBx_SkipImporting_FileSize";
            // 
            // txtBx_SkipImporting_FileType
            // 
            resources.ApplyResources(this.txtBx_SkipImporting_FileType, "txtBx_SkipImporting_FileType");
            this.txtBx_SkipImporting_FileType.Name = "txtBx_SkipImporting_FileType";
            // 
            // lblSkipImporting_Size
            // 
            resources.ApplyResources(this.lblSkipImporting_Size, "lblSkipImporting_Size");
            this.lblSkipImporting_Size.Name = "lblSkipImporting_Size";
            // 
            // lblSkipImporting_FileType
            // 
            resources.ApplyResources(this.lblSkipImporting_FileType, "lblSkipImporting_FileType");
            this.lblSkipImporting_FileType.Name = "lblSkipImporting_FileType";
            // 
            // grpDocConvOpt
            // 
            this.grpDocConvOpt.Controls.Add(this.txtBx_SkipConverting_FileSize);
            this.grpDocConvOpt.Controls.Add(this.txtBx_SkipConverting_FileType);
            this.grpDocConvOpt.Controls.Add(this.lblSkipConverting_Size);
            this.grpDocConvOpt.Controls.Add(this.lblSkipConverting_FileType);
            resources.ApplyResources(this.grpDocConvOpt, "grpDocConvOpt");
            this.grpDocConvOpt.Name = "grpDocConvOpt";
            this.grpDocConvOpt.TabStop = false;
            // 
            // txtBx_SkipConverting_FileSize
            // 
            resources.ApplyResources(this.txtBx_SkipConverting_FileSize, "txtBx_SkipConverting_FileSize");
            this.txtBx_SkipConverting_FileSize.Name = "txtBx_SkipConverting_FileSize";
            // 
            // txtBx_SkipConverting_FileType
            // 
            resources.ApplyResources(this.txtBx_SkipConverting_FileType, "txtBx_SkipConverting_FileType");
            this.txtBx_SkipConverting_FileType.Name = "txtBx_SkipConverting_FileType";
            // 
            // lblSkipConverting_Size
            // 
            resources.ApplyResources(this.lblSkipConverting_Size, "lblSkipConverting_Size");
            this.lblSkipConverting_Size.Name = "lblSkipConverting_Size";
            // 
            // lblSkipConverting_FileType
            // 
            resources.ApplyResources(this.lblSkipConverting_FileType, "lblSkipConverting_FileType");
            this.lblSkipConverting_FileType.Name = "lblSkipConverting_FileType";
            // 
            // grpJPGQuality_PDFtoTiffConv
            // 
            this.grpJPGQuality_PDFtoTiffConv.Controls.Add(this.grpBx_SmoothFlags);
            this.grpJPGQuality_PDFtoTiffConv.Controls.Add(this.grpBx_RenderFlags);
            resources.ApplyResources(this.grpJPGQuality_PDFtoTiffConv, "grpJPGQuality_PDFtoTiffConv");
            this.grpJPGQuality_PDFtoTiffConv.Name = "grpJPGQuality_PDFtoTiffConv";
            this.grpJPGQuality_PDFtoTiffConv.TabStop = false;
            // 
            // grpBx_SmoothFlags
            // 
            this.grpBx_SmoothFlags.Controls.Add(this.lbl_PDPageDrawSmoothLineImage);
            this.grpBx_SmoothFlags.Controls.Add(this.chk_SF_PDPageDrawSmoothLineText);
            this.grpBx_SmoothFlags.Controls.Add(this.chk_SF_PDPageDrawSmoothLineArt);
            this.grpBx_SmoothFlags.Controls.Add(this.chk_SF_PDPageDrawSmoothImage);
            this.grpBx_SmoothFlags.Controls.Add(this.lbl_PDPageDrawSmoothLineArt);
            this.grpBx_SmoothFlags.Controls.Add(this.lbl_PDPageDrawSmoothLineText);
            this.grpBx_SmoothFlags.Controls.Add(this.checkBox4);
            this.grpBx_SmoothFlags.Controls.Add(this.checkBox2);
            resources.ApplyResources(this.grpBx_SmoothFlags, "grpBx_SmoothFlags");
            this.grpBx_SmoothFlags.Name = "grpBx_SmoothFlags";
            this.grpBx_SmoothFlags.TabStop = false;
            // 
            // lbl_PDPageDrawSmoothLineImage
            // 
            resources.ApplyResources(this.lbl_PDPageDrawSmoothLineImage, "lbl_PDPageDrawSmoothLineImage");
            this.lbl_PDPageDrawSmoothLineImage.Name = "lbl_PDPageDrawSmoothLineImage";
            // 
            // chk_SF_PDPageDrawSmoothLineText
            // 
            resources.ApplyResources(this.chk_SF_PDPageDrawSmoothLineText, "chk_SF_PDPageDrawSmoothLineText");
            this.chk_SF_PDPageDrawSmoothLineText.Name = "chk_SF_PDPageDrawSmoothLineText";
            this.chk_SF_PDPageDrawSmoothLineText.UseVisualStyleBackColor = true;
            // 
            // chk_SF_PDPageDrawSmoothLineArt
            // 
            resources.ApplyResources(this.chk_SF_PDPageDrawSmoothLineArt, "chk_SF_PDPageDrawSmoothLineArt");
            this.chk_SF_PDPageDrawSmoothLineArt.Name = "chk_SF_PDPageDrawSmoothLineArt";
            this.chk_SF_PDPageDrawSmoothLineArt.UseVisualStyleBackColor = true;
            // 
            // chk_SF_PDPageDrawSmoothImage
            // 
            resources.ApplyResources(this.chk_SF_PDPageDrawSmoothImage, "chk_SF_PDPageDrawSmoothImage");
            this.chk_SF_PDPageDrawSmoothImage.Name = "chk_SF_PDPageDrawSmoothImage";
            this.chk_SF_PDPageDrawSmoothImage.UseVisualStyleBackColor = true;
            // 
            // lbl_PDPageDrawSmoothLineArt
            // 
            resources.ApplyResources(this.lbl_PDPageDrawSmoothLineArt, "lbl_PDPageDrawSmoothLineArt");
            this.lbl_PDPageDrawSmoothLineArt.Name = "lbl_PDPageDrawSmoothLineArt";
            // 
            // lbl_PDPageDrawSmoothLineText
            // 
            resources.ApplyResources(this.lbl_PDPageDrawSmoothLineText, "lbl_PDPageDrawSmoothLineText");
            this.lbl_PDPageDrawSmoothLineText.Name = "lbl_PDPageDrawSmoothLineText";
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // grpBx_RenderFlags
            // 
            this.grpBx_RenderFlags.Controls.Add(this.chk_RF_PDPageNoDither);
            this.grpBx_RenderFlags.Controls.Add(this.lbl_PDPageNoDither);
            this.grpBx_RenderFlags.Controls.Add(this.checkBox1);
            resources.ApplyResources(this.grpBx_RenderFlags, "grpBx_RenderFlags");
            this.grpBx_RenderFlags.Name = "grpBx_RenderFlags";
            this.grpBx_RenderFlags.TabStop = false;
            // 
            // chk_RF_PDPageNoDither
            // 
            resources.ApplyResources(this.chk_RF_PDPageNoDither, "chk_RF_PDPageNoDither");
            this.chk_RF_PDPageNoDither.Name = "chk_RF_PDPageNoDither";
            this.chk_RF_PDPageNoDither.UseVisualStyleBackColor = true;
            // 
            // lbl_PDPageNoDither
            // 
            resources.ApplyResources(this.lbl_PDPageNoDither, "lbl_PDPageNoDither");
            this.lbl_PDPageNoDither.Name = "lbl_PDPageNoDither";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // grpPDFSettings
            // 
            this.grpPDFSettings.Controls.Add(this.cboConcatenatePDF);
            this.grpPDFSettings.Controls.Add(this.lblConcatenatePDF);
            this.grpPDFSettings.Controls.Add(this.chkConvertXFAFormUsingALC);
            this.grpPDFSettings.Controls.Add(this.lblConvertXFAFormUsingALC);
            this.grpPDFSettings.Controls.Add(this.chkPortfolioPDFExtraction);
            this.grpPDFSettings.Controls.Add(this.chkNormalizePDF);
            this.grpPDFSettings.Controls.Add(this.lblEnablePortfolioPDF);
            this.grpPDFSettings.Controls.Add(this.lblNormalizePDF);
            resources.ApplyResources(this.grpPDFSettings, "grpPDFSettings");
            this.grpPDFSettings.Name = "grpPDFSettings";
            this.grpPDFSettings.TabStop = false;
            // 
            // cboConcatenatePDF
            // 
            this.cboConcatenatePDF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConcatenatePDF.FormattingEnabled = true;
            resources.ApplyResources(this.cboConcatenatePDF, "cboConcatenatePDF");
            this.cboConcatenatePDF.Name = "cboConcatenatePDF";
            this.cboConcatenatePDF.SelectedIndexChanged += new System.EventHandler(this.cboConcatenatePDF_SelectedIndexChanged);
            // 
            // lblConcatenatePDF
            // 
            resources.ApplyResources(this.lblConcatenatePDF, "lblConcatenatePDF");
            this.lblConcatenatePDF.Name = "lblConcatenatePDF";
            // 
            // chkConvertXFAFormUsingALC
            // 
            resources.ApplyResources(this.chkConvertXFAFormUsingALC, "chkConvertXFAFormUsingALC");
            this.chkConvertXFAFormUsingALC.Name = "chkConvertXFAFormUsingALC";
            this.chkConvertXFAFormUsingALC.UseVisualStyleBackColor = true;
            // 
            // lblConvertXFAFormUsingALC
            // 
            resources.ApplyResources(this.lblConvertXFAFormUsingALC, "lblConvertXFAFormUsingALC");
            this.lblConvertXFAFormUsingALC.Name = "lblConvertXFAFormUsingALC";
            // 
            // chkPortfolioPDFExtraction
            // 
            resources.ApplyResources(this.chkPortfolioPDFExtraction, "chkPortfolioPDFExtraction");
            this.chkPortfolioPDFExtraction.Name = "chkPortfolioPDFExtraction";
            this.chkPortfolioPDFExtraction.UseVisualStyleBackColor = true;
            // 
            // chkNormalizePDF
            // 
            resources.ApplyResources(this.chkNormalizePDF, "chkNormalizePDF");
            this.chkNormalizePDF.Name = "chkNormalizePDF";
            this.chkNormalizePDF.UseVisualStyleBackColor = true;
            // 
            // lblEnablePortfolioPDF
            // 
            resources.ApplyResources(this.lblEnablePortfolioPDF, "lblEnablePortfolioPDF");
            this.lblEnablePortfolioPDF.Name = "lblEnablePortfolioPDF";
            // 
            // lblNormalizePDF
            // 
            resources.ApplyResources(this.lblNormalizePDF, "lblNormalizePDF");
            this.lblNormalizePDF.Name = "lblNormalizePDF";
            // 
            // tabEmailNotif
            // 
            this.tabEmailNotif.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.tabEmailNotif, "tabEmailNotif");
            this.tabEmailNotif.Name = "tabEmailNotif";
            this.tabEmailNotif.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.navBarControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grpSaveToFolder);
            this.splitContainer1.Panel2.Controls.Add(this.grpEmail);
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup2;
            this.navBarControl1.AllowSelectedLink = true;
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.navBarGroup2});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItemEmailSuccess,
            this.navBarItemEmailPartial,
            this.navBarItemEmailError,
            this.navBarItemFolderSuccess,
            this.navBarItemFolderParial,
            this.navBarItemFolderError});
            this.navBarControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.navBarControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.SmallImages = this.imageList1;
            this.navBarControl1.TabStop = true;
            this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.ExplorerBarViewInfoRegistrator();
            // 
            // navBarGroup2
            // 
            resources.ApplyResources(this.navBarGroup2, "navBarGroup2");
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.navBarGroup2.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemFolderSuccess),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemFolderParial),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemFolderError)});
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // navBarItemFolderSuccess
            // 
            resources.ApplyResources(this.navBarItemFolderSuccess, "navBarItemFolderSuccess");
            this.navBarItemFolderSuccess.Name = "navBarItemFolderSuccess";
            this.navBarItemFolderSuccess.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemFolderSuccess_LinkClicked);
            // 
            // navBarItemFolderParial
            // 
            this.navBarItemFolderParial.AppearancePressed.Font = ((System.Drawing.Font)(resources.GetObject("navBarItemFolderParial.AppearancePressed.Font")));
            this.navBarItemFolderParial.AppearancePressed.Options.UseFont = true;
            resources.ApplyResources(this.navBarItemFolderParial, "navBarItemFolderParial");
            this.navBarItemFolderParial.Name = "navBarItemFolderParial";
            this.navBarItemFolderParial.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemFolderParial_LinkClicked);
            // 
            // navBarItemFolderError
            // 
            resources.ApplyResources(this.navBarItemFolderError, "navBarItemFolderError");
            this.navBarItemFolderError.Name = "navBarItemFolderError";
            this.navBarItemFolderError.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemFolderError_LinkClicked);
            // 
            // navBarGroup1
            // 
            resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemEmailSuccess),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemEmailPartial),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemEmailError)});
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarItemEmailSuccess
            // 
            resources.ApplyResources(this.navBarItemEmailSuccess, "navBarItemEmailSuccess");
            this.navBarItemEmailSuccess.Name = "navBarItemEmailSuccess";
            this.navBarItemEmailSuccess.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemEmailSuccess_LinkClicked);
            // 
            // navBarItemEmailPartial
            // 
            this.navBarItemEmailPartial.AppearancePressed.Font = ((System.Drawing.Font)(resources.GetObject("navBarItemEmailPartial.AppearancePressed.Font")));
            this.navBarItemEmailPartial.AppearancePressed.Options.UseFont = true;
            resources.ApplyResources(this.navBarItemEmailPartial, "navBarItemEmailPartial");
            this.navBarItemEmailPartial.Name = "navBarItemEmailPartial";
            this.navBarItemEmailPartial.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemEmailPartial_LinkClicked);
            // 
            // navBarItemEmailError
            // 
            resources.ApplyResources(this.navBarItemEmailError, "navBarItemEmailError");
            this.navBarItemEmailError.Name = "navBarItemEmailError";
            this.navBarItemEmailError.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemEmailError_LinkClicked);
            // 
            // imageList1
            // 
            for (int i = 0; i < 3; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16)); // blank placeholders of the images
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "partial.png");
            this.imageList1.Images.SetKeyName(1, "completed.png");
            this.imageList1.Images.SetKeyName(2, "error.png");
            // 
            // grpSaveToFolder
            // 
            this.grpSaveToFolder.Controls.Add(this.chkDisableForcingUniqueName);
            this.grpSaveToFolder.Controls.Add(this.btnBrowse);
            this.grpSaveToFolder.Controls.Add(this.lblFolderHint);
            this.grpSaveToFolder.Controls.Add(this.cboConnections);
            this.grpSaveToFolder.Controls.Add(this.btnTestArchiveFolder);
            this.grpSaveToFolder.Controls.Add(this.txtSubFolderFilePrefix);
            this.grpSaveToFolder.Controls.Add(this.lblFormat);
            this.grpSaveToFolder.Controls.Add(this.lblFolderFieldsDescription);
            this.grpSaveToFolder.Controls.Add(this.chkSaveXml);
            this.grpSaveToFolder.Controls.Add(this.lblFolderLocation);
            this.grpSaveToFolder.Controls.Add(this.chkSaveFile);
            this.grpSaveToFolder.Controls.Add(this.txtFolderLocation);
            this.grpSaveToFolder.Controls.Add(this.chkSaveEml);
            this.grpSaveToFolder.Controls.Add(this.lblSubFolderFilePrefix);
            this.grpSaveToFolder.Controls.Add(this.lbFolderFieldVars);
            this.grpSaveToFolder.Controls.Add(this.lblFolderFields);
            this.grpSaveToFolder.Controls.Add(this.chkSaveToFolder);
            resources.ApplyResources(this.grpSaveToFolder, "grpSaveToFolder");
            this.grpSaveToFolder.Name = "grpSaveToFolder";
            this.grpSaveToFolder.TabStop = false;
            // 
            // chkDisableForcingUniqueName
            // 
            resources.ApplyResources(this.chkDisableForcingUniqueName, "chkDisableForcingUniqueName");
            this.chkDisableForcingUniqueName.Name = "chkDisableForcingUniqueName";
            this.chkDisableForcingUniqueName.UseVisualStyleBackColor = true;
            this.chkDisableForcingUniqueName.Click += new System.EventHandler(this.chkDisableForcingUniqueName_Click);
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblFolderHint
            // 
            this.lblFolderHint.BackColor = System.Drawing.SystemColors.Control;
            this.lblFolderHint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblFolderHint, "lblFolderHint");
            this.lblFolderHint.Name = "lblFolderHint";
            this.lblFolderHint.ReadOnly = true;
            this.lblFolderHint.TabStop = false;
            // 
            // cboConnections
            // 
            this.cboConnections.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConnections.FormattingEnabled = true;
            resources.ApplyResources(this.cboConnections, "cboConnections");
            this.cboConnections.Name = "cboConnections";
            // 
            // btnTestArchiveFolder
            // 
            resources.ApplyResources(this.btnTestArchiveFolder, "btnTestArchiveFolder");
            this.btnTestArchiveFolder.Name = "btnTestArchiveFolder";
            this.btnTestArchiveFolder.UseVisualStyleBackColor = true;
            this.btnTestArchiveFolder.Click += new System.EventHandler(this.btnTestArchiveFolder_Click);
            // 
            // txtSubFolderFilePrefix
            // 
            resources.ApplyResources(this.txtSubFolderFilePrefix, "txtSubFolderFilePrefix");
            this.txtSubFolderFilePrefix.Name = "txtSubFolderFilePrefix";
            this.txtSubFolderFilePrefix.TextChanged += new System.EventHandler(this.txtSubFolderFilePrefix_TextChanged);
            this.txtSubFolderFilePrefix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSubFolderFilePrefix_KeyPress);
            this.txtSubFolderFilePrefix.Leave += new System.EventHandler(this.txtControlLeave);
            // 
            // lblFormat
            // 
            resources.ApplyResources(this.lblFormat, "lblFormat");
            this.lblFormat.Name = "lblFormat";
            // 
            // lblFolderFieldsDescription
            // 
            resources.ApplyResources(this.lblFolderFieldsDescription, "lblFolderFieldsDescription");
            this.lblFolderFieldsDescription.Name = "lblFolderFieldsDescription";
            // 
            // chkSaveXml
            // 
            resources.ApplyResources(this.chkSaveXml, "chkSaveXml");
            this.chkSaveXml.Name = "chkSaveXml";
            this.chkSaveXml.UseVisualStyleBackColor = true;
            // 
            // lblFolderLocation
            // 
            resources.ApplyResources(this.lblFolderLocation, "lblFolderLocation");
            this.lblFolderLocation.Name = "lblFolderLocation";
            // 
            // chkSaveFile
            // 
            resources.ApplyResources(this.chkSaveFile, "chkSaveFile");
            this.chkSaveFile.Name = "chkSaveFile";
            this.chkSaveFile.UseVisualStyleBackColor = true;
            // 
            // txtFolderLocation
            // 
            resources.ApplyResources(this.txtFolderLocation, "txtFolderLocation");
            this.txtFolderLocation.Name = "txtFolderLocation";
            this.txtFolderLocation.TextChanged += new System.EventHandler(this.txtFolderLocation_TextChanged);
            this.txtFolderLocation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFolderLocation_KeyPress);
            // 
            // chkSaveEml
            // 
            resources.ApplyResources(this.chkSaveEml, "chkSaveEml");
            this.chkSaveEml.Name = "chkSaveEml";
            this.chkSaveEml.UseVisualStyleBackColor = true;
            // 
            // lblSubFolderFilePrefix
            // 
            resources.ApplyResources(this.lblSubFolderFilePrefix, "lblSubFolderFilePrefix");
            this.lblSubFolderFilePrefix.Name = "lblSubFolderFilePrefix";
            // 
            // lbFolderFieldVars
            // 
            this.lbFolderFieldVars.FormattingEnabled = true;
            resources.ApplyResources(this.lbFolderFieldVars, "lbFolderFieldVars");
            this.lbFolderFieldVars.Name = "lbFolderFieldVars";
            this.lbFolderFieldVars.DoubleClick += new System.EventHandler(this.lbFolderFieldVars_DoubleClick);
            this.lbFolderFieldVars.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lbFolderFieldVars_KeyPress);
            // 
            // lblFolderFields
            // 
            resources.ApplyResources(this.lblFolderFields, "lblFolderFields");
            this.lblFolderFields.Name = "lblFolderFields";
            // 
            // chkSaveToFolder
            // 
            resources.ApplyResources(this.chkSaveToFolder, "chkSaveToFolder");
            this.chkSaveToFolder.Name = "chkSaveToFolder";
            this.chkSaveToFolder.UseVisualStyleBackColor = true;
            // 
            // grpEmail
            // 
            this.grpEmail.Controls.Add(this.chkAttachOriginalEMLMessage);
            this.grpEmail.Controls.Add(this.txtRecipientAddress);
            this.grpEmail.Controls.Add(this.checkRecipientEnabled);
            this.grpEmail.Controls.Add(this.lblOriginator);
            this.grpEmail.Controls.Add(this.txtOriginator);
            this.grpEmail.Controls.Add(this.lblEmailFields);
            this.grpEmail.Controls.Add(this.lblEmailFieldsDescription);
            this.grpEmail.Controls.Add(this.lbMessageFields);
            this.grpEmail.Controls.Add(this.lblMsgText);
            this.grpEmail.Controls.Add(this.txtMsgText);
            this.grpEmail.Controls.Add(this.lblSubject);
            this.grpEmail.Controls.Add(this.txtSubject);
            this.grpEmail.Controls.Add(this.chkSendEmail);
            resources.ApplyResources(this.grpEmail, "grpEmail");
            this.grpEmail.Name = "grpEmail";
            this.grpEmail.TabStop = false;
            // 
            // chkAttachOriginalEMLMessage
            // 
            resources.ApplyResources(this.chkAttachOriginalEMLMessage, "chkAttachOriginalEMLMessage");
            this.chkAttachOriginalEMLMessage.Name = "chkAttachOriginalEMLMessage";
            this.chkAttachOriginalEMLMessage.UseVisualStyleBackColor = true;
            // 
            // txtRecipientAddress
            // 
            resources.ApplyResources(this.txtRecipientAddress, "txtRecipientAddress");
            this.txtRecipientAddress.Name = "txtRecipientAddress";
            // 
            // checkRecipientEnabled
            // 
            resources.ApplyResources(this.checkRecipientEnabled, "checkRecipientEnabled");
            this.checkRecipientEnabled.Name = "checkRecipientEnabled";
            this.checkRecipientEnabled.UseVisualStyleBackColor = true;
            // 
            // lblOriginator
            // 
            resources.ApplyResources(this.lblOriginator, "lblOriginator");
            this.lblOriginator.Name = "lblOriginator";
            // 
            // txtOriginator
            // 
            resources.ApplyResources(this.txtOriginator, "txtOriginator");
            this.txtOriginator.Name = "txtOriginator";
            // 
            // lblEmailFields
            // 
            resources.ApplyResources(this.lblEmailFields, "lblEmailFields");
            this.lblEmailFields.Name = "lblEmailFields";
            // 
            // lblEmailFieldsDescription
            // 
            resources.ApplyResources(this.lblEmailFieldsDescription, "lblEmailFieldsDescription");
            this.lblEmailFieldsDescription.Name = "lblEmailFieldsDescription";
            // 
            // lbMessageFields
            // 
            this.lbMessageFields.FormattingEnabled = true;
            resources.ApplyResources(this.lbMessageFields, "lbMessageFields");
            this.lbMessageFields.Name = "lbMessageFields";
            this.lbMessageFields.DoubleClick += new System.EventHandler(this.lbMessageFields_DoubleClick);
            this.lbMessageFields.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lbMessageFields_KeyPress);
            // 
            // lblMsgText
            // 
            resources.ApplyResources(this.lblMsgText, "lblMsgText");
            this.lblMsgText.Name = "lblMsgText";
            // 
            // txtMsgText
            // 
            resources.ApplyResources(this.txtMsgText, "txtMsgText");
            this.txtMsgText.Name = "txtMsgText";
            this.txtMsgText.Leave += new System.EventHandler(this.txtControlLeave);
            // 
            // lblSubject
            // 
            resources.ApplyResources(this.lblSubject, "lblSubject");
            this.lblSubject.Name = "lblSubject";
            // 
            // txtSubject
            // 
            resources.ApplyResources(this.txtSubject, "txtSubject");
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Leave += new System.EventHandler(this.txtControlLeave);
            // 
            // chkSendEmail
            // 
            resources.ApplyResources(this.chkSendEmail, "chkSendEmail");
            this.chkSendEmail.Name = "chkSendEmail";
            this.chkSendEmail.UseVisualStyleBackColor = true;
            // 
            // tabAdditionalSettings
            // 
            this.tabAdditionalSettings.Controls.Add(this.grpEDISettings);
            this.tabAdditionalSettings.Controls.Add(this.grpErrorHandling);
            this.tabAdditionalSettings.Controls.Add(this.grpDocConvError);
            this.tabAdditionalSettings.Controls.Add(this.grpAdvancedMessageSettings);
            this.tabAdditionalSettings.Controls.Add(this.grpScripts);
            resources.ApplyResources(this.tabAdditionalSettings, "tabAdditionalSettings");
            this.tabAdditionalSettings.Name = "tabAdditionalSettings";
            this.tabAdditionalSettings.UseVisualStyleBackColor = true;
            // 
            // grpEDISettings
            // 
            this.grpEDISettings.Controls.Add(this.lblEnableEdiToXml);
            this.grpEDISettings.Controls.Add(this.chkEdiToXMl);
            resources.ApplyResources(this.grpEDISettings, "grpEDISettings");
            this.grpEDISettings.Name = "grpEDISettings";
            this.grpEDISettings.TabStop = false;
            // 
            // lblEnableEdiToXml
            // 
            resources.ApplyResources(this.lblEnableEdiToXml, "lblEnableEdiToXml");
            this.lblEnableEdiToXml.Name = "lblEnableEdiToXml";
            // 
            // chkEdiToXMl
            // 
            resources.ApplyResources(this.chkEdiToXMl, "chkEdiToXMl");
            this.chkEdiToXMl.Name = "chkEdiToXMl";
            this.chkEdiToXMl.UseVisualStyleBackColor = true;
            this.chkEdiToXMl.Click += new System.EventHandler(this.chkEdiToXMl_Click);
            // 
            // grpErrorHandling
            // 
            this.grpErrorHandling.Controls.Add(this.cmbHandleReceptionError);
            this.grpErrorHandling.Controls.Add(this.lblHandleMessagesWithReceptionError1);
            this.grpErrorHandling.Controls.Add(this.cmbHandleMisMatchFields);
            this.grpErrorHandling.Controls.Add(this.lblHandleMessageOnMissingField);
            this.grpErrorHandling.Controls.Add(this.lblEmpyBatchOnError);
            this.grpErrorHandling.Controls.Add(this.chkEmptyBatchOnError);
            this.grpErrorHandling.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grpErrorHandling, "grpErrorHandling");
            this.grpErrorHandling.Name = "grpErrorHandling";
            this.grpErrorHandling.TabStop = false;
            // 
            // cmbHandleReceptionError
            // 
            this.cmbHandleReceptionError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHandleReceptionError.FormattingEnabled = true;
            resources.ApplyResources(this.cmbHandleReceptionError, "cmbHandleReceptionError");
            this.cmbHandleReceptionError.Name = "cmbHandleReceptionError";
            this.cmbHandleReceptionError.SelectedIndexChanged += new System.EventHandler(this.cmbHandleReceptionError_SelectedIndexChanged);
            // 
            // lblHandleMessagesWithReceptionError1
            // 
            resources.ApplyResources(this.lblHandleMessagesWithReceptionError1, "lblHandleMessagesWithReceptionError1");
            this.lblHandleMessagesWithReceptionError1.Name = "lblHandleMessagesWithReceptionError1";
            // 
            // cmbHandleMisMatchFields
            // 
            this.cmbHandleMisMatchFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHandleMisMatchFields.FormattingEnabled = true;
            resources.ApplyResources(this.cmbHandleMisMatchFields, "cmbHandleMisMatchFields");
            this.cmbHandleMisMatchFields.Name = "cmbHandleMisMatchFields";
            this.cmbHandleMisMatchFields.SelectedIndexChanged += new System.EventHandler(this.cmbHandleMisMatchFields_SelectedIndexChanged);
            // 
            // lblHandleMessageOnMissingField
            // 
            resources.ApplyResources(this.lblHandleMessageOnMissingField, "lblHandleMessageOnMissingField");
            this.lblHandleMessageOnMissingField.Name = "lblHandleMessageOnMissingField";
            // 
            // lblEmpyBatchOnError
            // 
            resources.ApplyResources(this.lblEmpyBatchOnError, "lblEmpyBatchOnError");
            this.lblEmpyBatchOnError.Name = "lblEmpyBatchOnError";
            // 
            // chkEmptyBatchOnError
            // 
            resources.ApplyResources(this.chkEmptyBatchOnError, "chkEmptyBatchOnError");
            this.chkEmptyBatchOnError.Name = "chkEmptyBatchOnError";
            this.chkEmptyBatchOnError.UseVisualStyleBackColor = true;
            // 
            // grpDocConvError
            // 
            this.grpDocConvError.Controls.Add(this.lblRejectOnDocConvError);
            this.grpDocConvError.Controls.Add(this.chkRejectOnDocConvError);
            this.grpDocConvError.Controls.Add(this.lblSend2QC);
            this.grpDocConvError.Controls.Add(this.chkSend2QC);
            this.grpDocConvError.Controls.Add(this.chkImportExceptionPage);
            this.grpDocConvError.Controls.Add(this.lblImportExceptionPage);
            resources.ApplyResources(this.grpDocConvError, "grpDocConvError");
            this.grpDocConvError.Name = "grpDocConvError";
            this.grpDocConvError.TabStop = false;
            // 
            // lblRejectOnDocConvError
            // 
            resources.ApplyResources(this.lblRejectOnDocConvError, "lblRejectOnDocConvError");
            this.lblRejectOnDocConvError.Name = "lblRejectOnDocConvError";
            // 
            // chkRejectOnDocConvError
            // 
            resources.ApplyResources(this.chkRejectOnDocConvError, "chkRejectOnDocConvError");
            this.chkRejectOnDocConvError.Name = "chkRejectOnDocConvError";
            this.chkRejectOnDocConvError.UseVisualStyleBackColor = true;
            this.chkRejectOnDocConvError.CheckedChanged += new System.EventHandler(this.chkRejectOnDocConvError_CheckedChanged);
            // 
            // lblSend2QC
            // 
            resources.ApplyResources(this.lblSend2QC, "lblSend2QC");
            this.lblSend2QC.Name = "lblSend2QC";
            // 
            // chkSend2QC
            // 
            resources.ApplyResources(this.chkSend2QC, "chkSend2QC");
            this.chkSend2QC.Name = "chkSend2QC";
            this.chkSend2QC.UseVisualStyleBackColor = true;
            // 
            // chkImportExceptionPage
            // 
            resources.ApplyResources(this.chkImportExceptionPage, "chkImportExceptionPage");
            this.chkImportExceptionPage.Name = "chkImportExceptionPage";
            this.chkImportExceptionPage.UseVisualStyleBackColor = true;
            // 
            // lblImportExceptionPage
            // 
            resources.ApplyResources(this.lblImportExceptionPage, "lblImportExceptionPage");
            this.lblImportExceptionPage.Name = "lblImportExceptionPage";
            // 
            // grpAdvancedMessageSettings
            // 
            this.grpAdvancedMessageSettings.Controls.Add(this.chkKeepMessageUnconfirmed);
            this.grpAdvancedMessageSettings.Controls.Add(this.lblKeepMessageUnconfirmed);
            resources.ApplyResources(this.grpAdvancedMessageSettings, "grpAdvancedMessageSettings");
            this.grpAdvancedMessageSettings.Name = "grpAdvancedMessageSettings";
            this.grpAdvancedMessageSettings.TabStop = false;
            // 
            // chkKeepMessageUnconfirmed
            // 
            resources.ApplyResources(this.chkKeepMessageUnconfirmed, "chkKeepMessageUnconfirmed");
            this.chkKeepMessageUnconfirmed.Name = "chkKeepMessageUnconfirmed";
            this.chkKeepMessageUnconfirmed.UseVisualStyleBackColor = true;
            // 
            // lblKeepMessageUnconfirmed
            // 
            resources.ApplyResources(this.lblKeepMessageUnconfirmed, "lblKeepMessageUnconfirmed");
            this.lblKeepMessageUnconfirmed.Name = "lblKeepMessageUnconfirmed";
            // 
            // grpScripts
            // 
            this.grpScripts.Controls.Add(this.btnReRouteScript);
            this.grpScripts.Controls.Add(this.txtReRouteScriptPath);
            this.grpScripts.Controls.Add(this.lblReRouteScriptPath);
            this.grpScripts.Controls.Add(this.btnBrowseDocumentScript);
            this.grpScripts.Controls.Add(this.btnBrowseBatchNamingScript);
            this.grpScripts.Controls.Add(this.lblDocumentScriptPath);
            this.grpScripts.Controls.Add(this.txtDocumentScriptPath);
            this.grpScripts.Controls.Add(this.lblBatchNamingScriptPath);
            this.grpScripts.Controls.Add(this.txtBatchNamingScriptPath);
            this.grpScripts.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grpScripts, "grpScripts");
            this.grpScripts.Name = "grpScripts";
            this.grpScripts.TabStop = false;
            // 
            // btnReRouteScript
            // 
            resources.ApplyResources(this.btnReRouteScript, "btnReRouteScript");
            this.btnReRouteScript.Name = "btnReRouteScript";
            this.btnReRouteScript.UseVisualStyleBackColor = true;
            this.btnReRouteScript.Click += new System.EventHandler(this.btnBrowseBeforemappingScript_Click);
            // 
            // txtReRouteScriptPath
            // 
            resources.ApplyResources(this.txtReRouteScriptPath, "txtReRouteScriptPath");
            this.txtReRouteScriptPath.Name = "txtReRouteScriptPath";
            // 
            // lblReRouteScriptPath
            // 
            resources.ApplyResources(this.lblReRouteScriptPath, "lblReRouteScriptPath");
            this.lblReRouteScriptPath.Name = "lblReRouteScriptPath";
            // 
            // btnBrowseDocumentScript
            // 
            resources.ApplyResources(this.btnBrowseDocumentScript, "btnBrowseDocumentScript");
            this.btnBrowseDocumentScript.Name = "btnBrowseDocumentScript";
            this.btnBrowseDocumentScript.UseVisualStyleBackColor = true;
            this.btnBrowseDocumentScript.Click += new System.EventHandler(this.btnBrowseFieldMappingScript_Click);
            // 
            // btnBrowseBatchNamingScript
            // 
            resources.ApplyResources(this.btnBrowseBatchNamingScript, "btnBrowseBatchNamingScript");
            this.btnBrowseBatchNamingScript.Name = "btnBrowseBatchNamingScript";
            this.btnBrowseBatchNamingScript.UseVisualStyleBackColor = true;
            this.btnBrowseBatchNamingScript.Click += new System.EventHandler(this.btnBrowseBatchNamingScript_Click);
            // 
            // lblDocumentScriptPath
            // 
            resources.ApplyResources(this.lblDocumentScriptPath, "lblDocumentScriptPath");
            this.lblDocumentScriptPath.Name = "lblDocumentScriptPath";
            // 
            // txtDocumentScriptPath
            // 
            resources.ApplyResources(this.txtDocumentScriptPath, "txtDocumentScriptPath");
            this.txtDocumentScriptPath.Name = "txtDocumentScriptPath";
            // 
            // lblBatchNamingScriptPath
            // 
            resources.ApplyResources(this.lblBatchNamingScriptPath, "lblBatchNamingScriptPath");
            this.lblBatchNamingScriptPath.Name = "lblBatchNamingScriptPath";
            // 
            // txtBatchNamingScriptPath
            // 
            resources.ApplyResources(this.txtBatchNamingScriptPath, "txtBatchNamingScriptPath");
            this.txtBatchNamingScriptPath.Name = "txtBatchNamingScriptPath";
            // 
            // contextMenuStripXsltMap
            // 
            this.contextMenuStripXsltMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemXsltMapVisual,
            this.toolStripMenuItemXsltMapRegistered});
            this.contextMenuStripXsltMap.Name = "contextMenuStripXslt";
            resources.ApplyResources(this.contextMenuStripXsltMap, "contextMenuStripXsltMap");
            // 
            // toolStripMenuItemXsltMapVisual
            // 
            this.toolStripMenuItemXsltMapVisual.Name = "toolStripMenuItemXsltMapVisual";
            resources.ApplyResources(this.toolStripMenuItemXsltMapVisual, "toolStripMenuItemXsltMapVisual");
            // 
            // toolStripMenuItemXsltMapRegistered
            // 
            this.toolStripMenuItemXsltMapRegistered.Name = "toolStripMenuItemXsltMapRegistered";
            resources.ApplyResources(this.toolStripMenuItemXsltMapRegistered, "toolStripMenuItemXsltMapRegistered");
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmEditDestination
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelDest;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnSaveDest);
            this.Controls.Add(this.btnCancelDest);
            this.Controls.Add(this.btnHelp);
            this.Name = "frmEditDestination";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmEditConnector_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmEditDestination_HelpRequested);
            this.tabImportSettings.ResumeLayout(false);
            this.grpMessageContentOptions.ResumeLayout(false);
            this.grpMessageContentOptions.PerformLayout();
            this.grpDestinationInfo.ResumeLayout(false);
            this.grpDestinationInfo.PerformLayout();
            this.grpBatchSettings.ResumeLayout(false);
            this.grpBatchSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBatchSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBatchTimeout)).EndInit();
            this.grpMessageImportMode.ResumeLayout(false);
            this.grpMessageImportMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numImageQuality)).EndInit();
            this.contextMenuStripXslt.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabImportMappings.ResumeLayout(false);
            this.grpMappings.ResumeLayout(false);
            this.grpMappings.PerformLayout();
            this.grpXmlMapping.ResumeLayout(false);
            this.grpXmlMapping.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabBatchFields.ResumeLayout(false);
            this.tabFolderFields.ResumeLayout(false);
            this.tabDocumentFields.ResumeLayout(false);
            this.tabAdvancedConvAndImport.ResumeLayout(false);
            this.grpImportOpt.ResumeLayout(false);
            this.grpImportOpt.PerformLayout();
            this.grpDocConvOpt.ResumeLayout(false);
            this.grpDocConvOpt.PerformLayout();
            this.grpJPGQuality_PDFtoTiffConv.ResumeLayout(false);
            this.grpBx_SmoothFlags.ResumeLayout(false);
            this.grpBx_SmoothFlags.PerformLayout();
            this.grpBx_RenderFlags.ResumeLayout(false);
            this.grpBx_RenderFlags.PerformLayout();
            this.grpPDFSettings.ResumeLayout(false);
            this.grpPDFSettings.PerformLayout();
            this.tabEmailNotif.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.grpSaveToFolder.ResumeLayout(false);
            this.grpSaveToFolder.PerformLayout();
            this.grpEmail.ResumeLayout(false);
            this.grpEmail.PerformLayout();
            this.tabAdditionalSettings.ResumeLayout(false);
            this.grpEDISettings.ResumeLayout(false);
            this.grpEDISettings.PerformLayout();
            this.grpErrorHandling.ResumeLayout(false);
            this.grpErrorHandling.PerformLayout();
            this.grpDocConvError.ResumeLayout(false);
            this.grpDocConvError.PerformLayout();
            this.grpAdvancedMessageSettings.ResumeLayout(false);
            this.grpAdvancedMessageSettings.PerformLayout();
            this.grpScripts.ResumeLayout(false);
            this.grpScripts.PerformLayout();
            this.contextMenuStripXsltMap.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

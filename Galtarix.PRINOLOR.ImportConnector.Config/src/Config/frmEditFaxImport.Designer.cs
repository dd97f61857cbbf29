namespace Galtarix.PRINOLOR.ImportConnector.Config {
    using DevExpress.Data;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Fax Edit Window
    /// </summary>
    public partial class frmEditFaxImport : Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Button btnHelp;
        private Button btnFaxImportClose;
        private Button btnFaxImportOK;

        private TextBox txtFaxImportPassword;
        private Label lblFaxImportPassword;
        private TextBox txtFaxImportUser;
        private Label lblFaxImportUser;

        private TextBox txtFaxImportDisplayName;
        private Label lblFaxImportDisplayName;

        private TextBox txtFaxImportHost;
        private Label lblFaxImportHost;

        private GroupBox grpFaxImportFilter;
        private Button btnFaxImportRemoveFilter;
        private Button btnFaxImportTest;
        private Button btnFaxImportAddFilter;
        private DevExpress.XtraGrid.GridControl grdFaxImportFilter;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFaxImport1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFaxImport2;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;

        private GroupBox grpWinAuth;
        private TextBox txtWinPassword;
        private Label lblWinPassword;
        private TextBox txtWinUser;
        private Label lblWinUser;
        private GroupBox grpFaxAuth;
        private GroupBox grpFaxServer;
        private ComboBox cboType;
        private Label lblFaxServerType;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private NumericUpDownEx numPollCyle;
        private Label lblPollCycle;
        private ToolTip toolTip1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditFaxImport));
            this.gridViewFaxImport2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdFaxImportFilter = new DevExpress.XtraGrid.GridControl();
            this.gridViewFaxImport1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnFaxImportClose = new System.Windows.Forms.Button();
            this.btnFaxImportOK = new System.Windows.Forms.Button();
            this.txtFaxImportPassword = new System.Windows.Forms.TextBox();
            this.lblFaxImportPassword = new System.Windows.Forms.Label();
            this.txtFaxImportUser = new System.Windows.Forms.TextBox();
            this.lblFaxImportUser = new System.Windows.Forms.Label();
            this.txtFaxImportDisplayName = new System.Windows.Forms.TextBox();
            this.lblFaxImportDisplayName = new System.Windows.Forms.Label();
            this.txtFaxImportHost = new System.Windows.Forms.TextBox();
            this.lblFaxImportHost = new System.Windows.Forms.Label();
            this.grpFaxImportFilter = new System.Windows.Forms.GroupBox();
            this.btnFaxImportAddFilter = new System.Windows.Forms.Button();
            this.btnFaxImportRemoveFilter = new System.Windows.Forms.Button();
            this.btnFaxImportTest = new System.Windows.Forms.Button();
            this.grpWinAuth = new System.Windows.Forms.GroupBox();
            this.txtWinPassword = new System.Windows.Forms.TextBox();
            this.lblWinPassword = new System.Windows.Forms.Label();
            this.txtWinUser = new System.Windows.Forms.TextBox();
            this.lblWinUser = new System.Windows.Forms.Label();
            this.grpFaxAuth = new System.Windows.Forms.GroupBox();
            this.grpFaxServer = new System.Windows.Forms.GroupBox();
            this.numPollCyle = new NumericUpDownEx(this.components);
            this.lblPollCycle = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblFaxServerType = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFaxImport2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFaxImportFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFaxImport1)).BeginInit();
            this.grpFaxImportFilter.SuspendLayout();
            this.grpWinAuth.SuspendLayout();
            this.grpFaxAuth.SuspendLayout();
            this.grpFaxServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPollCyle)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewFaxImport2
            // 
            this.gridViewFaxImport2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4});
            this.gridViewFaxImport2.GridControl = this.grdFaxImportFilter;
            this.gridViewFaxImport2.Name = "gridViewFaxImport2";
            this.gridViewFaxImport2.OptionsCustomization.AllowFilter = false;
            this.gridViewFaxImport2.OptionsCustomization.AllowGroup = false;
            this.gridViewFaxImport2.OptionsMenu.EnableColumnMenu = false;
            this.gridViewFaxImport2.OptionsMenu.EnableFooterMenu = false;
            this.gridViewFaxImport2.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewFaxImport2.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "gridColumnNumber";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "gridColumnActive";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            // 
            // grdFaxImportFilter
            // 
            this.grdFaxImportFilter.Location = new System.Drawing.Point(6, 17);
            this.grdFaxImportFilter.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.grdFaxImportFilter.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdFaxImportFilter.MainView = this.gridViewFaxImport1;
            this.grdFaxImportFilter.Name = "grdFaxImportFilter";
            this.grdFaxImportFilter.Size = new System.Drawing.Size(381, 215);
            this.grdFaxImportFilter.TabIndex = 0;
            this.grdFaxImportFilter.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFaxImport1,
            this.gridViewFaxImport2});
            // 
            // gridViewFaxImport1
            // 
            this.gridViewFaxImport1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridViewFaxImport1.GridControl = this.grdFaxImportFilter;
            this.gridViewFaxImport1.Name = "gridViewFaxImport1";
            this.gridViewFaxImport1.OptionsCustomization.AllowFilter = false;
            this.gridViewFaxImport1.OptionsCustomization.AllowGroup = false;
            this.gridViewFaxImport1.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewFaxImport1.OptionsDetail.ShowDetailTabs = false;
            this.gridViewFaxImport1.OptionsMenu.EnableColumnMenu = false;
            this.gridViewFaxImport1.OptionsMenu.EnableFooterMenu = false;
            this.gridViewFaxImport1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewFaxImport1.OptionsNavigation.UseTabKey = false;
            this.gridViewFaxImport1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ActiveFilterString;
            this.gridViewFaxImport1.OptionsView.ShowGroupPanel = false;
            this.gridViewFaxImport1.OptionsView.ShowIndicator = false;
            this.gridViewFaxImport1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewFaxImport1_CustomUnboundColumnData);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "#User";
            this.gridColumn1.FieldName = "User";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 82;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "#Extension";
            this.gridColumn2.FieldName = "ExtensionUnbound";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 277;
            // 
            // btnHelp
            // 
            this.btnHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHelp.Location = new System.Drawing.Point(446, 606);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 7;
            this.btnHelp.Text = "#Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnFaxImportClose
            // 
            this.btnFaxImportClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFaxImportClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFaxImportClose.Location = new System.Drawing.Point(366, 606);
            this.btnFaxImportClose.Name = "btnFaxImportClose";
            this.btnFaxImportClose.Size = new System.Drawing.Size(75, 23);
            this.btnFaxImportClose.TabIndex = 6;
            this.btnFaxImportClose.Text = "#Cancel";
            this.btnFaxImportClose.UseVisualStyleBackColor = true;
            // 
            // btnFaxImportOK
            // 
            this.btnFaxImportOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFaxImportOK.Location = new System.Drawing.Point(286, 606);
            this.btnFaxImportOK.Name = "btnFaxImportOK";
            this.btnFaxImportOK.Size = new System.Drawing.Size(75, 23);
            this.btnFaxImportOK.TabIndex = 5;
            this.btnFaxImportOK.Text = "#OK";
            this.btnFaxImportOK.UseVisualStyleBackColor = true;
            this.btnFaxImportOK.Click += new System.EventHandler(this.btnFaxImportOK_Click);
            // 
            // txtFaxImportPassword
            // 
            this.txtFaxImportPassword.Location = new System.Drawing.Point(160, 53);
            this.txtFaxImportPassword.Name = "txtFaxImportPassword";
            this.txtFaxImportPassword.PasswordChar = '*';
            this.txtFaxImportPassword.Size = new System.Drawing.Size(350, 20);
            this.txtFaxImportPassword.TabIndex = 3;
            // 
            // lblFaxImportPassword
            // 
            this.lblFaxImportPassword.AutoSize = true;
            this.lblFaxImportPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFaxImportPassword.Location = new System.Drawing.Point(7, 56);
            this.lblFaxImportPassword.Name = "lblFaxImportPassword";
            this.lblFaxImportPassword.Size = new System.Drawing.Size(53, 13);
            this.lblFaxImportPassword.TabIndex = 2;
            this.lblFaxImportPassword.Text = "Pa&ssword";
            // 
            // txtFaxImportUser
            // 
            this.txtFaxImportUser.Location = new System.Drawing.Point(160, 27);
            this.txtFaxImportUser.Name = "txtFaxImportUser";
            this.txtFaxImportUser.Size = new System.Drawing.Size(350, 20);
            this.txtFaxImportUser.TabIndex = 1;
            // 
            // lblFaxImportUser
            // 
            this.lblFaxImportUser.AutoSize = true;
            this.lblFaxImportUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFaxImportUser.Location = new System.Drawing.Point(7, 30);
            this.lblFaxImportUser.Name = "lblFaxImportUser";
            this.lblFaxImportUser.Size = new System.Drawing.Size(29, 13);
            this.lblFaxImportUser.TabIndex = 0;
            this.lblFaxImportUser.Text = "U&ser";
            // 
            // txtFaxImportDisplayName
            // 
            this.txtFaxImportDisplayName.Location = new System.Drawing.Point(180, 52);
            this.txtFaxImportDisplayName.Name = "txtFaxImportDisplayName";
            this.txtFaxImportDisplayName.Size = new System.Drawing.Size(332, 20);
            this.txtFaxImportDisplayName.TabIndex = 3;
            // 
            // lblFaxImportDisplayName
            // 
            this.lblFaxImportDisplayName.AutoSize = true;
            this.lblFaxImportDisplayName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFaxImportDisplayName.Location = new System.Drawing.Point(7, 56);
            this.lblFaxImportDisplayName.Name = "lblFaxImportDisplayName";
            this.lblFaxImportDisplayName.Size = new System.Drawing.Size(70, 13);
            this.lblFaxImportDisplayName.TabIndex = 2;
            this.lblFaxImportDisplayName.Text = "&Display name";
            // 
            // txtFaxImportHost
            // 
            this.txtFaxImportHost.Location = new System.Drawing.Point(180, 104);
            this.txtFaxImportHost.Name = "txtFaxImportHost";
            this.txtFaxImportHost.Size = new System.Drawing.Size(332, 20);
            this.txtFaxImportHost.TabIndex = 7;
            // 
            // lblFaxImportHost
            // 
            this.lblFaxImportHost.AutoSize = true;
            this.lblFaxImportHost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFaxImportHost.Location = new System.Drawing.Point(7, 108);
            this.lblFaxImportHost.Name = "lblFaxImportHost";
            this.lblFaxImportHost.Size = new System.Drawing.Size(29, 13);
            this.lblFaxImportHost.TabIndex = 6;
            this.lblFaxImportHost.Text = "&Host";
            // 
            // grpFaxImportFilter
            // 
            this.grpFaxImportFilter.Controls.Add(this.grdFaxImportFilter);
            this.grpFaxImportFilter.Controls.Add(this.btnFaxImportAddFilter);
            this.grpFaxImportFilter.Controls.Add(this.btnFaxImportRemoveFilter);
            this.grpFaxImportFilter.Location = new System.Drawing.Point(16, 326);
            this.grpFaxImportFilter.Name = "grpFaxImportFilter";
            this.grpFaxImportFilter.Size = new System.Drawing.Size(530, 238);
            this.grpFaxImportFilter.TabIndex = 3;
            this.grpFaxImportFilter.TabStop = false;
            this.grpFaxImportFilter.Text = "#Fax filter";
            // 
            // btnFaxImportAddFilter
            // 
            this.btnFaxImportAddFilter.Location = new System.Drawing.Point(393, 17);
            this.btnFaxImportAddFilter.Name = "btnFaxImportAddFilter";
            this.btnFaxImportAddFilter.Size = new System.Drawing.Size(100, 25);
            this.btnFaxImportAddFilter.TabIndex = 1;
            this.btnFaxImportAddFilter.Text = "#Add";
            this.btnFaxImportAddFilter.UseVisualStyleBackColor = true;
            this.btnFaxImportAddFilter.Click += new System.EventHandler(this.btnFaxImportAddFilter_Click);
            // 
            // btnFaxImportRemoveFilter
            // 
            this.btnFaxImportRemoveFilter.Enabled = false;
            this.btnFaxImportRemoveFilter.Location = new System.Drawing.Point(393, 48);
            this.btnFaxImportRemoveFilter.Name = "btnFaxImportRemoveFilter";
            this.btnFaxImportRemoveFilter.Size = new System.Drawing.Size(100, 25);
            this.btnFaxImportRemoveFilter.TabIndex = 2;
            this.btnFaxImportRemoveFilter.Text = "#Remove";
            this.btnFaxImportRemoveFilter.UseVisualStyleBackColor = true;
            this.btnFaxImportRemoveFilter.Click += new System.EventHandler(this.btnFaxImportRemoveFilter_Click);
            // 
            // btnFaxImportTest
            // 
            this.btnFaxImportTest.Location = new System.Drawing.Point(168, 570);
            this.btnFaxImportTest.Name = "btnFaxImportTest";
            this.btnFaxImportTest.Size = new System.Drawing.Size(235, 25);
            this.btnFaxImportTest.TabIndex = 4;
            this.btnFaxImportTest.Text = "#Edit";
            this.btnFaxImportTest.UseVisualStyleBackColor = true;
            this.btnFaxImportTest.Click += new System.EventHandler(this.btnFaxImportTest_Click);
            // 
            // grpWinAuth
            // 
            this.grpWinAuth.Controls.Add(this.txtWinPassword);
            this.grpWinAuth.Controls.Add(this.lblWinPassword);
            this.grpWinAuth.Controls.Add(this.txtWinUser);
            this.grpWinAuth.Controls.Add(this.lblWinUser);
            this.grpWinAuth.Location = new System.Drawing.Point(16, 234);
            this.grpWinAuth.Name = "grpWinAuth";
            this.grpWinAuth.Size = new System.Drawing.Size(530, 86);
            this.grpWinAuth.TabIndex = 2;
            this.grpWinAuth.TabStop = false;
            this.grpWinAuth.Text = "#Windows authentication";
            // 
            // txtWinPassword
            // 
            this.txtWinPassword.Location = new System.Drawing.Point(160, 53);
            this.txtWinPassword.Name = "txtWinPassword";
            this.txtWinPassword.PasswordChar = '*';
            this.txtWinPassword.Size = new System.Drawing.Size(350, 20);
            this.txtWinPassword.TabIndex = 3;
            // 
            // lblWinPassword
            // 
            this.lblWinPassword.AutoSize = true;
            this.lblWinPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWinPassword.Location = new System.Drawing.Point(6, 57);
            this.lblWinPassword.Name = "lblWinPassword";
            this.lblWinPassword.Size = new System.Drawing.Size(53, 13);
            this.lblWinPassword.TabIndex = 2;
            this.lblWinPassword.Text = "Pass&word";
            // 
            // txtWinUser
            // 
            this.txtWinUser.Location = new System.Drawing.Point(160, 27);
            this.txtWinUser.Name = "txtWinUser";
            this.txtWinUser.Size = new System.Drawing.Size(350, 20);
            this.txtWinUser.TabIndex = 1;
            // 
            // lblWinUser
            // 
            this.lblWinUser.AutoSize = true;
            this.lblWinUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWinUser.Location = new System.Drawing.Point(7, 30);
            this.lblWinUser.Name = "lblWinUser";
            this.lblWinUser.Size = new System.Drawing.Size(29, 13);
            this.lblWinUser.TabIndex = 0;
            this.lblWinUser.Text = "Us&er";
            // 
            // grpFaxAuth
            // 
            this.grpFaxAuth.Controls.Add(this.txtFaxImportPassword);
            this.grpFaxAuth.Controls.Add(this.lblFaxImportUser);
            this.grpFaxAuth.Controls.Add(this.txtFaxImportUser);
            this.grpFaxAuth.Controls.Add(this.lblFaxImportPassword);
            this.grpFaxAuth.Location = new System.Drawing.Point(16, 142);
            this.grpFaxAuth.Name = "grpFaxAuth";
            this.grpFaxAuth.Size = new System.Drawing.Size(530, 86);
            this.grpFaxAuth.TabIndex = 1;
            this.grpFaxAuth.TabStop = false;
            this.grpFaxAuth.Text = "#Fax server authentication";
            // 
            // grpFaxServer
            // 
            this.grpFaxServer.Controls.Add(this.numPollCyle);
            this.grpFaxServer.Controls.Add(this.lblPollCycle);
            this.grpFaxServer.Controls.Add(this.cboType);
            this.grpFaxServer.Controls.Add(this.lblFaxServerType);
            this.grpFaxServer.Controls.Add(this.txtFaxImportDisplayName);
            this.grpFaxServer.Controls.Add(this.lblFaxImportDisplayName);
            this.grpFaxServer.Controls.Add(this.lblFaxImportHost);
            this.grpFaxServer.Controls.Add(this.txtFaxImportHost);
            this.grpFaxServer.Location = new System.Drawing.Point(16, 3);
            this.grpFaxServer.Name = "grpFaxServer";
            this.grpFaxServer.Size = new System.Drawing.Size(530, 133);
            this.grpFaxServer.TabIndex = 0;
            this.grpFaxServer.TabStop = false;
            this.grpFaxServer.Text = "#Fax server";

            // 
            // numPollCyle
            // 
            this.numPollCyle.DefaultValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPollCyle.Location = new System.Drawing.Point(180, 78);
            this.numPollCyle.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.numPollCyle.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numPollCyle.Name = "numPollCyle";
            this.numPollCyle.Size = new System.Drawing.Size(69, 20);
            this.numPollCyle.TabIndex = 5;
            this.numPollCyle.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lblPollCycle
            // 
            this.lblPollCycle.AutoSize = true;
            this.lblPollCycle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPollCycle.Location = new System.Drawing.Point(7, 80);
            this.lblPollCycle.Name = "lblPollCycle";
            this.lblPollCycle.Size = new System.Drawing.Size(113, 13);
            this.lblPollCycle.TabIndex = 4;
            this.lblPollCycle.Text = "#Poll cycle in seconds";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(180, 26);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(206, 21);
            this.cboType.TabIndex = 1;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // lblFaxServerType
            // 
            this.lblFaxServerType.AutoSize = true;
            this.lblFaxServerType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFaxServerType.Location = new System.Drawing.Point(7, 30);
            this.lblFaxServerType.Name = "lblFaxServerType";
            this.lblFaxServerType.Size = new System.Drawing.Size(38, 13);
            this.lblFaxServerType.TabIndex = 0;
            this.lblFaxServerType.Text = "#Type";
            // 
            // frmEditFaxImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFaxImportClose;
            this.ClientSize = new System.Drawing.Size(560, 638);
            this.Controls.Add(this.grpFaxServer);
            this.Controls.Add(this.grpFaxAuth);
            this.Controls.Add(this.grpWinAuth);
            this.Controls.Add(this.grpFaxImportFilter);
            this.Controls.Add(this.btnFaxImportTest);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnFaxImportClose);
            this.Controls.Add(this.btnFaxImportOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditFaxImport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditFaxImport";
            this.Load += new System.EventHandler(this.frmEditFaxImport_Load);
            this.Shown += new System.EventHandler(this.frmEditFaxImport_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(frmEditFaxImport_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFaxImport2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFaxImportFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFaxImport1)).EndInit();
            this.grpFaxImportFilter.ResumeLayout(false);
            this.grpWinAuth.ResumeLayout(false);
            this.grpWinAuth.PerformLayout();
            this.grpFaxAuth.ResumeLayout(false);
            this.grpFaxAuth.PerformLayout();
            this.grpFaxServer.ResumeLayout(false);
            this.grpFaxServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPollCyle)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    partial class frmCaptureCredentials
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCaptureCredentials));
            this.grpKCUserProfile = new System.Windows.Forms.GroupBox();
            this.btnTestKCCredentials = new System.Windows.Forms.Button();
            this.txtKCPassword = new System.Windows.Forms.TextBox();
            this.cboKCUserId = new System.Windows.Forms.ComboBox();
            this.lblKCUserId = new System.Windows.Forms.Label();
            this.lblKCPassword = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpCalreMexSettings = new System.Windows.Forms.GroupBox();
            this.numCacheImport = new System.Windows.Forms.NumericUpDown();
            this.chkCacheImport = new System.Windows.Forms.CheckBox();
            this.lblKCPoolSize = new System.Windows.Forms.Label();
            this.lblCacheImport = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpTimeConversion = new System.Windows.Forms.GroupBox();
            this.lblUseUtcTime = new System.Windows.Forms.Label();
            this.chkUseUtcTime = new System.Windows.Forms.CheckBox();
            this.grpKICInstance = new System.Windows.Forms.GroupBox();
            this.lblInstanceCount = new System.Windows.Forms.Label();
            this.numInstanceCount = new System.Windows.Forms.NumericUpDown();
            this.grpLogConfiguration = new System.Windows.Forms.GroupBox();
            this.lblLogPath = new System.Windows.Forms.Label();
            this.lblLogLevel = new System.Windows.Forms.Label();
            this.txtLogPath = new System.Windows.Forms.TextBox();
            this.cboLogLevel = new System.Windows.Forms.ComboBox();
            this.btnBrowseLogPath = new System.Windows.Forms.Button();
            this.grpKCUserProfile.SuspendLayout();
            this.grpCalreMexSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCacheImport)).BeginInit();
            this.grpTimeConversion.SuspendLayout();
            this.grpKICInstance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInstanceCount)).BeginInit();
            this.grpLogConfiguration.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpKCUserProfile
            // 
            this.grpKCUserProfile.Controls.Add(this.btnTestKCCredentials);
            this.grpKCUserProfile.Controls.Add(this.txtKCPassword);
            this.grpKCUserProfile.Controls.Add(this.cboKCUserId);
            this.grpKCUserProfile.Controls.Add(this.lblKCUserId);
            this.grpKCUserProfile.Controls.Add(this.lblKCPassword);
            this.grpKCUserProfile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grpKCUserProfile, "grpKCUserProfile");
            this.grpKCUserProfile.Name = "grpKCUserProfile";
            this.grpKCUserProfile.TabStop = false;
            // 
            // btnTestKCCredentials
            // 
            resources.ApplyResources(this.btnTestKCCredentials, "btnTestKCCredentials");
            this.btnTestKCCredentials.Name = "btnTestKCCredentials";
            this.btnTestKCCredentials.UseVisualStyleBackColor = true;
            this.btnTestKCCredentials.Click += new System.EventHandler(this.btnTestKCCredentials_Click);
            // 
            // txtKCPassword
            // 
            resources.ApplyResources(this.txtKCPassword, "txtKCPassword");
            this.txtKCPassword.Name = "txtKCPassword";
            // 
            // cboKCUserId
            // 
            this.cboKCUserId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKCUserId.FormattingEnabled = true;
            resources.ApplyResources(this.cboKCUserId, "cboKCUserId");
            this.cboKCUserId.Name = "cboKCUserId";
            this.cboKCUserId.SelectedIndexChanged += new System.EventHandler(this.cboUserId_SelectedIndexChanged);
            // 
            // lblKCUserId
            // 
            resources.ApplyResources(this.lblKCUserId, "lblKCUserId");
            this.lblKCUserId.Name = "lblKCUserId";
            // 
            // lblKCPassword
            // 
            resources.ApplyResources(this.lblKCPassword, "lblKCPassword");
            this.lblKCPassword.Name = "lblKCPassword";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpCalreMexSettings
            // 
            this.grpCalreMexSettings.Controls.Add(this.numCacheImport);
            this.grpCalreMexSettings.Controls.Add(this.chkCacheImport);
            this.grpCalreMexSettings.Controls.Add(this.lblKCPoolSize);
            this.grpCalreMexSettings.Controls.Add(this.lblCacheImport);
            this.grpCalreMexSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grpCalreMexSettings, "grpCalreMexSettings");
            this.grpCalreMexSettings.Name = "grpCalreMexSettings";
            this.grpCalreMexSettings.TabStop = false;
            // 
            // numCacheImport
            // 
            resources.ApplyResources(this.numCacheImport, "numCacheImport");
            this.numCacheImport.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numCacheImport.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCacheImport.Name = "numCacheImport";
            this.numCacheImport.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkCacheImport
            // 
            resources.ApplyResources(this.chkCacheImport, "chkCacheImport");
            this.chkCacheImport.Name = "chkCacheImport";
            this.chkCacheImport.UseVisualStyleBackColor = true;
            // 
            // lblKCPoolSize
            // 
            resources.ApplyResources(this.lblKCPoolSize, "lblKCPoolSize");
            this.lblKCPoolSize.Name = "lblKCPoolSize";
            // 
            // lblCacheImport
            // 
            resources.ApplyResources(this.lblCacheImport, "lblCacheImport");
            this.lblCacheImport.Name = "lblCacheImport";
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // grpTimeConversion
            // 
            this.grpTimeConversion.Controls.Add(this.lblUseUtcTime);
            this.grpTimeConversion.Controls.Add(this.chkUseUtcTime);
            resources.ApplyResources(this.grpTimeConversion, "grpTimeConversion");
            this.grpTimeConversion.Name = "grpTimeConversion";
            this.grpTimeConversion.TabStop = false;
            // 
            // lblUseUtcTime
            // 
            resources.ApplyResources(this.lblUseUtcTime, "lblUseUtcTime");
            this.lblUseUtcTime.Name = "lblUseUtcTime";
            // 
            // chkUseUtcTime
            // 
            resources.ApplyResources(this.chkUseUtcTime, "chkUseUtcTime");
            this.chkUseUtcTime.Name = "chkUseUtcTime";
            this.chkUseUtcTime.UseVisualStyleBackColor = true;
            // 
            // grpKICInstance
            // 
            this.grpKICInstance.Controls.Add(this.lblInstanceCount);
            this.grpKICInstance.Controls.Add(this.numInstanceCount);
            resources.ApplyResources(this.grpKICInstance, "grpKICInstance");
            this.grpKICInstance.Name = "grpKICInstance";
            this.grpKICInstance.TabStop = false;
            // 
            // lblInstanceCount
            // 
            resources.ApplyResources(this.lblInstanceCount, "lblInstanceCount");
            this.lblInstanceCount.Name = "lblInstanceCount";
            // 
            // numInstanceCount
            // 
            resources.ApplyResources(this.numInstanceCount, "numInstanceCount");
            this.numInstanceCount.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numInstanceCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numInstanceCount.Name = "numInstanceCount";
            this.numInstanceCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // grpLogConfiguration
            // 
            this.grpLogConfiguration.Controls.Add(this.btnBrowseLogPath);
            this.grpLogConfiguration.Controls.Add(this.cboLogLevel);
            this.grpLogConfiguration.Controls.Add(this.txtLogPath);
            this.grpLogConfiguration.Controls.Add(this.lblLogPath);
            this.grpLogConfiguration.Controls.Add(this.lblLogLevel);
            this.grpLogConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grpLogConfiguration, "grpLogConfiguration");
            this.grpLogConfiguration.Name = "grpLogConfiguration";
            this.grpLogConfiguration.TabStop = false;
            // 
            // lblLogPath
            // 
            resources.ApplyResources(this.lblLogPath, "lblLogPath");
            this.lblLogPath.Name = "lblLogPath";
            // 
            // lblLogLevel
            // 
            resources.ApplyResources(this.lblLogLevel, "lblLogLevel");
            this.lblLogLevel.Name = "lblLogLevel";
            // 
            // txtLogPath
            // 
            resources.ApplyResources(this.txtLogPath, "txtLogPath");
            this.txtLogPath.Name = "txtLogPath";
            // 
            // cboLogLevel
            // 
            this.cboLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLogLevel.FormattingEnabled = true;
            this.cboLogLevel.Items.AddRange(new object[] {
            resources.GetString("cboLogLevel.Items"),
            resources.GetString("cboLogLevel.Items1")});
            resources.ApplyResources(this.cboLogLevel, "cboLogLevel");
            this.cboLogLevel.Name = "cboLogLevel";
            // 
            // btnBrowseLogPath
            // 
            resources.ApplyResources(this.btnBrowseLogPath, "btnBrowseLogPath");
            this.btnBrowseLogPath.Name = "btnBrowseLogPath";
            this.btnBrowseLogPath.UseVisualStyleBackColor = true;
            this.btnBrowseLogPath.Click += new System.EventHandler(this.btnBrowseLogPath_Click);
            // 
            // frmCaptureCredentials
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.grpLogConfiguration);
            this.Controls.Add(this.grpKICInstance);
            this.Controls.Add(this.grpTimeConversion);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.grpCalreMexSettings);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpKCUserProfile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "frmCaptureCredentials";
            this.Load += new System.EventHandler(this.frmCaptureCredentials_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmCaptureCredentials_HelpRequested);
            this.grpKCUserProfile.ResumeLayout(false);
            this.grpKCUserProfile.PerformLayout();
            this.grpCalreMexSettings.ResumeLayout(false);
            this.grpCalreMexSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCacheImport)).EndInit();
            this.grpTimeConversion.ResumeLayout(false);
            this.grpTimeConversion.PerformLayout();
            this.grpKICInstance.ResumeLayout(false);
            this.grpKICInstance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInstanceCount)).EndInit();
            this.grpLogConfiguration.ResumeLayout(false);
            this.grpLogConfiguration.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpKCUserProfile;
        private System.Windows.Forms.Button btnTestKCCredentials;
        private System.Windows.Forms.TextBox txtKCPassword;
        private System.Windows.Forms.ComboBox cboKCUserId;
        private System.Windows.Forms.Label lblKCUserId;
        private System.Windows.Forms.Label lblKCPassword;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpCalreMexSettings;
        private System.Windows.Forms.NumericUpDown numCacheImport;
        private System.Windows.Forms.CheckBox chkCacheImport;
        private System.Windows.Forms.Label lblKCPoolSize;
        private System.Windows.Forms.Label lblCacheImport;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox grpTimeConversion;
        private System.Windows.Forms.CheckBox chkUseUtcTime;
        private System.Windows.Forms.Label lblUseUtcTime;
        private System.Windows.Forms.GroupBox grpKICInstance;
        private System.Windows.Forms.Label lblInstanceCount;
        private System.Windows.Forms.NumericUpDown numInstanceCount;
        private System.Windows.Forms.GroupBox grpLogConfiguration;
        private System.Windows.Forms.Label lblLogPath;
        private System.Windows.Forms.Label lblLogLevel;
        private System.Windows.Forms.ComboBox cboLogLevel;
        private System.Windows.Forms.TextBox txtLogPath;
        private System.Windows.Forms.Button btnBrowseLogPath;
    }
}

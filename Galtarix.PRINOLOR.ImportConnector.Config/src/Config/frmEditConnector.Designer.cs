namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// deals with UI related to editing a connection
    /// </summary>
    public partial class frmEditConnector
    {	
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
	
        /// <summary>
        /// Label twsUrl
        /// </summary>
        private System.Windows.Forms.Label lblTwsUrl;
        /// <summary>
        /// Button test connectioin
        /// </summary>
        protected System.Windows.Forms.Button btnTestConn;
        /// <summary>
        /// LablConnectionName
        /// </summary>
        private System.Windows.Forms.Label lblConnectionName;
        protected System.Windows.Forms.Label lblToTime;
        /// <summary>
        /// from
        /// </summary>
        protected System.Windows.Forms.DateTimePicker timeOperatingFrom;
        private System.Windows.Forms.Label lblPollInterval;
        /// <summary>
        /// number timeout
        /// </summary>
        public System.Windows.Forms.NumericUpDown numConfirmationTimeout;
        /// <summary>
        /// lbl polling interval
        /// </summary>
        private System.Windows.Forms.Label lblPollIntervalSec;
        /// <summary>
        /// number polling interval
        /// </summary>
        protected System.Windows.Forms.NumericUpDown numPollingInterval;
        /// <summary>
        /// label seconds
        /// </summary>
        protected System.Windows.Forms.Label lblConfirmationTimeoutSec;
        /// <summary>
        /// label confirmation timeout
        /// </summary>
        protected System.Windows.Forms.Label lblConfTimeout;
        /// <summary>
        /// tabsrc
        /// </summary>
        protected System.Windows.Forms.TabPage tabSrc;
        /// <summary>
        /// tabmessages
        /// </summary>
        protected System.Windows.Forms.TabControl tabMessageSource;
        protected System.Windows.Forms.TabPage tabDestMappings;
        protected System.Windows.Forms.TextBox txtConnectorName;
        protected System.Windows.Forms.TextBox txtTwsUrl;
        protected System.Windows.Forms.GroupBox grpConnection;
        protected System.Windows.Forms.Label lblOperatingTime;
        protected System.Windows.Forms.CheckBox chkOperatingTime;

        protected System.Windows.Forms.Label lblDefaultDestination;
        protected System.Windows.Forms.ComboBox cboDefaultDestination;
        protected System.Windows.Forms.Button btnSaveConnection;

        protected System.Windows.Forms.DateTimePicker timeOperatingTo;
        protected System.Windows.Forms.Button btnCancelConnection;
        protected System.Windows.Forms.Button btnHelp;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditConnector));
            this.tabMessageSource = new System.Windows.Forms.TabControl();
            this.tabSrc = new System.Windows.Forms.TabPage();
            this.grpConnection = new System.Windows.Forms.GroupBox();
            this.lblPollInterval = new System.Windows.Forms.Label();
            this.numConfirmationTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblPollIntervalSec = new System.Windows.Forms.Label();
            this.numPollingInterval = new System.Windows.Forms.NumericUpDown();
            this.lblConfirmationTimeoutSec = new System.Windows.Forms.Label();
            this.lblConfTimeout = new System.Windows.Forms.Label();
            this.lblToTime = new System.Windows.Forms.Label();
            this.lblOperatingTime = new System.Windows.Forms.Label();
            this.chkOperatingTime = new System.Windows.Forms.CheckBox();
            this.timeOperatingFrom = new System.Windows.Forms.DateTimePicker();
            this.timeOperatingTo = new System.Windows.Forms.DateTimePicker();
            this.txtConnectorName = new System.Windows.Forms.TextBox();
            this.txtTwsUrl = new System.Windows.Forms.TextBox();
            this.lblTwsUrl = new System.Windows.Forms.Label();
            this.lblConnectionName = new System.Windows.Forms.Label();
            this.btnTestConn = new System.Windows.Forms.Button();
            this.tabDestMappings = new System.Windows.Forms.TabPage();
            this.lblDefaultDestination = new System.Windows.Forms.Label();
            this.cboDefaultDestination = new System.Windows.Forms.ComboBox();
            this.btnSaveConnection = new System.Windows.Forms.Button();
            this.btnCancelConnection = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.tabMessageSource.SuspendLayout();
            this.tabSrc.SuspendLayout();
            this.grpConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numConfirmationTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPollingInterval)).BeginInit();
            this.tabDestMappings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMessageSource
            // 
            this.tabMessageSource.Controls.Add(this.tabSrc);
            this.tabMessageSource.Controls.Add(this.tabDestMappings);
            resources.ApplyResources(this.tabMessageSource, "tabMessageSource");
            this.tabMessageSource.Name = "tabMessageSource";
            this.tabMessageSource.SelectedIndex = 0;
            // 
            // tabSrc
            // 
            this.tabSrc.Controls.Add(this.grpConnection);
            resources.ApplyResources(this.tabSrc, "tabSrc");
            this.tabSrc.Name = "tabSrc";
            this.tabSrc.UseVisualStyleBackColor = true;
            // 
            // grpConnection
            // 
            this.grpConnection.Controls.Add(this.lblPollInterval);
            this.grpConnection.Controls.Add(this.numConfirmationTimeout);
            this.grpConnection.Controls.Add(this.lblPollIntervalSec);
            this.grpConnection.Controls.Add(this.numPollingInterval);
            this.grpConnection.Controls.Add(this.lblConfirmationTimeoutSec);
            this.grpConnection.Controls.Add(this.lblConfTimeout);
            this.grpConnection.Controls.Add(this.lblToTime);
            this.grpConnection.Controls.Add(this.lblOperatingTime);
            this.grpConnection.Controls.Add(this.chkOperatingTime);
            this.grpConnection.Controls.Add(this.timeOperatingFrom);
            this.grpConnection.Controls.Add(this.timeOperatingTo);
            this.grpConnection.Controls.Add(this.txtConnectorName);
            this.grpConnection.Controls.Add(this.txtTwsUrl);
            this.grpConnection.Controls.Add(this.lblTwsUrl);
            this.grpConnection.Controls.Add(this.lblConnectionName);
            this.grpConnection.Controls.Add(this.btnTestConn);
            this.grpConnection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.grpConnection, "grpConnection");
            this.grpConnection.Name = "grpConnection";
            this.grpConnection.TabStop = false;
            // 
            // lblPollInterval
            // 
            resources.ApplyResources(this.lblPollInterval, "lblPollInterval");
            this.lblPollInterval.Name = "lblPollInterval";
            // 
            // numConfirmationTimeout
            // 
            this.numConfirmationTimeout.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            resources.ApplyResources(this.numConfirmationTimeout, "numConfirmationTimeout");
            this.numConfirmationTimeout.Maximum = new decimal(new int[] {
            2592000,
            0,
            0,
            0});
            this.numConfirmationTimeout.Name = "numConfirmationTimeout";
            this.numConfirmationTimeout.TabStop = false;
            this.numConfirmationTimeout.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // lblPollIntervalSec
            // 
            resources.ApplyResources(this.lblPollIntervalSec, "lblPollIntervalSec");
            this.lblPollIntervalSec.Name = "lblPollIntervalSec";
            // 
            // numPollingInterval
            // 
            this.numPollingInterval.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            resources.ApplyResources(this.numPollingInterval, "numPollingInterval");
            this.numPollingInterval.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPollingInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPollingInterval.Name = "numPollingInterval";
            this.numPollingInterval.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // lblConfirmationTimeoutSec
            // 
            resources.ApplyResources(this.lblConfirmationTimeoutSec, "lblConfirmationTimeoutSec");
            this.lblConfirmationTimeoutSec.Name = "lblConfirmationTimeoutSec";
            // 
            // lblConfTimeout
            // 
            resources.ApplyResources(this.lblConfTimeout, "lblConfTimeout");
            this.lblConfTimeout.Name = "lblConfTimeout";
            // 
            // lblToTime
            // 
            resources.ApplyResources(this.lblToTime, "lblToTime");
            this.lblToTime.Name = "lblToTime";
            // 
            // lblOperatingTime
            // 
            resources.ApplyResources(this.lblOperatingTime, "lblOperatingTime");
            this.lblOperatingTime.Name = "lblOperatingTime";
            // 
            // chkOperatingTime
            // 
            resources.ApplyResources(this.chkOperatingTime, "chkOperatingTime");
            this.chkOperatingTime.Name = "chkOperatingTime";
            this.chkOperatingTime.UseVisualStyleBackColor = true;
            this.chkOperatingTime.CheckedChanged += new System.EventHandler(this.chkOperatingTime_CheckedChanged);
            // 
            // timeOperatingFrom
            // 
            resources.ApplyResources(this.timeOperatingFrom, "timeOperatingFrom");
            this.timeOperatingFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeOperatingFrom.Name = "timeOperatingFrom";
            this.timeOperatingFrom.Value = new System.DateTime(2009, 10, 9, 0, 0, 0, 0);
            // 
            // timeOperatingTo
            // 
            resources.ApplyResources(this.timeOperatingTo, "timeOperatingTo");
            this.timeOperatingTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeOperatingTo.Name = "timeOperatingTo";
            this.timeOperatingTo.Value = new System.DateTime(2009, 10, 9, 23, 59, 0, 0);
            // 
            // txtConnectorName
            // 
            resources.ApplyResources(this.txtConnectorName, "txtConnectorName");
            this.txtConnectorName.Name = "txtConnectorName";
            // 
            // txtTwsUrl
            // 
            resources.ApplyResources(this.txtTwsUrl, "txtTwsUrl");
            this.txtTwsUrl.Name = "txtTwsUrl";
            // 
            // lblTwsUrl
            // 
            resources.ApplyResources(this.lblTwsUrl, "lblTwsUrl");
            this.lblTwsUrl.Name = "lblTwsUrl";
            // 
            // lblConnectionName
            // 
            resources.ApplyResources(this.lblConnectionName, "lblConnectionName");
            this.lblConnectionName.Name = "lblConnectionName";
            // 
            // btnTestConn
            // 
            resources.ApplyResources(this.btnTestConn, "btnTestConn");
            this.btnTestConn.Name = "btnTestConn";
            this.btnTestConn.UseVisualStyleBackColor = true;
            this.btnTestConn.Click += new System.EventHandler(this.btnTestConn_Click);
            // 
            // tabDestMappings
            // 
            this.tabDestMappings.Controls.Add(this.lblDefaultDestination);
            this.tabDestMappings.Controls.Add(this.cboDefaultDestination);
            resources.ApplyResources(this.tabDestMappings, "tabDestMappings");
            this.tabDestMappings.Name = "tabDestMappings";
            this.tabDestMappings.UseVisualStyleBackColor = true;
            // 
            // lblDefaultDestination
            // 
            resources.ApplyResources(this.lblDefaultDestination, "lblDefaultDestination");
            this.lblDefaultDestination.Name = "lblDefaultDestination";
            // 
            // cboDefaultDestination
            // 
            this.cboDefaultDestination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDefaultDestination.FormattingEnabled = true;
            resources.ApplyResources(this.cboDefaultDestination, "cboDefaultDestination");
            this.cboDefaultDestination.Name = "cboDefaultDestination";
            // 
            // btnSaveConnection
            // 
            resources.ApplyResources(this.btnSaveConnection, "btnSaveConnection");
            this.btnSaveConnection.Name = "btnSaveConnection";
            this.btnSaveConnection.UseVisualStyleBackColor = true;
            this.btnSaveConnection.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancelConnection
            // 
            this.btnCancelConnection.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancelConnection, "btnCancelConnection");
            this.btnCancelConnection.Name = "btnCancelConnection";
            this.btnCancelConnection.UseVisualStyleBackColor = true;
            this.btnCancelConnection.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmEditConnector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelConnection;
            this.Controls.Add(this.tabMessageSource);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancelConnection);
            this.Controls.Add(this.btnSaveConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmEditConnector";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmEditConnector_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmEditConnector_HelpRequested);
            this.tabMessageSource.ResumeLayout(false);
            this.tabSrc.ResumeLayout(false);
            this.grpConnection.ResumeLayout(false);
            this.grpConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numConfirmationTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPollingInterval)).EndInit();
            this.tabDestMappings.ResumeLayout(false);
            this.tabDestMappings.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}

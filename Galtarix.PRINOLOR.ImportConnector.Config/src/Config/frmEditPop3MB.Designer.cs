namespace Galtarix.PRINOLOR.ImportConnector.Config
{
  partial class frmEditPop3MB
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnPop3OK;
    private System.Windows.Forms.Button btnPop3Close;
    private System.Windows.Forms.GroupBox grpPop3Mailbox;
    private System.Windows.Forms.Button btnTestPop3Connection;
    private System.Windows.Forms.Label lblPop3Host;
    private System.Windows.Forms.TextBox txtPop3DisplayName;
    private System.Windows.Forms.Label lblPop3DisplayName;
    private System.Windows.Forms.Button btnHelp;
    private System.Windows.Forms.ComboBox cboProtocol;
    private System.Windows.Forms.Label lblPop3Protocol;
    private System.Windows.Forms.Panel panelPop3Imap;
    private System.Windows.Forms.CheckBox chkPop3KeepMsg;
    private System.Windows.Forms.Label lblPop3KeepMsg;
    private System.Windows.Forms.Label lblPop3ProcessFolder;
    private System.Windows.Forms.TextBox txtPop3ProcessedFolderName;
    private System.Windows.Forms.TextBox txtPop3Password;
    private System.Windows.Forms.Label lblPop3Port;
    private System.Windows.Forms.TextBox txtPop3Port;
    private System.Windows.Forms.ComboBox cboPop3SSL;
    private System.Windows.Forms.Label lblPop3UserName;
    private System.Windows.Forms.Label lblPop3Password;
    private System.Windows.Forms.TextBox txtPop3UserName;
    private System.Windows.Forms.Label lblPop3SSL;
    private System.Windows.Forms.ComboBox cboImapMode;
    private System.Windows.Forms.Label lblImapMode;
    private System.Windows.Forms.Label lblPollCycle;
    private NumericUpDownEx numPollCyle;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Label lblEwsUrl;
    private System.Windows.Forms.TextBox txtPop3Host;
    private System.Windows.Forms.Label lblPollMailBox;
    private System.Windows.Forms.CheckBox chkPollSubFolders;
    private System.Windows.Forms.TextBox txtPollMailBox;
    private System.Windows.Forms.Label lblPollSubFolders;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditPop3MB));
      this.btnPop3OK = new System.Windows.Forms.Button();
      this.btnPop3Close = new System.Windows.Forms.Button();
      this.grpPop3Mailbox = new System.Windows.Forms.GroupBox();
      this.lblPollCycle = new System.Windows.Forms.Label();
      this.txtPop3Password = new System.Windows.Forms.TextBox();
      this.lblPop3Port = new System.Windows.Forms.Label();
      this.txtPop3Port = new System.Windows.Forms.TextBox();
      this.cboPop3SSL = new System.Windows.Forms.ComboBox();
      this.lblPop3UserName = new System.Windows.Forms.Label();
      this.lblPop3Password = new System.Windows.Forms.Label();
      this.txtPop3UserName = new System.Windows.Forms.TextBox();
      this.lblPop3SSL = new System.Windows.Forms.Label();
      this.panelPop3Imap = new System.Windows.Forms.Panel();
      this.lblPollMailBox = new System.Windows.Forms.Label();
      this.chkPollSubFolders = new System.Windows.Forms.CheckBox();
      this.txtPollMailBox = new System.Windows.Forms.TextBox();
      this.lblPollSubFolders = new System.Windows.Forms.Label();
      this.lblImapMode = new System.Windows.Forms.Label();
      this.chkPop3KeepMsg = new System.Windows.Forms.CheckBox();
      this.cboImapMode = new System.Windows.Forms.ComboBox();
      this.lblPop3KeepMsg = new System.Windows.Forms.Label();
      this.lblPop3ProcessFolder = new System.Windows.Forms.Label();
      this.txtPop3ProcessedFolderName = new System.Windows.Forms.TextBox();
      this.cboProtocol = new System.Windows.Forms.ComboBox();
      this.lblPop3Protocol = new System.Windows.Forms.Label();
      this.txtPop3DisplayName = new System.Windows.Forms.TextBox();
      this.lblPop3DisplayName = new System.Windows.Forms.Label();
      this.btnTestPop3Connection = new System.Windows.Forms.Button();
      this.lblPop3Host = new System.Windows.Forms.Label();
      this.lblEwsUrl = new System.Windows.Forms.Label();
      this.txtPop3Host = new System.Windows.Forms.TextBox();
      this.btnHelp = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.numPollCyle = new NumericUpDownEx(this.components);
      this.grpPop3Mailbox.SuspendLayout();
      this.panelPop3Imap.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numPollCyle)).BeginInit();
      this.SuspendLayout();
      // 
      // btnPop3OK
      // 
      resources.ApplyResources(this.btnPop3OK, "btnPop3OK");
      this.btnPop3OK.Name = "btnPop3OK";
      this.btnPop3OK.UseVisualStyleBackColor = true;
      this.btnPop3OK.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // btnPop3Close
      // 
      this.btnPop3Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.btnPop3Close, "btnPop3Close");
      this.btnPop3Close.Name = "btnPop3Close";
      this.btnPop3Close.UseVisualStyleBackColor = true;
      this.btnPop3Close.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // grpPop3Mailbox
      // 
      this.grpPop3Mailbox.Controls.Add(this.numPollCyle);
      this.grpPop3Mailbox.Controls.Add(this.lblPollCycle);
      this.grpPop3Mailbox.Controls.Add(this.txtPop3Password);
      this.grpPop3Mailbox.Controls.Add(this.lblPop3Port);
      this.grpPop3Mailbox.Controls.Add(this.txtPop3Port);
      this.grpPop3Mailbox.Controls.Add(this.cboPop3SSL);
      this.grpPop3Mailbox.Controls.Add(this.lblPop3UserName);
      this.grpPop3Mailbox.Controls.Add(this.lblPop3Password);
      this.grpPop3Mailbox.Controls.Add(this.txtPop3UserName);
      this.grpPop3Mailbox.Controls.Add(this.lblPop3SSL);
      this.grpPop3Mailbox.Controls.Add(this.panelPop3Imap);
      this.grpPop3Mailbox.Controls.Add(this.cboProtocol);
      this.grpPop3Mailbox.Controls.Add(this.lblPop3Protocol);
      this.grpPop3Mailbox.Controls.Add(this.txtPop3DisplayName);
      this.grpPop3Mailbox.Controls.Add(this.lblPop3DisplayName);
      this.grpPop3Mailbox.Controls.Add(this.btnTestPop3Connection);
      this.grpPop3Mailbox.Controls.Add(this.lblPop3Host);
      this.grpPop3Mailbox.Controls.Add(this.lblEwsUrl);
      this.grpPop3Mailbox.Controls.Add(this.txtPop3Host);
      this.grpPop3Mailbox.FlatStyle = System.Windows.Forms.FlatStyle.System;
      resources.ApplyResources(this.grpPop3Mailbox, "grpPop3Mailbox");
      this.grpPop3Mailbox.Name = "grpPop3Mailbox";
      this.grpPop3Mailbox.TabStop = false;
      // 
      // lblPollCycle
      // 
      resources.ApplyResources(this.lblPollCycle, "lblPollCycle");
      this.lblPollCycle.Name = "lblPollCycle";
      // 
      // txtPop3Password
      // 
      resources.ApplyResources(this.txtPop3Password, "txtPop3Password");
      this.txtPop3Password.Name = "txtPop3Password";
      // 
      // lblPop3Port
      // 
      resources.ApplyResources(this.lblPop3Port, "lblPop3Port");
      this.lblPop3Port.Name = "lblPop3Port";
      // 
      // txtPop3Port
      // 
      resources.ApplyResources(this.txtPop3Port, "txtPop3Port");
      this.txtPop3Port.Name = "txtPop3Port";
      // 
      // cboPop3SSL
      // 
      this.cboPop3SSL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboPop3SSL.FormattingEnabled = true;
      resources.ApplyResources(this.cboPop3SSL, "cboPop3SSL");
      this.cboPop3SSL.Name = "cboPop3SSL";
      // 
      // lblPop3UserName
      // 
      resources.ApplyResources(this.lblPop3UserName, "lblPop3UserName");
      this.lblPop3UserName.Name = "lblPop3UserName";
      // 
      // lblPop3Password
      // 
      resources.ApplyResources(this.lblPop3Password, "lblPop3Password");
      this.lblPop3Password.Name = "lblPop3Password";
      // 
      // txtPop3UserName
      // 
      resources.ApplyResources(this.txtPop3UserName, "txtPop3UserName");
      this.txtPop3UserName.Name = "txtPop3UserName";
      // 
      // lblPop3SSL
      // 
      resources.ApplyResources(this.lblPop3SSL, "lblPop3SSL");
      this.lblPop3SSL.Name = "lblPop3SSL";
      // 
      // panelPop3Imap
      // 
      this.panelPop3Imap.Controls.Add(this.lblPollMailBox);
      this.panelPop3Imap.Controls.Add(this.chkPollSubFolders);
      this.panelPop3Imap.Controls.Add(this.txtPollMailBox);
      this.panelPop3Imap.Controls.Add(this.lblPollSubFolders);
      this.panelPop3Imap.Controls.Add(this.lblImapMode);
      this.panelPop3Imap.Controls.Add(this.chkPop3KeepMsg);
      this.panelPop3Imap.Controls.Add(this.cboImapMode);
      this.panelPop3Imap.Controls.Add(this.lblPop3KeepMsg);
      this.panelPop3Imap.Controls.Add(this.lblPop3ProcessFolder);
      this.panelPop3Imap.Controls.Add(this.txtPop3ProcessedFolderName);
      resources.ApplyResources(this.panelPop3Imap, "panelPop3Imap");
      this.panelPop3Imap.Name = "panelPop3Imap";
      // 
      // lblPollMailBox
      // 
      resources.ApplyResources(this.lblPollMailBox, "lblPollMailBox");
      this.lblPollMailBox.Name = "lblPollMailBox";
      // 
      // chkPollSubFolders
      // 
      resources.ApplyResources(this.chkPollSubFolders, "chkPollSubFolders");
      this.chkPollSubFolders.Name = "chkPollSubFolders";
      this.chkPollSubFolders.UseVisualStyleBackColor = true;
      // 
      // txtPollMailBox
      // 
      resources.ApplyResources(this.txtPollMailBox, "txtPollMailBox");
      this.txtPollMailBox.Name = "txtPollMailBox";
      // 
      // lblPollSubFolders
      // 
      resources.ApplyResources(this.lblPollSubFolders, "lblPollSubFolders");
      this.lblPollSubFolders.Name = "lblPollSubFolders";
      // 
      // lblImapMode
      // 
      resources.ApplyResources(this.lblImapMode, "lblImapMode");
      this.lblImapMode.Name = "lblImapMode";
      // 
      // chkPop3KeepMsg
      // 
      resources.ApplyResources(this.chkPop3KeepMsg, "chkPop3KeepMsg");
      this.chkPop3KeepMsg.Name = "chkPop3KeepMsg";
      this.chkPop3KeepMsg.UseVisualStyleBackColor = true;
      this.chkPop3KeepMsg.CheckedChanged += new System.EventHandler(this.chkPop3KeepMsg_CheckedChanged);
      // 
      // cboImapMode
      // 
      this.cboImapMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboImapMode.FormattingEnabled = true;
      resources.ApplyResources(this.cboImapMode, "cboImapMode");
      this.cboImapMode.Name = "cboImapMode";
      // 
      // lblPop3KeepMsg
      // 
      resources.ApplyResources(this.lblPop3KeepMsg, "lblPop3KeepMsg");
      this.lblPop3KeepMsg.Name = "lblPop3KeepMsg";
      // 
      // lblPop3ProcessFolder
      // 
      resources.ApplyResources(this.lblPop3ProcessFolder, "lblPop3ProcessFolder");
      this.lblPop3ProcessFolder.Name = "lblPop3ProcessFolder";
      // 
      // txtPop3ProcessedFolderName
      // 
      resources.ApplyResources(this.txtPop3ProcessedFolderName, "txtPop3ProcessedFolderName");
      this.txtPop3ProcessedFolderName.Name = "txtPop3ProcessedFolderName";
      this.txtPop3ProcessedFolderName.ShortcutsEnabled = false;
      this.txtPop3ProcessedFolderName.TextChanged += new System.EventHandler(this.txtPop3ProcessedFolderName_TextChanged);
      this.txtPop3ProcessedFolderName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPop3ProcessedFolderName_KeyPress);
      // 
      // cboProtocol
      // 
      this.cboProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboProtocol.FormattingEnabled = true;
      resources.ApplyResources(this.cboProtocol, "cboProtocol");
      this.cboProtocol.Name = "cboProtocol";
      this.cboProtocol.SelectedIndexChanged += new System.EventHandler(this.cboProtocol_SelectedIndexChanged);
      // 
      // lblPop3Protocol
      // 
      resources.ApplyResources(this.lblPop3Protocol, "lblPop3Protocol");
      this.lblPop3Protocol.Name = "lblPop3Protocol";
      // 
      // txtPop3DisplayName
      // 
      resources.ApplyResources(this.txtPop3DisplayName, "txtPop3DisplayName");
      this.txtPop3DisplayName.Name = "txtPop3DisplayName";
      // 
      // lblPop3DisplayName
      // 
      resources.ApplyResources(this.lblPop3DisplayName, "lblPop3DisplayName");
      this.lblPop3DisplayName.Name = "lblPop3DisplayName";
      // 
      // btnTestPop3Connection
      // 
      resources.ApplyResources(this.btnTestPop3Connection, "btnTestPop3Connection");
      this.btnTestPop3Connection.Name = "btnTestPop3Connection";
      this.btnTestPop3Connection.UseVisualStyleBackColor = true;
      this.btnTestPop3Connection.Click += new System.EventHandler(this.btnTestPop3Connection_Click);
      // 
      // lblPop3Host
      // 
      resources.ApplyResources(this.lblPop3Host, "lblPop3Host");
      this.lblPop3Host.Name = "lblPop3Host";
      // 
      // lblEwsUrl
      // 
      resources.ApplyResources(this.lblEwsUrl, "lblEwsUrl");
      this.lblEwsUrl.Name = "lblEwsUrl";
      // 
      // txtPop3Host
      // 
      resources.ApplyResources(this.txtPop3Host, "txtPop3Host");
      this.txtPop3Host.Name = "txtPop3Host";
      // 
      // btnHelp
      // 
      resources.ApplyResources(this.btnHelp, "btnHelp");
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.UseVisualStyleBackColor = true;
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // numPollCyle
      // 
      this.numPollCyle.DefaultValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      resources.ApplyResources(this.numPollCyle, "numPollCyle");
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
      this.numPollCyle.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
      // 
      // frmEditPop3MB
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnPop3Close;
      this.Controls.Add(this.btnHelp);
      this.Controls.Add(this.grpPop3Mailbox);
      this.Controls.Add(this.btnPop3Close);
      this.Controls.Add(this.btnPop3OK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.MaximizeBox = false;
      this.Name = "frmEditPop3MB";
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.frmEditDestMapping_Load);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmEditPop3MB_HelpRequested);
      this.grpPop3Mailbox.ResumeLayout(false);
      this.grpPop3Mailbox.PerformLayout();
      this.panelPop3Imap.ResumeLayout(false);
      this.panelPop3Imap.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numPollCyle)).EndInit();
      this.ResumeLayout(false);
    }
  }
}

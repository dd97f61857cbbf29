/*
 * Edits one folder import entry of a connection in a modal dialog. The constructor builds and
 * localizes the controls and keeps references to the configuration, the connection and the entry
 * being edited. The Load event fills the controls from that entry. From then on, the
 * CheckedChanged handlers keep dependent controls enabled or disabled. OK builds a fresh
 * FolderImportConfig from the controls with GetConfig, validates it, copies its fields onto the
 * edited entry, and adds the entry to the connection if it is new. Test sends the same unsaved
 * settings to the service at the connection's TwsUrl and reports the outcome.
 */
using Galtarix.PRINOLOR.ImportConnector.Config.albin;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.tcoss.Licensing;
using log4net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
	/// <summary>
	/// Summary description for frmEditFolderImport.
	/// </summary>
	public class frmEditFolderImport: System.Windows.Forms.Form
	{
		#region Private Members

        /// <summary>
        /// Records DNS lookup failures in MCisLocal and GetComputer4WatchedFoder; it is also handed
        /// to the error dialogs for invalid paths and failed tests.
        /// </summary>
        private ILog _logger = LogManager.GetLogger(typeof(frmEditFolderImport));
		/// <summary>
		/// Created in InitializeComponent, where it becomes the owner of the tooltip and both
		/// NumericUpDownEx controls; Dispose releases it.
		/// </summary>
		private System.ComponentModel.Container components;
        /// <summary>
        /// Connection that owns the folder import. Its TwsUrl drives the host lookups and the test
        /// call, and a new entry is appended to its FolderImportConfigList.
        /// </summary>
        private ConnectionConfig _connection = null;
        /// <summary>
        /// The entry edited in place. It is written only after OK passes validation, so closing
        /// with Cancel leaves it untouched.
        /// </summary>
        private FolderImportConfig _folderImportConfig = null;
        /// <summary>
        /// Whole configuration, read for the cross-connection user check and for the next free Id.
        /// </summary>
        private ConfigInfo _configuration = null;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnFolderImportClose;
        private System.Windows.Forms.Button btnFolderImportOK;
        private System.Windows.Forms.TextBox txtFolderImportFileExtensionMask;
        private System.Windows.Forms.TextBox txtFolderImportPassword;
        private System.Windows.Forms.Label lblFolderImportPassword;
        private System.Windows.Forms.TextBox txtFolderImportUser;
        private System.Windows.Forms.Label lblFolderImportUser;
        private System.Windows.Forms.Label lblFolderImportFileExtensionMask;
        private System.Windows.Forms.CheckBox chkFolderImportProcessSubfolders;
        private System.Windows.Forms.Label lblFolderImportProcessSubfolders;
        private System.Windows.Forms.Button btnFolderImportBrowse;
        private System.Windows.Forms.TextBox txtFolderImportWatchedFolder;
        private System.Windows.Forms.Label lblFolderImportWatchedFolder;
        private System.Windows.Forms.TextBox txtFolderImportDisplayName;
        private System.Windows.Forms.Label lblFolderImportDisplayName;
        private System.Windows.Forms.GroupBox  grpFileImportDetectionMode;
        private System.Windows.Forms.GroupBox grpFileImportMode;
        private System.Windows.Forms.Panel panelFolderImport;
        private System.Windows.Forms.RadioButton rbtnFolderImportWait;
        private NumericUpDownEx numFolderImportWaitSeconds;
        private System.Windows.Forms.Label lblFolderImportWaitSeconds;
        private System.Windows.Forms.RadioButton rbtnFolderImportTriggerFile;
        private System.Windows.Forms.RadioButton rbtnFolderImportDeleteTrigger;
        private System.Windows.Forms.RadioButton rbtnFolderImportRenameTrigger;
        private System.Windows.Forms.Panel panel2FolderImport;
        private System.Windows.Forms.Button btnFolderImportFrameTrigger;
        private System.Windows.Forms.Label lblFolderImportBlank;
        private System.Windows.Forms.TextBox txtFolderImportExtensionRename;
        private System.Windows.Forms.Panel panelFolderImport2;
        private System.Windows.Forms.RadioButton rbtnFolderImportCustom;
        private System.Windows.Forms.RadioButton rbtnFolderImportAutomatic;
        private System.Windows.Forms.Button btnFolderImportFrameFiles;
        private System.Windows.Forms.Label lblFolderImportBlank2;
        private System.Windows.Forms.Button btnFolderImportTest;
        /// <summary>
        /// A borderless read-only TextBox used as a multi-line label; InitForm fills it with
        /// resource text around the resolved host name.
        /// </summary>
        private System.Windows.Forms.TextBox lblComputerName;

        /// <summary>
        /// Host name resolved once in InitForm and reused in the test result messages.
        /// </summary>
        private string computerName;
        private NumericUpDownEx numPollCyle;
        private System.Windows.Forms.Label lblPollCycle;
        private System.Windows.Forms.GroupBox grpTriggerMode;
        private System.Windows.Forms.RadioButton rbTriggerMode3;
        private System.Windows.Forms.RadioButton rbTriggerMode2;
        private System.Windows.Forms.RadioButton rbTriggerMode1;
        public System.Windows.Forms.CheckBox chkIncludeWatched;
        private System.Windows.Forms.TextBox txtTriggerFileMask;
        private System.Windows.Forms.Label lblTriggerFileMask;
        private System.Windows.Forms.CheckBox chkBinary;
        private System.Windows.Forms.CheckBox chkCustomXml;
        private System.Windows.Forms.CheckBox chkKCXml;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox chkBoxImportTriggerFiles;
        private System.Windows.Forms.RadioButton rbTriggerMode4;
        #endregion

		#region Public Methods

		/// <summary>
		/// InitializeComponent must run first because LocalizeForm writes to the controls it
		/// creates; the controls are filled from the entry only later, when the Load event calls
		/// InitForm.
		/// </summary>
		public frmEditFolderImport(ConfigInfo configuration, ConnectionConfig connection, FolderImportConfig folderConfig)
		{
			InitializeComponent();
			LocalizeForm();
			InitMe(configuration, connection, folderConfig);
		}

		/// <summary>
		/// Stores references only, so everything OK writes lands in the caller's own objects.
		/// </summary>
		private void InitMe(ConfigInfo configuration, ConnectionConfig connection, FolderImportConfig folderConfig)
		{
			_connection = connection;
			_configuration = configuration;
			_folderImportConfig = folderConfig;
		}

		/// <summary>
		/// Fills the controls from the folder import configuration
		/// </summary>
		private void InitForm()
		{//Folder import

			// Setting Checked on the controls below fires their CheckedChanged handlers, so later
			// steps see the enabled state those handlers leave behind.
			txtFolderImportDisplayName.Text = _folderImportConfig.DisplayName;
			txtFolderImportWatchedFolder.Text = _folderImportConfig.ImportFolder;

			// WATCHED leaves subfolders unchecked, SUB checks it, and BOTH also checks include
			// watched. Checking subfolders first matters, because its handler enables
			// chkIncludeWatched before that box is set.
			if(_folderImportConfig.SubfolderProcessing == WatchedFolderTypeSubfolderProcessing.WATCHED)
				chkFolderImportProcessSubfolders.Checked = false;
			else
			{
				chkFolderImportProcessSubfolders.Checked = true;
				if(_folderImportConfig.SubfolderProcessing == WatchedFolderTypeSubfolderProcessing.BOTH)
					chkIncludeWatched.Checked = true;
			}
			// Each trigger mode selects one of four radio buttons. TIME matches none of them, so
			// none is checked; GetConfig then falls back to TRIGGER_FILE if trigger mode is chosen
			// later.
			if(_folderImportConfig.TriggerMode == WatchedFolderTypeFileDetectionModeMode.TRIGGER_FILE)
				rbTriggerMode1.Checked = true;
			if(_folderImportConfig.TriggerMode == WatchedFolderTypeFileDetectionModeMode.TRIGGER_FOLDER)
				rbTriggerMode2.Checked = true;
			if(_folderImportConfig.TriggerMode == WatchedFolderTypeFileDetectionModeMode.TRIGGER_SUBFOLDER)
				rbTriggerMode3.Checked = true;
			if(_folderImportConfig.TriggerMode == WatchedFolderTypeFileDetectionModeMode.TIME_SUBFOLDER)
				rbTriggerMode4.Checked = true;
			txtFolderImportFileExtensionMask.Text = _folderImportConfig.FileExtensionMask;
			txtTriggerFileMask.Text = _folderImportConfig.TriggerMask;
			txtFolderImportUser.Text = _folderImportConfig.UserName;
			// GetPassword puts the stored password into the masked text box.
			txtFolderImportPassword.Text = _folderImportConfig.GetPassword();
			
			// Loaded whatever the mode, so switching to wait mode shows the stored value; the
			// designer limits it to 1 to 3600.
			numFolderImportWaitSeconds.Value = _folderImportConfig.WaitTimeSecondes;
			// TIME selects the wait option and every other mode selects the trigger file option,
			// whose handler enables the trigger controls.
			if(_folderImportConfig.TriggerMode == WatchedFolderTypeFileDetectionModeMode.TIME)
				rbtnFolderImportWait.Checked = true;
			else
				rbtnFolderImportTriggerFile.Checked = true;
			
			// ImportMode is a bit field: 1 binary, 2 custom XML, 4 KC XML. For example, 5 checks
			// binary and KC XML and leaves custom XML clear. In automatic mode the bits are not
			// shown.
			if(!_folderImportConfig.AutoMode)
			{
				rbtnFolderImportCustom.Checked = true;
				chkBinary.Checked = (_folderImportConfig.ImportMode & 1) == 1;
				chkKCXml.Checked = (_folderImportConfig.ImportMode & 4) == 4;
				chkCustomXml.Checked = (_folderImportConfig.ImportMode & 2) == 2;
			}
			else
				rbtnFolderImportAutomatic.Checked= true;
			if(_folderImportConfig.bIncludeTriggerFileContent)
				chkBoxImportTriggerFiles.Checked = true;
			// Sets the enabled state directly from the automatic radio button, so it is right
			// whether or not that button's CheckedChanged ran during loading.
			chkCustomXml.Enabled = !rbtnFolderImportAutomatic.Checked;
			chkBinary.Enabled = !rbtnFolderImportAutomatic.Checked;
			chkKCXml.Enabled = !rbtnFolderImportAutomatic.Checked;

			// Rename selects the rename option; any other value selects delete.
			if(_folderImportConfig.TriggerFileHandling == eTriggerFileHandling.Rename)
				rbtnFolderImportRenameTrigger.Checked=true;
			else
				rbtnFolderImportDeleteTrigger.Checked=true;		
			txtFolderImportExtensionRename.Text= _folderImportConfig.TriggerFileExtensionRename;
			// The folder browser lists folders of the machine running this dialog, so Browse is
			// hidden when the service host is another machine. The form is then narrowed and the
			// bottom buttons moved left by the button's width (75 pixels in the designer).
			if(!MCisLocal())
			{
				this.btnFolderImportBrowse.Visible = false;
				this.Width -= this.btnFolderImportBrowse.Width;
				this.btnFolderImportClose.Left -= this.btnFolderImportBrowse.Width;
				this.btnFolderImportOK.Left -= this.btnFolderImportBrowse.Width;
				this.btnHelp.Left -= this.btnFolderImportBrowse.Width;
			}
			// Resolved before the label text is built and stored for the test messages.
			computerName = GetComputer4WatchedFoder();
			lblComputerName.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.lblComputerName1 +" "+ computerName +" "+Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.lblComputerName2;
			// DefaultValue is assigned before Value; the designer limits Value to 5 through 86400
			// seconds.
			numPollCyle.DefaultValue = 60;
			numPollCyle.Value = _folderImportConfig.PollCycle;
		}

		// check if the mc runs locally
		private bool MCisLocal()
		{
			// Resolves the host of TwsUrl and the local host name through DNS and compares the
			// canonical names. A malformed URL or an unresolvable name is logged and yields false,
			// which hides Browse. Example: a TwsUrl on localhost resolves to this machine's name,
			// so the result is true.
			try
			{
				Uri twsuri = new Uri(_connection.TwsUrl);
				String hosttws = twsuri.Host;
				String host =Dns.GetHostName();
				IPHostEntry hostEntryTWS = Dns.GetHostEntry(hosttws);
				IPHostEntry hostEntryComputerName = Dns.GetHostEntry(host);

				// if this is the same computer SELF IP address
				if(hostEntryTWS.HostName.Equals(hostEntryComputerName.HostName))
					return true;
			}
			catch(Exception ex)
			{
				_logger.Error(ex.Message);
			}

			return false;
		}

		private string GetComputer4WatchedFoder()
		{
			String computerInfo = _connection.TwsUrl;
			// Greater than zero requires text before the "//", such as a scheme.
			int hostindex = computerInfo.IndexOf ("//");
			if (hostindex > 0)
			{
				computerInfo = computerInfo.Substring(hostindex+2);
			}
			// Everything from the last colon on is dropped, including any path after the port; a
			// URL with no port keeps its path, e.g. "srv01/x".
			hostindex = computerInfo.LastIndexOf (":"); //host:port
			if(hostindex>0)
				computerInfo = computerInfo.Substring(0,hostindex);
			// On success the canonical DNS name replaces the text result; on failure the text
			// result is kept and the error logged.
			try
			{
				Uri twsuri = new Uri(_connection.TwsUrl);
				String tws = twsuri.Host;
				IPHostEntry hostEntryTWS = Dns.GetHostEntry(tws);
				computerInfo = hostEntryTWS.HostName;
			}
			catch(Exception ex)
			{
				_logger.Error(ex.Message);
			}
			return computerInfo;

		}

		/// <summary>
		/// Replaces the designer's placeholder texts with resource strings and attaches a tooltip
		/// to each input. Runs once, from the constructor.
		/// </summary>
		private void LocalizeForm()
		{
			this.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.EditFolderImportTitle;
			
			lblFolderImportDisplayName.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.lblFolderImportDisplayName;
			lblFolderImportWatchedFolder.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.lblFolderImportWatchedFolder;
			btnFolderImportBrowse.Text =  Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.btnFolderImportBrowse;
			lblFolderImportProcessSubfolders.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.lblFolderImportProcessSubfolders;
			lblFolderImportFileExtensionMask.Text =  Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.lblFolderImportFileExtensionMask;
			lblFolderImportUser.Text =  Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.lblFolderImportUser;
			lblFolderImportPassword.Text =  Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.lblFolderImportPassword;

	
			// The OK, Cancel and Help captions reuse the resource strings of the POP3 dialog.
			btnFolderImportOK.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.btnPop3OK;
			btnFolderImportClose.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.btnPop3Close;
			btnHelp.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.btnHelpPOP3;

			grpFileImportMode.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.grpFileImportMode;
			grpFileImportDetectionMode.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.grpFileImportDetectionMode;

			rbtnFolderImportWait.Text =  Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.rbtnFolderImportWait;
			rbtnFolderImportTriggerFile.Text =  Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.rbtnFolderImportTriggerFile;

			lblFolderImportWaitSeconds.Text =  Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.lblFolderImportWaitSeconds;
			chkBoxImportTriggerFiles.Text =  Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.chkBoxImportTriggerFiles;
			rbtnFolderImportDeleteTrigger.Text =  Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.rbtnFolderImportDeleteTrigger;
			rbtnFolderImportRenameTrigger.Text =  Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.rbtnFolderImportRenameTrigger;

			rbtnFolderImportAutomatic.Text =  Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.rbtnFolderImportAutomatic;
			rbtnFolderImportCustom.Text =  Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.rbtnFolderImportCustom;
			
			lblPollCycle.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.lblPollCycle;
			chkIncludeWatched.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.lblIncludeWatched;
			rbTriggerMode1.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.rbTriggerMode1;
			rbTriggerMode2.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.rbTriggerMode2;
			rbTriggerMode3.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.rbTriggerMode3;
			rbTriggerMode4.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.rbTriggerMode4;
			grpTriggerMode.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.grpTriggerMode;
			lblTriggerFileMask.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.lblTriggerFileMask;
			chkBinary.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.chkBinary;
			chkKCXml.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.chkKCXml;
			chkCustomXml.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.chkCustomXml; 
			toolTip1.SetToolTip(txtFolderImportDisplayName, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_txtFolderImportDisplayName);
			toolTip1.SetToolTip(numPollCyle, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_numPollCyleFolder);
			toolTip1.SetToolTip(txtFolderImportWatchedFolder, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_txtFolderImportWatchedFolder);
			toolTip1.SetToolTip(chkFolderImportProcessSubfolders, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_chkFolderImportProcessSubfolders);
			toolTip1.SetToolTip(chkIncludeWatched, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_chkIncludeWatched);
			toolTip1.SetToolTip(txtFolderImportFileExtensionMask, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_txtFolderImportFileExtensionMask);
			toolTip1.SetToolTip(txtFolderImportUser, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_txtFolderImportUser);
			toolTip1.SetToolTip(txtFolderImportPassword, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_txtFolderImportPassword);
			toolTip1.SetToolTip(grpFileImportDetectionMode, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_grpFileImportDetectionMode);
			toolTip1.SetToolTip(rbtnFolderImportWait, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_rbtnFolderImportWait);
			toolTip1.SetToolTip(numFolderImportWaitSeconds, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_numFolderImportWaitSeconds);
			toolTip1.SetToolTip(rbtnFolderImportTriggerFile, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_rbtnFolderImportTriggerFile);
			toolTip1.SetToolTip(txtTriggerFileMask, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_txtTriggerFileMask);
			toolTip1.SetToolTip(rbTriggerMode1, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_rbTriggerMode1);
			toolTip1.SetToolTip(rbTriggerMode2, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_rbTriggerMode2);
			toolTip1.SetToolTip(rbTriggerMode3, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_rbTriggerMode3);
			toolTip1.SetToolTip(rbTriggerMode4, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_rbTriggerMode4);
			toolTip1.SetToolTip(rbtnFolderImportDeleteTrigger, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_rbtnFolderImportDeleteTrigger);
			toolTip1.SetToolTip(rbtnFolderImportRenameTrigger, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_rbtnFolderImportRenameTrigger);
			toolTip1.SetToolTip(txtFolderImportExtensionRename, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_txtFolderImportExtensionRename);
			toolTip1.SetToolTip(grpFileImportMode, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_grpFileImportMode);
			toolTip1.SetToolTip(rbtnFolderImportAutomatic, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_rbtnFolderImportAutomatic);
			toolTip1.SetToolTip(rbtnFolderImportCustom, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_rbtnFolderImportCustom);
			toolTip1.SetToolTip(chkKCXml, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_chkKCXml);
			toolTip1.SetToolTip(chkCustomXml, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_chkCustomXml);
			toolTip1.SetToolTip(chkBinary, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_chkBinary);
			toolTip1.SetToolTip(btnFolderImportTest, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_btnFolderImportTest);
			toolTip1.SetToolTip(chkBoxImportTriggerFiles, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_chkBoxImportTriggerFiles);
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the component container, and with it the tooltip and numeric controls, only
			// on an explicit dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditFolderImport));
            this.chkBoxImportTriggerFiles = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnFolderImportClose = new System.Windows.Forms.Button();
            this.btnFolderImportOK = new System.Windows.Forms.Button();
            this.txtFolderImportFileExtensionMask = new System.Windows.Forms.TextBox();
            this.txtFolderImportPassword = new System.Windows.Forms.TextBox();
            this.lblFolderImportPassword = new System.Windows.Forms.Label();
            this.txtFolderImportUser = new System.Windows.Forms.TextBox();
            this.lblFolderImportUser = new System.Windows.Forms.Label();
            this.lblFolderImportFileExtensionMask = new System.Windows.Forms.Label();
            this.chkFolderImportProcessSubfolders = new System.Windows.Forms.CheckBox();
            this.lblFolderImportProcessSubfolders = new System.Windows.Forms.Label();
            this.btnFolderImportBrowse = new System.Windows.Forms.Button();
            this.txtFolderImportWatchedFolder = new System.Windows.Forms.TextBox();
            this.lblFolderImportWatchedFolder = new System.Windows.Forms.Label();
            this.txtFolderImportDisplayName = new System.Windows.Forms.TextBox();
            this.lblFolderImportDisplayName = new System.Windows.Forms.Label();
            this.grpFileImportDetectionMode = new System.Windows.Forms.GroupBox();
            this.panelFolderImport = new System.Windows.Forms.Panel();
            this.txtTriggerFileMask = new System.Windows.Forms.TextBox();
            this.lblTriggerFileMask = new System.Windows.Forms.Label();
            this.grpTriggerMode = new System.Windows.Forms.GroupBox();
            this.rbTriggerMode4 = new System.Windows.Forms.RadioButton();
            this.rbTriggerMode3 = new System.Windows.Forms.RadioButton();
            this.rbTriggerMode2 = new System.Windows.Forms.RadioButton();
            this.rbTriggerMode1 = new System.Windows.Forms.RadioButton();
            this.panel2FolderImport = new System.Windows.Forms.Panel();
            this.txtFolderImportExtensionRename = new System.Windows.Forms.TextBox();
            this.rbtnFolderImportDeleteTrigger = new System.Windows.Forms.RadioButton();
            this.rbtnFolderImportRenameTrigger = new System.Windows.Forms.RadioButton();
            this.rbtnFolderImportTriggerFile = new System.Windows.Forms.RadioButton();
            this.lblFolderImportWaitSeconds = new System.Windows.Forms.Label();
            this.numFolderImportWaitSeconds = new Galtarix.PRINOLOR.ImportConnector.Config.NumericUpDownEx(this.components);
            this.rbtnFolderImportWait = new System.Windows.Forms.RadioButton();
            this.lblFolderImportBlank = new System.Windows.Forms.Label();
            this.btnFolderImportFrameTrigger = new System.Windows.Forms.Button();
            this.grpFileImportMode = new System.Windows.Forms.GroupBox();
            this.panelFolderImport2 = new System.Windows.Forms.Panel();
            this.chkBinary = new System.Windows.Forms.CheckBox();
            this.chkCustomXml = new System.Windows.Forms.CheckBox();
            this.chkKCXml = new System.Windows.Forms.CheckBox();
            this.rbtnFolderImportCustom = new System.Windows.Forms.RadioButton();
            this.rbtnFolderImportAutomatic = new System.Windows.Forms.RadioButton();
            this.lblFolderImportBlank2 = new System.Windows.Forms.Label();
            this.btnFolderImportFrameFiles = new System.Windows.Forms.Button();
            this.btnFolderImportTest = new System.Windows.Forms.Button();
            this.lblComputerName = new System.Windows.Forms.TextBox();
            this.lblPollCycle = new System.Windows.Forms.Label();
            this.chkIncludeWatched = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.numPollCyle = new Galtarix.PRINOLOR.ImportConnector.Config.NumericUpDownEx(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grpFileImportDetectionMode.SuspendLayout();
            this.panelFolderImport.SuspendLayout();
            this.grpTriggerMode.SuspendLayout();
            this.panel2FolderImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFolderImportWaitSeconds)).BeginInit();
            this.grpFileImportMode.SuspendLayout();
            this.panelFolderImport2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPollCyle)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkBoxImportTriggerFiles
            // 
            this.chkBoxImportTriggerFiles.AutoSize = true;
            this.chkBoxImportTriggerFiles.Enabled = false;
            this.chkBoxImportTriggerFiles.Location = new System.Drawing.Point(23, 252);
            this.chkBoxImportTriggerFiles.Name = "chkBoxImportTriggerFiles";
            this.chkBoxImportTriggerFiles.Size = new System.Drawing.Size(110, 17);
            this.chkBoxImportTriggerFiles.TabIndex = 12;
            this.chkBoxImportTriggerFiles.Text = "#Import trigger file";
            this.chkBoxImportTriggerFiles.UseVisualStyleBackColor = true;
            this.chkBoxImportTriggerFiles.CheckedChanged += new System.EventHandler(this.chkBoxImportTriggerFiles_CheckedChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHelp.Location = new System.Drawing.Point(733, 447);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Text = "#Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnFolderImportClose
            // 
            this.btnFolderImportClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFolderImportClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFolderImportClose.Location = new System.Drawing.Point(653, 447);
            this.btnFolderImportClose.Name = "btnFolderImportClose";
            this.btnFolderImportClose.Size = new System.Drawing.Size(75, 23);
            this.btnFolderImportClose.TabIndex = 3;
            this.btnFolderImportClose.Text = "#Cancel";
            this.btnFolderImportClose.UseVisualStyleBackColor = true;
            // 
            // btnFolderImportOK
            // 
            this.btnFolderImportOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFolderImportOK.Location = new System.Drawing.Point(573, 447);
            this.btnFolderImportOK.Name = "btnFolderImportOK";
            this.btnFolderImportOK.Size = new System.Drawing.Size(75, 23);
            this.btnFolderImportOK.TabIndex = 2;
            this.btnFolderImportOK.Text = "#OK";
            this.btnFolderImportOK.UseVisualStyleBackColor = true;
            this.btnFolderImportOK.Click += new System.EventHandler(this.btnFolderImportOK_Click);
            // 
            // txtFolderImportFileExtensionMask
            // 
            this.txtFolderImportFileExtensionMask.Location = new System.Drawing.Point(228, 38);
            this.txtFolderImportFileExtensionMask.Name = "txtFolderImportFileExtensionMask";
            this.txtFolderImportFileExtensionMask.Size = new System.Drawing.Size(414, 20);
            this.txtFolderImportFileExtensionMask.TabIndex = 12;
            // 
            // txtFolderImportPassword
            // 
            this.txtFolderImportPassword.Location = new System.Drawing.Point(222, 175);
            this.txtFolderImportPassword.Name = "txtFolderImportPassword";
            this.txtFolderImportPassword.PasswordChar = '*';
            this.txtFolderImportPassword.Size = new System.Drawing.Size(414, 20);
            this.txtFolderImportPassword.TabIndex = 16;
            // 
            // lblFolderImportPassword
            // 
            this.lblFolderImportPassword.AutoSize = true;
            this.lblFolderImportPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFolderImportPassword.Location = new System.Drawing.Point(8, 179);
            this.lblFolderImportPassword.Name = "lblFolderImportPassword";
            this.lblFolderImportPassword.Size = new System.Drawing.Size(60, 13);
            this.lblFolderImportPassword.TabIndex = 15;
            this.lblFolderImportPassword.Text = "#Password";
            // 
            // txtFolderImportUser
            // 
            this.txtFolderImportUser.Location = new System.Drawing.Point(222, 149);
            this.txtFolderImportUser.Name = "txtFolderImportUser";
            this.txtFolderImportUser.Size = new System.Drawing.Size(414, 20);
            this.txtFolderImportUser.TabIndex = 14;
            // 
            // lblFolderImportUser
            // 
            this.lblFolderImportUser.AutoSize = true;
            this.lblFolderImportUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFolderImportUser.Location = new System.Drawing.Point(8, 153);
            this.lblFolderImportUser.Name = "lblFolderImportUser";
            this.lblFolderImportUser.Size = new System.Drawing.Size(36, 13);
            this.lblFolderImportUser.TabIndex = 13;
            this.lblFolderImportUser.Text = "#User";
            // 
            // lblFolderImportFileExtensionMask
            // 
            this.lblFolderImportFileExtensionMask.AutoSize = true;
            this.lblFolderImportFileExtensionMask.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFolderImportFileExtensionMask.Location = new System.Drawing.Point(14, 45);
            this.lblFolderImportFileExtensionMask.Name = "lblFolderImportFileExtensionMask";
            this.lblFolderImportFileExtensionMask.Size = new System.Drawing.Size(58, 13);
            this.lblFolderImportFileExtensionMask.TabIndex = 11;
            this.lblFolderImportFileExtensionMask.Text = "#File mask";
            // 
            // chkFolderImportProcessSubfolders
            // 
            this.chkFolderImportProcessSubfolders.AutoSize = true;
            this.chkFolderImportProcessSubfolders.Location = new System.Drawing.Point(228, 16);
            this.chkFolderImportProcessSubfolders.Name = "chkFolderImportProcessSubfolders";
            this.chkFolderImportProcessSubfolders.Size = new System.Drawing.Size(15, 14);
            this.chkFolderImportProcessSubfolders.TabIndex = 8;
            this.chkFolderImportProcessSubfolders.UseVisualStyleBackColor = true;
            this.chkFolderImportProcessSubfolders.CheckedChanged += new System.EventHandler(this.chkFolderImportProcessSubfolders_CheckedChanged);
            // 
            // lblFolderImportProcessSubfolders
            // 
            this.lblFolderImportProcessSubfolders.AutoSize = true;
            this.lblFolderImportProcessSubfolders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFolderImportProcessSubfolders.Location = new System.Drawing.Point(14, 16);
            this.lblFolderImportProcessSubfolders.Name = "lblFolderImportProcessSubfolders";
            this.lblFolderImportProcessSubfolders.Size = new System.Drawing.Size(103, 13);
            this.lblFolderImportProcessSubfolders.TabIndex = 7;
            this.lblFolderImportProcessSubfolders.Text = "#Process subfolders";
            // 
            // btnFolderImportBrowse
            // 
            this.btnFolderImportBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFolderImportBrowse.Location = new System.Drawing.Point(643, 81);
            this.btnFolderImportBrowse.Name = "btnFolderImportBrowse";
            this.btnFolderImportBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnFolderImportBrowse.TabIndex = 6;
            this.btnFolderImportBrowse.Text = "#Browse...";
            this.btnFolderImportBrowse.UseVisualStyleBackColor = true;
            this.btnFolderImportBrowse.Click += new System.EventHandler(this.btnFolderImportBrowse_Click);
            // 
            // txtFolderImportWatchedFolder
            // 
            this.txtFolderImportWatchedFolder.Location = new System.Drawing.Point(223, 82);
            this.txtFolderImportWatchedFolder.Name = "txtFolderImportWatchedFolder";
            this.txtFolderImportWatchedFolder.Size = new System.Drawing.Size(414, 20);
            this.txtFolderImportWatchedFolder.TabIndex = 5;
            // 
            // lblFolderImportWatchedFolder
            // 
            this.lblFolderImportWatchedFolder.AutoSize = true;
            this.lblFolderImportWatchedFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFolderImportWatchedFolder.Location = new System.Drawing.Point(9, 86);
            this.lblFolderImportWatchedFolder.Name = "lblFolderImportWatchedFolder";
            this.lblFolderImportWatchedFolder.Size = new System.Drawing.Size(87, 13);
            this.lblFolderImportWatchedFolder.TabIndex = 4;
            this.lblFolderImportWatchedFolder.Text = "#Watched folder";
            // 
            // txtFolderImportDisplayName
            // 
            this.txtFolderImportDisplayName.Location = new System.Drawing.Point(223, 29);
            this.txtFolderImportDisplayName.Name = "txtFolderImportDisplayName";
            this.txtFolderImportDisplayName.Size = new System.Drawing.Size(414, 20);
            this.txtFolderImportDisplayName.TabIndex = 1;
            // 
            // lblFolderImportDisplayName
            // 
            this.lblFolderImportDisplayName.AutoSize = true;
            this.lblFolderImportDisplayName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFolderImportDisplayName.Location = new System.Drawing.Point(9, 33);
            this.lblFolderImportDisplayName.Name = "lblFolderImportDisplayName";
            this.lblFolderImportDisplayName.Size = new System.Drawing.Size(77, 13);
            this.lblFolderImportDisplayName.TabIndex = 0;
            this.lblFolderImportDisplayName.Text = "#Display name";
            // 
            // grpFileImportDetectionMode
            // 
            this.grpFileImportDetectionMode.Controls.Add(this.panelFolderImport);
            this.grpFileImportDetectionMode.Location = new System.Drawing.Point(17, 80);
            this.grpFileImportDetectionMode.Name = "grpFileImportDetectionMode";
            this.grpFileImportDetectionMode.Size = new System.Drawing.Size(505, 307);
            this.grpFileImportDetectionMode.TabIndex = 17;
            this.grpFileImportDetectionMode.TabStop = false;
            this.grpFileImportDetectionMode.Text = "#File Detection Mode";
            // 
            // panelFolderImport
            // 
            this.panelFolderImport.BackColor = System.Drawing.SystemColors.Control;
            this.panelFolderImport.Controls.Add(this.chkBoxImportTriggerFiles);
            this.panelFolderImport.Controls.Add(this.txtTriggerFileMask);
            this.panelFolderImport.Controls.Add(this.lblTriggerFileMask);
            this.panelFolderImport.Controls.Add(this.grpTriggerMode);
            this.panelFolderImport.Controls.Add(this.panel2FolderImport);
            this.panelFolderImport.Controls.Add(this.rbtnFolderImportTriggerFile);
            this.panelFolderImport.Controls.Add(this.lblFolderImportWaitSeconds);
            this.panelFolderImport.Controls.Add(this.numFolderImportWaitSeconds);
            this.panelFolderImport.Controls.Add(this.rbtnFolderImportWait);
            this.panelFolderImport.Controls.Add(this.lblFolderImportBlank);
            this.panelFolderImport.Controls.Add(this.btnFolderImportFrameTrigger);
            this.panelFolderImport.Location = new System.Drawing.Point(6, 19);
            this.panelFolderImport.Name = "panelFolderImport";
            this.panelFolderImport.Size = new System.Drawing.Size(492, 282);
            this.panelFolderImport.TabIndex = 0;
            // 
            // txtTriggerFileMask
            // 
            this.txtTriggerFileMask.Enabled = false;
            this.txtTriggerFileMask.Location = new System.Drawing.Point(250, 55);
            this.txtTriggerFileMask.Name = "txtTriggerFileMask";
            this.txtTriggerFileMask.Size = new System.Drawing.Size(217, 20);
            this.txtTriggerFileMask.TabIndex = 6;
            // 
            // lblTriggerFileMask
            // 
            this.lblTriggerFileMask.AutoSize = true;
            this.lblTriggerFileMask.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTriggerFileMask.Location = new System.Drawing.Point(20, 59);
            this.lblTriggerFileMask.Name = "lblTriggerFileMask";
            this.lblTriggerFileMask.Size = new System.Drawing.Size(58, 13);
            this.lblTriggerFileMask.TabIndex = 5;
            this.lblTriggerFileMask.Text = "#File mask";
            // 
            // grpTriggerMode
            // 
            this.grpTriggerMode.Controls.Add(this.rbTriggerMode4);
            this.grpTriggerMode.Controls.Add(this.rbTriggerMode3);
            this.grpTriggerMode.Controls.Add(this.rbTriggerMode2);
            this.grpTriggerMode.Controls.Add(this.rbTriggerMode1);
            this.grpTriggerMode.Enabled = false;
            this.grpTriggerMode.Location = new System.Drawing.Point(19, 81);
            this.grpTriggerMode.Name = "grpTriggerMode";
            this.grpTriggerMode.Size = new System.Drawing.Size(450, 105);
            this.grpTriggerMode.TabIndex = 7;
            this.grpTriggerMode.TabStop = false;
            this.grpTriggerMode.Text = "#Mode";
            // 
            // rbTriggerMode4
            // 
            this.rbTriggerMode4.AutoSize = true;
            this.rbTriggerMode4.Location = new System.Drawing.Point(6, 83);
            this.rbTriggerMode4.Name = "rbTriggerMode4";
            this.rbTriggerMode4.Size = new System.Drawing.Size(234, 17);
            this.rbTriggerMode4.TabIndex = 7;
            this.rbTriggerMode4.Text = "#Import all files in a folder matching file mask";
            this.rbTriggerMode4.UseVisualStyleBackColor = true;
            // 
            // rbTriggerMode3
            // 
            this.rbTriggerMode3.AutoSize = true;
            this.rbTriggerMode3.Location = new System.Drawing.Point(6, 62);
            this.rbTriggerMode3.Name = "rbTriggerMode3";
            this.rbTriggerMode3.Size = new System.Drawing.Size(249, 17);
            this.rbTriggerMode3.TabIndex = 5;
            this.rbTriggerMode3.Text = "#All files in subfolders with the same base name";
            this.rbTriggerMode3.UseVisualStyleBackColor = true;
            this.rbTriggerMode3.CheckedChanged += new System.EventHandler(this.rbTriggerMode3_CheckedChanged);
            // 
            // rbTriggerMode2
            // 
            this.rbTriggerMode2.AutoSize = true;
            this.rbTriggerMode2.Location = new System.Drawing.Point(6, 41);
            this.rbTriggerMode2.Name = "rbTriggerMode2";
            this.rbTriggerMode2.Size = new System.Drawing.Size(164, 17);
            this.rbTriggerMode2.TabIndex = 4;
            this.rbTriggerMode2.Text = "#All files in the same directory";
            this.rbTriggerMode2.UseVisualStyleBackColor = true;
            // 
            // rbTriggerMode1
            // 
            this.rbTriggerMode1.AutoSize = true;
            this.rbTriggerMode1.Location = new System.Drawing.Point(6, 19);
            this.rbTriggerMode1.Name = "rbTriggerMode1";
            this.rbTriggerMode1.Size = new System.Drawing.Size(276, 17);
            this.rbTriggerMode1.TabIndex = 3;
            this.rbTriggerMode1.Text = "#Files in the same directory with the same base name";
            this.rbTriggerMode1.UseVisualStyleBackColor = true;
            // 
            // panel2FolderImport
            // 
            this.panel2FolderImport.Controls.Add(this.txtFolderImportExtensionRename);
            this.panel2FolderImport.Controls.Add(this.rbtnFolderImportDeleteTrigger);
            this.panel2FolderImport.Controls.Add(this.rbtnFolderImportRenameTrigger);
            this.panel2FolderImport.Enabled = false;
            this.panel2FolderImport.Location = new System.Drawing.Point(19, 195);
            this.panel2FolderImport.Name = "panel2FolderImport";
            this.panel2FolderImport.Size = new System.Drawing.Size(450, 52);
            this.panel2FolderImport.TabIndex = 8;
            // 
            // txtFolderImportExtensionRename
            // 
            this.txtFolderImportExtensionRename.Enabled = false;
            this.txtFolderImportExtensionRename.Location = new System.Drawing.Point(204, 29);
            this.txtFolderImportExtensionRename.MaxLength = 48;
            this.txtFolderImportExtensionRename.Name = "txtFolderImportExtensionRename";
            this.txtFolderImportExtensionRename.Size = new System.Drawing.Size(92, 20);
            this.txtFolderImportExtensionRename.TabIndex = 2;
            this.txtFolderImportExtensionRename.Text = ".processed";
            // 
            // rbtnFolderImportDeleteTrigger
            // 
            this.rbtnFolderImportDeleteTrigger.AutoSize = true;
            this.rbtnFolderImportDeleteTrigger.Checked = true;
            this.rbtnFolderImportDeleteTrigger.Location = new System.Drawing.Point(3, 10);
            this.rbtnFolderImportDeleteTrigger.Name = "rbtnFolderImportDeleteTrigger";
            this.rbtnFolderImportDeleteTrigger.Size = new System.Drawing.Size(63, 17);
            this.rbtnFolderImportDeleteTrigger.TabIndex = 0;
            this.rbtnFolderImportDeleteTrigger.TabStop = true;
            this.rbtnFolderImportDeleteTrigger.Text = "#Delete";
            this.rbtnFolderImportDeleteTrigger.UseVisualStyleBackColor = true;
            this.rbtnFolderImportDeleteTrigger.CheckedChanged += new System.EventHandler(this.rbtnFolderImportRenameTrigger_CheckedChanged);
            // 
            // rbtnFolderImportRenameTrigger
            // 
            this.rbtnFolderImportRenameTrigger.AutoSize = true;
            this.rbtnFolderImportRenameTrigger.Location = new System.Drawing.Point(3, 33);
            this.rbtnFolderImportRenameTrigger.Name = "rbtnFolderImportRenameTrigger";
            this.rbtnFolderImportRenameTrigger.Size = new System.Drawing.Size(132, 17);
            this.rbtnFolderImportRenameTrigger.TabIndex = 1;
            this.rbtnFolderImportRenameTrigger.Text = "#Rename extension to";
            this.rbtnFolderImportRenameTrigger.UseVisualStyleBackColor = true;
            this.rbtnFolderImportRenameTrigger.CheckedChanged += new System.EventHandler(this.rbtnFolderImportRenameTrigger_CheckedChanged);
            // 
            // rbtnFolderImportTriggerFile
            // 
            this.rbtnFolderImportTriggerFile.AutoSize = true;
            this.rbtnFolderImportTriggerFile.Location = new System.Drawing.Point(20, 32);
            this.rbtnFolderImportTriggerFile.Name = "rbtnFolderImportTriggerFile";
            this.rbtnFolderImportTriggerFile.Size = new System.Drawing.Size(99, 17);
            this.rbtnFolderImportTriggerFile.TabIndex = 1;
            this.rbtnFolderImportTriggerFile.TabStop = true;
            this.rbtnFolderImportTriggerFile.Text = "#Use trigger file";
            this.rbtnFolderImportTriggerFile.UseVisualStyleBackColor = true;
            this.rbtnFolderImportTriggerFile.CheckedChanged += new System.EventHandler(this.rbtnFolderImportTriggerFile_CheckedChanged);
            // 
            // lblFolderImportWaitSeconds
            // 
            this.lblFolderImportWaitSeconds.AutoSize = true;
            this.lblFolderImportWaitSeconds.Location = new System.Drawing.Point(340, 11);
            this.lblFolderImportWaitSeconds.Name = "lblFolderImportWaitSeconds";
            this.lblFolderImportWaitSeconds.Size = new System.Drawing.Size(54, 13);
            this.lblFolderImportWaitSeconds.TabIndex = 3;
            this.lblFolderImportWaitSeconds.Text = "#seconds";
            // 
            // numFolderImportWaitSeconds
            // 
            this.numFolderImportWaitSeconds.DefaultValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFolderImportWaitSeconds.InterceptArrowKeys = false;
            this.numFolderImportWaitSeconds.Location = new System.Drawing.Point(270, 6);
            this.numFolderImportWaitSeconds.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numFolderImportWaitSeconds.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFolderImportWaitSeconds.Name = "numFolderImportWaitSeconds";
            this.numFolderImportWaitSeconds.Size = new System.Drawing.Size(67, 20);
            this.numFolderImportWaitSeconds.TabIndex = 1;
            this.numFolderImportWaitSeconds.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // rbtnFolderImportWait
            // 
            this.rbtnFolderImportWait.AutoSize = true;
            this.rbtnFolderImportWait.Checked = true;
            this.rbtnFolderImportWait.Location = new System.Drawing.Point(20, 9);
            this.rbtnFolderImportWait.Name = "rbtnFolderImportWait";
            this.rbtnFolderImportWait.Size = new System.Drawing.Size(136, 17);
            this.rbtnFolderImportWait.TabIndex = 0;
            this.rbtnFolderImportWait.TabStop = true;
            this.rbtnFolderImportWait.Text = "#File not modified since";
            this.rbtnFolderImportWait.UseVisualStyleBackColor = true;
            this.rbtnFolderImportWait.CheckedChanged += new System.EventHandler(this.rbtnFolderImportWait_CheckedChanged);
            // 
            // lblFolderImportBlank
            // 
            this.lblFolderImportBlank.Location = new System.Drawing.Point(16, 36);
            this.lblFolderImportBlank.Name = "lblFolderImportBlank";
            this.lblFolderImportBlank.Size = new System.Drawing.Size(19, 11);
            this.lblFolderImportBlank.TabIndex = 9;
            this.lblFolderImportBlank.Text = " ";
            // 
            // btnFolderImportFrameTrigger
            // 
            this.btnFolderImportFrameTrigger.Enabled = false;
            this.btnFolderImportFrameTrigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFolderImportFrameTrigger.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.btnFolderImportFrameTrigger.Location = new System.Drawing.Point(10, 41);
            this.btnFolderImportFrameTrigger.Name = "btnFolderImportFrameTrigger";
            this.btnFolderImportFrameTrigger.Size = new System.Drawing.Size(476, 238);
            this.btnFolderImportFrameTrigger.TabIndex = 4;
            this.btnFolderImportFrameTrigger.TabStop = false;
            this.btnFolderImportFrameTrigger.Text = "button1";
            this.btnFolderImportFrameTrigger.UseVisualStyleBackColor = true;
            this.btnFolderImportFrameTrigger.Paint += new System.Windows.Forms.PaintEventHandler(this.btnFolderImportFrame1_Paint);
            // 
            // grpFileImportMode
            // 
            this.grpFileImportMode.Controls.Add(this.panelFolderImport2);
            this.grpFileImportMode.Location = new System.Drawing.Point(540, 80);
            this.grpFileImportMode.Name = "grpFileImportMode";
            this.grpFileImportMode.Size = new System.Drawing.Size(240, 307);
            this.grpFileImportMode.TabIndex = 18;
            this.grpFileImportMode.TabStop = false;
            this.grpFileImportMode.Text = "#File Import Mode";
            // 
            // panelFolderImport2
            // 
            this.panelFolderImport2.Controls.Add(this.chkBinary);
            this.panelFolderImport2.Controls.Add(this.chkCustomXml);
            this.panelFolderImport2.Controls.Add(this.chkKCXml);
            this.panelFolderImport2.Controls.Add(this.rbtnFolderImportCustom);
            this.panelFolderImport2.Controls.Add(this.rbtnFolderImportAutomatic);
            this.panelFolderImport2.Controls.Add(this.lblFolderImportBlank2);
            this.panelFolderImport2.Controls.Add(this.btnFolderImportFrameFiles);
            this.panelFolderImport2.Location = new System.Drawing.Point(6, 19);
            this.panelFolderImport2.Name = "panelFolderImport2";
            this.panelFolderImport2.Size = new System.Drawing.Size(228, 282);
            this.panelFolderImport2.TabIndex = 0;
            // 
            // chkBinary
            // 
            this.chkBinary.AutoSize = true;
            this.chkBinary.Location = new System.Drawing.Point(24, 107);
            this.chkBinary.Name = "chkBinary";
            this.chkBinary.Size = new System.Drawing.Size(62, 17);
            this.chkBinary.TabIndex = 7;
            this.chkBinary.Text = "#Binary";
            this.chkBinary.UseVisualStyleBackColor = true;
            this.chkBinary.CheckedChanged += new System.EventHandler(this.chkBinary_CheckedChanged);
            // 
            // chkCustomXml
            // 
            this.chkCustomXml.AutoSize = true;
            this.chkCustomXml.Location = new System.Drawing.Point(24, 84);
            this.chkCustomXml.Name = "chkCustomXml";
            this.chkCustomXml.Size = new System.Drawing.Size(88, 17);
            this.chkCustomXml.TabIndex = 6;
            this.chkCustomXml.Text = "#Custom Xml";
            this.chkCustomXml.UseVisualStyleBackColor = true;
            // 
            // chkKCXml
            // 
            this.chkKCXml.AutoSize = true;
            this.chkKCXml.Location = new System.Drawing.Point(24, 59);
            this.chkKCXml.Name = "chkKCXml";
            this.chkKCXml.Size = new System.Drawing.Size(67, 17);
            this.chkKCXml.TabIndex = 5;
            this.chkKCXml.Text = "#KC Xml";
            this.chkKCXml.UseVisualStyleBackColor = true;
            // 
            // rbtnFolderImportCustom
            // 
            this.rbtnFolderImportCustom.AutoSize = true;
            this.rbtnFolderImportCustom.Checked = true;
            this.rbtnFolderImportCustom.Location = new System.Drawing.Point(21, 34);
            this.rbtnFolderImportCustom.Name = "rbtnFolderImportCustom";
            this.rbtnFolderImportCustom.Size = new System.Drawing.Size(67, 17);
            this.rbtnFolderImportCustom.TabIndex = 2;
            this.rbtnFolderImportCustom.TabStop = true;
            this.rbtnFolderImportCustom.Text = "#Custom";
            this.rbtnFolderImportCustom.UseVisualStyleBackColor = true;
            this.rbtnFolderImportCustom.CheckedChanged += new System.EventHandler(this.rbtnFolderImportSingleFile_CheckedChanged);
            // 
            // rbtnFolderImportAutomatic
            // 
            this.rbtnFolderImportAutomatic.AutoSize = true;
            this.rbtnFolderImportAutomatic.Checked = true;
            this.rbtnFolderImportAutomatic.Location = new System.Drawing.Point(21, 11);
            this.rbtnFolderImportAutomatic.Name = "rbtnFolderImportAutomatic";
            this.rbtnFolderImportAutomatic.Size = new System.Drawing.Size(79, 17);
            this.rbtnFolderImportAutomatic.TabIndex = 1;
            this.rbtnFolderImportAutomatic.TabStop = true;
            this.rbtnFolderImportAutomatic.Text = "#Automatic";
            this.rbtnFolderImportAutomatic.UseVisualStyleBackColor = true;
            this.rbtnFolderImportAutomatic.CheckedChanged += new System.EventHandler(this.rbtnFolderImportAutomatic_CheckedChanged);
            // 
            // lblFolderImportBlank2
            // 
            this.lblFolderImportBlank2.Location = new System.Drawing.Point(14, 38);
            this.lblFolderImportBlank2.Name = "lblFolderImportBlank2";
            this.lblFolderImportBlank2.Size = new System.Drawing.Size(19, 11);
            this.lblFolderImportBlank2.TabIndex = 2;
            this.lblFolderImportBlank2.Text = " ";
            // 
            // btnFolderImportFrameFiles
            // 
            this.btnFolderImportFrameFiles.Enabled = false;
            this.btnFolderImportFrameFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFolderImportFrameFiles.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.btnFolderImportFrameFiles.Location = new System.Drawing.Point(8, 42);
            this.btnFolderImportFrameFiles.Name = "btnFolderImportFrameFiles";
            this.btnFolderImportFrameFiles.Size = new System.Drawing.Size(217, 98);
            this.btnFolderImportFrameFiles.TabIndex = 1;
            this.btnFolderImportFrameFiles.TabStop = false;
            this.btnFolderImportFrameFiles.UseVisualStyleBackColor = true;
            this.btnFolderImportFrameFiles.Paint += new System.Windows.Forms.PaintEventHandler(this.btnFolderImportFrame1_Paint);
            // 
            // btnFolderImportTest
            // 
            this.btnFolderImportTest.Location = new System.Drawing.Point(12, 444);
            this.btnFolderImportTest.Name = "btnFolderImportTest";
            this.btnFolderImportTest.Size = new System.Drawing.Size(179, 26);
            this.btnFolderImportTest.TabIndex = 1;
            this.btnFolderImportTest.Text = "&Test folder import";
            this.btnFolderImportTest.UseVisualStyleBackColor = true;
            this.btnFolderImportTest.Click += new System.EventHandler(this.btnFolderImportTest_Click);
            // 
            // lblComputerName
            // 
            this.lblComputerName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblComputerName.Location = new System.Drawing.Point(223, 108);
            this.lblComputerName.Multiline = true;
            this.lblComputerName.Name = "lblComputerName";
            this.lblComputerName.ReadOnly = true;
            this.lblComputerName.Size = new System.Drawing.Size(413, 35);
            this.lblComputerName.TabIndex = 4;
            this.lblComputerName.TabStop = false;
            this.lblComputerName.Text = " # a local folder on computer testcomputer.testdomain.example or an UNC pa" +
    "th\r\n # a local folder on computer testcomputer.testdomain.example or an U" +
    "NC path";
            // 
            // lblPollCycle
            // 
            this.lblPollCycle.AutoSize = true;
            this.lblPollCycle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPollCycle.Location = new System.Drawing.Point(9, 58);
            this.lblPollCycle.Name = "lblPollCycle";
            this.lblPollCycle.Size = new System.Drawing.Size(113, 13);
            this.lblPollCycle.TabIndex = 2;
            this.lblPollCycle.Text = "#Poll cycle in seconds";
            // 
            // chkIncludeWatched
            // 
            this.chkIncludeWatched.AutoSize = true;
            this.chkIncludeWatched.Enabled = false;
            this.chkIncludeWatched.Location = new System.Drawing.Point(261, 14);
            this.chkIncludeWatched.Name = "chkIncludeWatched";
            this.chkIncludeWatched.Size = new System.Drawing.Size(134, 17);
            this.chkIncludeWatched.TabIndex = 10;
            this.chkIncludeWatched.Text = "&Inlcude watched folder";
            this.chkIncludeWatched.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(800, 428);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtFolderImportDisplayName);
            this.tabPage1.Controls.Add(this.lblFolderImportDisplayName);
            this.tabPage1.Controls.Add(this.lblComputerName);
            this.tabPage1.Controls.Add(this.lblPollCycle);
            this.tabPage1.Controls.Add(this.numPollCyle);
            this.tabPage1.Controls.Add(this.txtFolderImportWatchedFolder);
            this.tabPage1.Controls.Add(this.txtFolderImportPassword);
            this.tabPage1.Controls.Add(this.lblFolderImportWatchedFolder);
            this.tabPage1.Controls.Add(this.lblFolderImportPassword);
            this.tabPage1.Controls.Add(this.btnFolderImportBrowse);
            this.tabPage1.Controls.Add(this.txtFolderImportUser);
            this.tabPage1.Controls.Add(this.lblFolderImportUser);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(816, 402);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // numPollCyle
            // 
            this.numPollCyle.DefaultValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPollCyle.Location = new System.Drawing.Point(223, 56);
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
            this.numPollCyle.TabIndex = 3;
            this.numPollCyle.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtFolderImportFileExtensionMask);
            this.tabPage2.Controls.Add(this.chkIncludeWatched);
            this.tabPage2.Controls.Add(this.grpFileImportMode);
            this.tabPage2.Controls.Add(this.lblFolderImportProcessSubfolders);
            this.tabPage2.Controls.Add(this.grpFileImportDetectionMode);
            this.tabPage2.Controls.Add(this.chkFolderImportProcessSubfolders);
            this.tabPage2.Controls.Add(this.lblFolderImportFileExtensionMask);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(792, 402);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Advanced";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // frmEditFolderImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFolderImportClose;
            this.ClientSize = new System.Drawing.Size(815, 482);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnFolderImportTest);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnFolderImportClose);
            this.Controls.Add(this.btnFolderImportOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditFolderImport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditFolderImport";
            this.Load += new System.EventHandler(this.frmEditFolderImport_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmEditFolderImport_HelpRequested);
            this.grpFileImportDetectionMode.ResumeLayout(false);
            this.panelFolderImport.ResumeLayout(false);
            this.panelFolderImport.PerformLayout();
            this.grpTriggerMode.ResumeLayout(false);
            this.grpTriggerMode.PerformLayout();
            this.panel2FolderImport.ResumeLayout(false);
            this.panel2FolderImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFolderImportWaitSeconds)).EndInit();
            this.grpFileImportMode.ResumeLayout(false);
            this.panelFolderImport2.ResumeLayout(false);
            this.panelFolderImport2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPollCyle)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
		#endregion


		/// <summary>
		/// Building a FileInfo only checks the path's syntax (for example illegal characters) and
		/// does not touch the disk, so a folder that does not exist still passes. Any exception is
		/// shown in the error dialog and yields false.
		/// </summary>
		public bool IsValidFilePath(String path)
		{
			bool isValid = false;
			try
			{
				new FileInfo(path);
				isValid = true;
			}
			catch (Exception ex)
			{
				ErrorDialog.Show(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageErrorPathInvalid, ex, _logger);
			}
			return isValid;
		}

		/// <summary>
		/// Validation runs on a fresh object built from the controls. If it fails, the dialog stays
		/// open and the edited entry is unchanged; if it passes, fields are copied one by one so
		/// the caller's reference stays valid.
		/// </summary>
		private void btnFolderImportOK_Click(object sender, System.EventArgs e)
		{
            FolderImportConfig tmpCfg = GetConfig();

            if (!ValidateInput(tmpCfg))
				return;

            _folderImportConfig.DisplayName = tmpCfg.DisplayName;
            _folderImportConfig.TriggerMode = tmpCfg.TriggerMode;
            _folderImportConfig.bIncludeTriggerFileContent = tmpCfg.bIncludeTriggerFileContent;
            _folderImportConfig.FileExtensionMask = tmpCfg.FileExtensionMask;
            _folderImportConfig.TriggerMask = tmpCfg.TriggerMask;
            _folderImportConfig.AutoMode = tmpCfg.AutoMode;
            _folderImportConfig.ImportMode = tmpCfg.ImportMode;
            _folderImportConfig.ImportFolder = tmpCfg.ImportFolder;
			_folderImportConfig.MultipageTiff=tmpCfg.MultipageTiff;
			// Copies the value GetConfig set through SetPassword.
			_folderImportConfig.Password=tmpCfg.Password; 
			_folderImportConfig.SubfolderProcessing=tmpCfg.SubfolderProcessing; 
			_folderImportConfig.TriggerFileExtensionRename = tmpCfg.TriggerFileExtensionRename;
			_folderImportConfig.TriggerFileHandling = tmpCfg.TriggerFileHandling; 
			_folderImportConfig.UserName = tmpCfg.UserName;
			_folderImportConfig.WaitTimeSecondes = tmpCfg.WaitTimeSecondes;
            _folderImportConfig.PollCycle = tmpCfg.PollCycle;
            _folderImportConfig.MaxSubfolderLevel = tmpCfg.MaxSubfolderLevel;

			// Id 0 marks a new entry. It takes one more than the largest existing passive input Id
			// of this type, e.g. 4 gives 5, and is appended to the connection. Existing entries
			// are already in the list and are not added again.
			if(_folderImportConfig.Id == 0)
			{
				_folderImportConfig.Id = _configuration.GetMaxPassiveInputID(_connection, typeof(FolderImportConfig)) + 1; 
				_connection.FolderImportConfigList.Add(_folderImportConfig);
			}
			// Assigning DialogResult before Close makes a caller's ShowDialog return OK.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Only the exact masks "*.*" and "*" count; "*.pdf" does not.
		/// </summary>
		private bool FileMaskIsWildCard(string text)
		{
			if(text == "*.*" || text == "*")
				return true;
			return false;
		}

		/// <summary>
		/// Blocks only when the mask ends with '*' and the user answers No. For example, "order*"
		/// asks, while "*.xml" passes without a question.
		/// </summary>
		private bool FileMaskEndsWithWildCard(string text)
		{
			if (text.EndsWith("*"))
				if (System.Windows.Forms.DialogResult.No == MessageBox.Show(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageFileMaskEndWildCard, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
					return true;
			return false;
		}

		/// <summary>
		/// Returns the server of a UNC path, e.g. "server" for \\server\share. Drive paths,
		/// relative paths and strings Uri cannot parse give "".
		/// </summary>
		private string HostName(string path)
		{
			try
			{
				Uri uncPath = new Uri(path);
				if (uncPath.IsUnc)
					return uncPath.Host;
			}
			catch
			{
				;
			}
			return "";
		}

		/// <summary>
		/// Checks run in order, and the first failure shows its message and returns false. Some
		/// checks read cfg and others read the live controls.
		/// </summary>
		private bool ValidateInput(FolderImportConfig cfg)
		{
			// check user and password
			if(_connection.IsActive)
			{
				string newHost = HostName(cfg.ImportFolder);
				if(!string.IsNullOrEmpty(newHost))
				foreach(ConnectionConfig con in _configuration.Connections)
					if(con.IsActive && _connection.Id != con.Id )
					foreach(FolderImportConfig conIn in con.FolderImportConfigList)
						if(conIn.IsActive)
						{
							string actualHost = HostName(conIn.ImportFolder);
							if(newHost.Equals(actualHost) && !conIn.UserName.Trim().Equals(cfg.UserName.Trim()))
							{
								// Placeholder 12 is the heading and 8 to 11 are the field labels.
								// Values 0 to 3 describe the entry being saved, and 4 to 7 the
								// conflicting entry.
								string rMsg = string.Format("{12}\n\r\n\r{8}: {0}\n\r{9}: {1}\n\r{10}: {2}\n\r{11}: {3}\n\r\n\r{8}: {4}\n\r{9}: {5}\n\r{10}: {6}\n\r{11}: {7}",
									_connection.ConnectionName, cfg.DisplayName, cfg.ImportFolder, cfg.UserName, 
									con.ConnectionName, conIn.DisplayName, conIn.ImportFolder, conIn.UserName,
									Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageFolderImportConnection, 
									Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageFolderImportFolder, 
									Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageFolderImportUnc, 
									Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageFolderImportUser, 
									Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageFolderImportDifferentUser);
								MessageBox.Show(rMsg, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
									MessageBoxButtons.OK, MessageBoxIcon.Stop);
								return false;
							}
						}
			}
			// Without this check, custom mode with no type ticked would save ImportMode 0.
			if (rbtnFolderImportCustom.Checked && !chkKCXml.Checked && !chkCustomXml.Checked && !chkBinary.Checked)
			{
				MessageBox.Show("For the custom file import mode at least 1 file type must be selected", BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			// Trigger masks are read from the text box. A pure wildcard is refused outright, and a
			// trailing wildcard needs the user's confirmation.
			if (rbtnFolderImportTriggerFile.Checked)
			{
				if (FileMaskIsWildCard(txtTriggerFileMask.Text))
				{
					MessageBox.Show(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageFileMaskEndWildCardTrigger, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}
				if (FileMaskEndsWithWildCard(txtTriggerFileMask.Text))
					return false;
			}
			// An empty folder is refused with its own message; otherwise only the path's syntax is
			// checked.
			if(!string.IsNullOrEmpty(cfg.ImportFolder))
			{
				if(!IsValidFilePath(cfg.ImportFolder))
					return false;
			}
			else
			{
				MessageBox.Show(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageErrorFolderImportNoPath, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			// Required even in trigger mode, where its text box is disabled but still holds the
			// stored mask.
			if(string.IsNullOrEmpty(cfg.FileExtensionMask))
			{
				MessageBox.Show(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageErrorFolderImportNoExtensionmask, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
					MessageBoxButtons.OK, MessageBoxIcon.Question);
				return false;
			}
			// Rename needs a non-empty target extension; the designer defaults the box to
			// ".processed" with a maximum length of 48.
			if(cfg.TriggerFileHandling == eTriggerFileHandling.Rename && string.IsNullOrEmpty(cfg.TriggerFileExtensionRename))
			{
				MessageBox.Show(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageErrorFolderImportNoExtensionForTrigger, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
					MessageBoxButtons.YesNo, MessageBoxIcon.Stop);
				return false;
			}
			return true;
		}


		/// <summary>
		/// Fires on both check and uncheck. Wait mode enables the seconds and the file mask and
		/// disables every trigger control. The subfolder box is always re-enabled, since trigger
		/// mode 3 may have locked it.
		/// </summary>
		private void rbtnFolderImportWait_CheckedChanged(object sender, System.EventArgs e)
		{
			bool wait = rbtnFolderImportWait.Checked;
			numFolderImportWaitSeconds.Enabled = wait;
			txtFolderImportFileExtensionMask.Enabled = wait;
            panel2FolderImport.Enabled = !wait;
			txtTriggerFileMask.Enabled = !wait;
	        chkBoxImportTriggerFiles.Enabled = !wait;
			grpTriggerMode.Enabled = !wait;
			// Greys the label by color, since it is not inside any control disabled here.
			lblTriggerFileMask.ForeColor = wait ? SystemColors.ControlDark : SystemColors.MenuText;
			chkFolderImportProcessSubfolders.Enabled = true;
			chkIncludeWatched.Enabled = chkFolderImportProcessSubfolders.Checked;
		}

        /// <summary>
        /// Reads only the controls, apart from MaxSubfolderLevel, which is carried over from the
        /// edited entry; the edited entry is not modified. Automatic mode stores 7, all three type
        /// bits.
        /// </summary>
        private FolderImportConfig GetConfig()
        {
            FolderImportConfig tmpCfg = new FolderImportConfig();

            tmpCfg.AutoMode = rbtnFolderImportAutomatic.Checked;
            if(tmpCfg.AutoMode)
                tmpCfg.ImportMode = 7;
            else
            {
                tmpCfg.ImportMode = 0;
                // Example: binary and KC XML checked gives 0|1|4 = 5.
                if(chkBinary.Checked)
                    tmpCfg.ImportMode |= 1;
                if(chkCustomXml.Checked)
                    tmpCfg.ImportMode |= 2;
                if(chkKCXml.Checked)
                    tmpCfg.ImportMode |= 4;
            }
            // Truncates the decimal value to int; the control limits it to 5 through 86400.
            tmpCfg.PollCycle = (int)numPollCyle.Value;
            tmpCfg.ImportFolder = txtFolderImportWatchedFolder.Text;
            tmpCfg.DisplayName = txtFolderImportDisplayName.Text;
            tmpCfg.FileExtensionMask = txtFolderImportFileExtensionMask.Text;
            tmpCfg.TriggerMask = txtTriggerFileMask.Text;
            tmpCfg.MaxSubfolderLevel = _folderImportConfig.MaxSubfolderLevel;
            if(chkFolderImportProcessSubfolders.Checked)
            {
                // Levels of 2 or more, copied from the edited object, are left as they are. Below
                // that, the checkbox sets 1 (subfolders) or 0 (watched folder only).
                if(tmpCfg.MaxSubfolderLevel < 2)
                    tmpCfg.MaxSubfolderLevel = 1;
                // Include watched counts only when subfolders is checked, giving BOTH; otherwise
                // the result is SUB.
                if (chkIncludeWatched.Checked)
                    tmpCfg.SubfolderProcessing = WatchedFolderTypeSubfolderProcessing.BOTH;
                else
                    tmpCfg.SubfolderProcessing = WatchedFolderTypeSubfolderProcessing.SUB;
            }
            else
            {
                if(tmpCfg.MaxSubfolderLevel < 2)
                    tmpCfg.MaxSubfolderLevel = 0;
                tmpCfg.SubfolderProcessing = WatchedFolderTypeSubfolderProcessing.WATCHED;
            }
            // Stored in every mode; only TIME and the test call use it.
            tmpCfg.WaitTimeSecondes =(int) numFolderImportWaitSeconds.Value;
            // The wait option wins. Otherwise the first checked option among modes 2 to 4 applies,
            // and TRIGGER_FILE is the fallback, also when no mode button is checked.
            if (rbtnFolderImportWait.Checked)
                tmpCfg.TriggerMode = WatchedFolderTypeFileDetectionModeMode.TIME;
            else if (rbTriggerMode2.Checked)
                tmpCfg.TriggerMode = WatchedFolderTypeFileDetectionModeMode.TRIGGER_FOLDER;
            else if (rbTriggerMode3.Checked)
                tmpCfg.TriggerMode = WatchedFolderTypeFileDetectionModeMode.TRIGGER_SUBFOLDER;
            else if (rbTriggerMode4.Checked)
                tmpCfg.TriggerMode = WatchedFolderTypeFileDetectionModeMode.TIME_SUBFOLDER;
            else
                tmpCfg.TriggerMode = WatchedFolderTypeFileDetectionModeMode.TRIGGER_FILE;
            tmpCfg.FileExtensionMask = txtFolderImportFileExtensionMask.Text; 
            // Anything but delete means rename; the rename extension is stored in both cases.
            if (rbtnFolderImportDeleteTrigger.Checked)
                tmpCfg.TriggerFileHandling = eTriggerFileHandling.Delete;
            else
                tmpCfg.TriggerFileHandling = eTriggerFileHandling.Rename; 
            tmpCfg.TriggerFileExtensionRename = txtFolderImportExtensionRename.Text;
            tmpCfg.bIncludeTriggerFileContent = chkBoxImportTriggerFiles.Checked;
            tmpCfg.UserName = txtFolderImportUser.Text; 
            // Stored through SetPassword, then read back with GetPassword by the test call.
            tmpCfg.SetPassword(txtFolderImportPassword.Text); 
            return tmpCfg;
        }

		/// <summary>
		/// Fills the watched folder box with the chosen path; cancelling leaves it as it is, and
		/// the dialog is disposed either way.
		/// </summary>
		private void btnFolderImportBrowse_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog folderBrowserDlg = new FolderBrowserDialog();
			folderBrowserDlg.Description = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.BrowseForFolderImportDescription;
			try
			{
				if (folderBrowserDlg.ShowDialog () == DialogResult.OK)
				{
					this.txtFolderImportWatchedFolder.Text = folderBrowserDlg.SelectedPath;
				}
			}
			finally
			{
				if (folderBrowserDlg != null)
					folderBrowserDlg.Dispose ();
			}
		}

		/// <summary>
		/// The two frame buttons are flat, disabled buttons used as borders. This shared handler
		/// draws a 3D border around the client area of whichever button is painting.
		/// </summary>
		private void btnFolderImportFrame1_Paint(object sender, PaintEventArgs e)
		{
			ControlPaint.DrawBorder3D(e.Graphics, ((Button)sender).ClientRectangle);
			
		}

		/// <summary>
		/// Re-applies the subfolder rules, then enables the three file type boxes only outside
		/// automatic mode.
		/// </summary>
		private void rbtnFolderImportXmlFile_CheckedChanged(object sender, System.EventArgs e)
		{
            SetSubFolderProcessing();
            bool enabled = !rbtnFolderImportAutomatic.Checked;
			chkKCXml.Enabled = enabled;
			chkBinary.Enabled = enabled;
			chkCustomXml.Enabled = enabled;
		}

		/// <summary>
		/// InitForm runs on Load, not in the constructor, so the handlers fired while filling the
		/// controls act on a fully built and localized form.
		/// </summary>
		private void frmEditFolderImport_Load(object sender, System.EventArgs e)
		{
			InitForm();
		}

		/// <summary>
		/// Shared by the delete and rename options; the extension box is editable only while rename
		/// is selected.
		/// </summary>
		private void rbtnFolderImportRenameTrigger_CheckedChanged(object sender, System.EventArgs e)
		{
			txtFolderImportExtensionRename.Enabled = rbtnFolderImportRenameTrigger.Checked;
		}

		/// <summary>
		/// Sends the current, unsaved control values to the service as one watched folder; nothing
		/// is written to the configuration. Wait mode searches with the file mask, and every
		/// trigger mode searches with the trigger mask.
		/// </summary>
		private void btnFolderImportTest_Click(object sender, System.EventArgs e)
		{
            FolderImportConfig tmpCfg = GetConfig();
            try
            {
                albin.WatchedFolderType folder = new Galtarix.PRINOLOR.ImportConnector.Config.albin.WatchedFolderType();
                folder.WatchedPath = tmpCfg.ImportFolder; 
                folder.FileDetectionMode = new Galtarix.PRINOLOR.ImportConnector.Config.albin.WatchedFolderTypeFileDetectionMode();
                folder.FileDetectionMode.Mode = tmpCfg.TriggerMode;
                if (tmpCfg.TriggerMode == WatchedFolderTypeFileDetectionModeMode.TIME)
                    folder.FileSearchMask = tmpCfg.FileExtensionMask;
                else
                    folder.FileSearchMask = tmpCfg.TriggerMask;
                folder.FileImportMode = new Galtarix.PRINOLOR.ImportConnector.Config.albin.WatchedFolderTypeFileImportMode();
                // Wait mode sends the seconds to allow. Trigger modes send a new extension only
                // for rename; delete sends neither.
                if (tmpCfg.TriggerMode == WatchedFolderTypeFileDetectionModeMode.TIME)
                    folder.FileDetectionMode.SecondsToAllow =(uint) tmpCfg.WaitTimeSecondes;
                else
                {
                    if (tmpCfg.TriggerFileHandling == eTriggerFileHandling.Rename)
                        folder.FileDetectionMode.TriggerChangeToExtension = tmpCfg.TriggerFileExtensionRename;
                }
                folder.SubfolderProcessing = tmpCfg.SubfolderProcessing;
                albin.InputSettingsType settings = new Galtarix.PRINOLOR.ImportConnector.Config.albin.InputSettingsType();
                settings.general = new Galtarix.PRINOLOR.ImportConnector.Config.albin.InputSettingsTypeGeneral();
                settings.general.DisplayName = tmpCfg.DisplayName;
                // The service type takes the poll cycle as a string.
                settings.general.IdlePollCycle = tmpCfg.PollCycle.ToString() ;
                settings.specific = new Galtarix.PRINOLOR.ImportConnector.Config.albin.SpecificSettingsType();
                settings.specific.Item = folder;
                Galtarix.PRINOLOR.ImportConnector.Config.albin.albinService serv = new Galtarix.PRINOLOR.ImportConnector.Config.albin.albinService();
                serv.Url = _connection.TwsUrl;
                // Credentials are attached only when a user name is given. The service call gets
                // them from the connection's decrypted password, and the folder settings get an
                // element built from the user name and password, with its string parts joined.
                if (!string.IsNullOrEmpty(tmpCfg.UserName))
                {
                    serv.credentials = InternalLicense.GetAlbinLicenselement("input-test", "process", ConfigInfo.DecryptPassword(_connection.McPassword));
                    string[] license = InternalLicense.GetAlbinLicenseElement("1", tmpCfg.UserName, tmpCfg.GetPassword()).Text;
                    StringBuilder sb = new StringBuilder();
                    foreach (string s in license)
                        sb.Append(s);
                    settings.general.credentials = sb.ToString();
                }
                Galtarix.PRINOLOR.ImportConnector.Config.albin.inputtestres res = serv.InputTest(settings);
                // Success needs a response, a status and an OK status; anything else is turned
                // into an exception and handled below.
                if (res != null && res.status != null && res.status.Status == Galtarix.PRINOLOR.ImportConnector.Config.albin.MbStatusTypeStatus.OK)
                {
                    string msg = string.Format(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageFolderImportTestServerOK, tmpCfg.ImportFolder, computerName);
                    MessageBox.Show(msg, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (res != null && res.status != null)
                    {
                        // An error string ending in "=number" has that number read as a Win32
                        // error code, and the code's message is appended. Example: "...=5" builds
                        // Win32Exception(5). Non-numeric text after '=' makes int.Parse throw, and
                        // that exception is what gets shown.
                        int idx = res.status.ErrorString.LastIndexOf('=');
                        if (idx > 0)
                        {
                            string errorString = res.status.ErrorString.Substring(idx + 1);
                            int nativeError = int.Parse(errorString);
                            Win32Exception win32Ex = new Win32Exception(nativeError);

                            throw new System.Exception(string.Format("{0}.{1}", res.status.ErrorString, win32Ex.Message));
                        }
                        else
                            throw new System.Exception(res.status.ErrorString);
                    }
                    else
                        throw new System.Exception(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageErrorNoServerStatus);
                }
            }
            catch (System.Exception ex)
            {
                // Every failure ends here, including exceptions from the service call itself. The
                // cursor is reset and the error dialog names the folder and the resolved host.
                string msg = string.Format(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageFolderImportTestServerError, tmpCfg.ImportFolder, computerName);
                this.Cursor = Cursors.Arrow;
                ErrorDialog.Show(msg, ex, _logger);
            }
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
            ShowHelp();
		}

        /// <summary>
        /// Help opens only when the active brand provider is an AEFIBrandProvider; otherwise
        /// nothing happens.
        /// </summary>
        private void ShowHelp()
        {
            if (BrandProviderRegistry.Instance() is AEFIBrandProvider)
                WebHelp.Instance.ShowHelp(string.Format("{0}\\{1}{2}", BrandProviderRegistry.Instance().GetWebHelpPath(), "Connections\\", @"c_folderimportsettingswindow.html"));
        }

		/// <summary>
		/// Unchecking subfolders also clears include watched, so GetConfig cannot produce BOTH
		/// without subfolders.
		/// </summary>
		private void chkFolderImportProcessSubfolders_CheckedChanged(object sender, System.EventArgs e)
		{
			this.chkIncludeWatched.Enabled = chkFolderImportProcessSubfolders.Checked;
			if (!this.chkIncludeWatched.Enabled)
				this.chkIncludeWatched.Checked = false; 
		}

        /// <summary>
        /// Trigger mode 3 forces subfolder processing off and locks its checkbox; any other state
        /// unlocks it. Include watched is enabled only while subfolders is checked.
        /// </summary>
        private void SetSubFolderProcessing()
        {
            bool subfolderTriggerMode = false;
            if (rbTriggerMode3.Checked)
                subfolderTriggerMode = true;
            if(subfolderTriggerMode)
            {
                this.chkIncludeWatched.Checked = false;
                this.chkFolderImportProcessSubfolders.Checked = false;
            }

            this.chkFolderImportProcessSubfolders.Enabled = !subfolderTriggerMode;
            this.chkIncludeWatched.Enabled = chkFolderImportProcessSubfolders.Checked;
        }

		/// <summary>
		/// Fires on both check and uncheck, so leaving mode 3 unlocks the subfolder box again.
		/// </summary>
		private void rbTriggerMode3_CheckedChanged(object sender, System.EventArgs e)
		{
            SetSubFolderProcessing();
		}

		/// <summary>
		/// Acts only when the option becomes checked; the reverse case is handled by the wait
		/// handler when wait becomes checked.
		/// </summary>
		private void rbtnFolderImportTriggerFile_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rbtnFolderImportTriggerFile.Checked)
			{
				txtFolderImportFileExtensionMask.Enabled=false;
				panel2FolderImport.Enabled = true;
				txtTriggerFileMask.Enabled = true;
				chkBoxImportTriggerFiles.Enabled = true;
				grpTriggerMode.Enabled = true;
				lblTriggerFileMask.ForeColor = SystemColors.MenuText;
				numFolderImportWaitSeconds.Enabled = false;
                SetSubFolderProcessing();
			}
		}

		private void rbtnFolderImportSingleFile_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void chkBinary_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Custom's own handler does nothing, so this handler alone switches the three type boxes
		/// in both directions.
		/// </summary>
		private void rbtnFolderImportAutomatic_CheckedChanged(object sender, System.EventArgs e)
		{
			chkBinary.Enabled = !rbtnFolderImportAutomatic.Checked;
			chkKCXml.Enabled = !rbtnFolderImportAutomatic.Checked;
			chkCustomXml.Enabled = !rbtnFolderImportAutomatic.Checked;
		}

        /// <summary>
        /// F1 opens the same help as the Help button.
        /// </summary>
        private void frmEditFolderImport_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void chkBoxImportTriggerFiles_CheckedChanged(object sender, EventArgs e)
        {

        }
	}
}

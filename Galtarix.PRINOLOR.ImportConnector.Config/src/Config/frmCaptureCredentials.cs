/*
 * Edits the capture connector settings held in a caller-supplied ConfigInfo, plus the root level
 * in a separate log4net XML file. The constructor first adjusts layout and texts on the designer
 * controls. It then loads the log levels, creating a default log config file if none exists, and
 * fills the user list only when user profiles are enabled. Save and Test both go through
 * ValidateInput, which checks the user and password and then the log path. Save then copies the
 * control values into the configuration, persists it, rewrites the log level and closes. A
 * ChangeDetector is attached on Load, and WndProc consults it on WM_CLOSE to offer saving through
 * the same save path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Galtarix.ACFaxShare.AscentCaptureData;
using log4net;
using ErrorProvider = System.Windows.Forms.ErrorProvider;
using System.Xml;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public partial class frmCaptureCredentials : Form
    {
        /// <summary>
        /// Fallback level, used when the log4net file has no level node or holds a level not
        /// offered in the combo; it is also the level written into a newly created file.
        /// </summary>
        private const string DEFAULT_LOG_LEVEL = "INFO";

        /// <summary>
        /// Relative XPath from the document: the level element under root under the top-level
        /// log4net element. If the file's structure differs, loading falls back to
        /// DEFAULT_LOG_LEVEL and saving leaves the file's value untouched.
        /// </summary>
        private const string LOG_LEVEL_XPATH = "log4net/root/level";
        private const string LOG_LEVEL_ATTRIBUTE_NAME = "value";
        private readonly ILog _logger = LogManager.GetLogger(typeof(frmCaptureCredentials));
        /// <summary>
        /// Owned by the caller; the form writes into it only in btnSave_Click, which then persists
        /// it through SaveConfig.
        /// </summary>
        private ConfigInfo _configuration;
        /// <summary>
        /// Read once in the constructor; it decides whether the user and password controls are
        /// filled, enabled and validated.
        /// </summary>
        private bool _userProfilesEnabled;
        /// <summary>
        /// Its handlers are attached in frmCaptureCredentials_Load, after the constructor has
        /// already put the stored values into the controls.
        /// </summary>
        private ChangeDetector _changeDetector = new ChangeDetector();

        public frmCaptureCredentials(ConfigInfo configuration)
        {
            // Must run first, because SetKCSAEFDiff and LocalizeForm move and relabel the controls
            // it creates.
            InitializeComponent();
            SetKCSAEFDiff();
            LocalizeForm();

            // Everything from here on reads the configuration, so it has to be assigned before
            // these steps.
            _configuration = configuration;
            _userProfilesEnabled = ConfigInfo.IsKCUserProfilesEnabled();
            // SelectLogLevel looks up the file's level among the combo items, so the items must be
            // loaded first.
            LoadLoglevels();
            SelectLogLevel();

            if (_userProfilesEnabled)
            {
                // A failure to fetch users is shown and logged but does not stop the form from
                // opening; the remaining settings still load.
                try
                {
                    LoadUsers();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Properties.Resources.MessageErrorLoadingKcUsers,
                        BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _logger.Error("Error loading KC users", ex);
                }

                // If the stored id is not among the items, no user is selected, and ValidateInput
                // will refuse to save with an empty user name. A match raises
                // SelectedIndexChanged, which runs UpdateControls.
                SelectComboValue(cboKCUserId, _configuration.CaptureUserId);
                // Filled even for a domain user; the UpdateControls call at the end clears it
                // again when the selected key contains a backslash.
                txtKCPassword.Text = _configuration.GetCapturePassword();

                cboKCUserId.Focus();
            }
            else
            {
                chkCacheImport.Focus();
            }

            chkCacheImport.Checked = _configuration.CaptureCacheImportInstance;
            // NumericUpDown throws ArgumentOutOfRangeException for values outside its designer
            // range of 1 to 5, so a stored pool size of 0 or 6 fails here.
            numCacheImport.Value = _configuration.CaptureCacheImportPoolSize;

            chkUseUtcTime.Checked = _configuration.CaptureUseUtcTime;

            // The same range rule applies with bounds 1 to 8; for example, nine configured
            // instances would throw.
            numInstanceCount.Value = _configuration.InstanceConfiguration.Count;

            // Removes the brand's custom subfolder suffix from the log file path and keeps only
            // the directory. For example, "C:\Logs" + suffix + "\app.log" becomes
            // "C:\Logs\app.log", and its directory is "C:\Logs".
            txtLogPath.Text = Path.GetDirectoryName(BrandProviderRegistry.Instance().GetLogFilePath().Replace(BrandProviderRegistry.Instance().GetCustomLogPathSubfolderSuffix(), ""));

            UpdateControls();
            // Pressing Enter clicks btnSave, so it goes through the full validation and save.
            AcceptButton = btnSave;
        }

        private void LoadLoglevels()
        {
            // Removes the plain string items the designer added from resources. SelectComboValue
            // and GetComboValue cast every item to ComboItem and would throw on those strings.
            cboLogLevel.Items.Clear();

            // Key and display text are the same; the key is what SaveLogLevel writes into the
            // file.
            cboLogLevel.Items.Add(new ComboItem(DEFAULT_LOG_LEVEL, DEFAULT_LOG_LEVEL));
            cboLogLevel.Items.Add(new ComboItem("DEBUG", "DEBUG"));
        }

        private void SelectLogLevel()
        {
            // set low log level
            string filePath = BrandProviderRegistry.Instance().GetLog4NetFilePath();
            // Creates a default file so that the Load below always has a file to read.
            if (!File.Exists(filePath))
            {
                CreateDefaultLogConfig(filePath, DEFAULT_LOG_LEVEL);
            }

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, the document does not fetch external DTDs or entities while
            // loading.
            xmlDoc.XmlResolver = null;

            // Load the file
            xmlDoc.Load(filePath);

            // Find the relevant node
            XmlNode node = xmlDoc.SelectSingleNode(LOG_LEVEL_XPATH);
            // Replaced only when the attribute exists and matches one of the combo items.
            string selectedLevel = DEFAULT_LOG_LEVEL;
            if (node != null && node.Attributes[LOG_LEVEL_ATTRIBUTE_NAME] != null)
            {
                string level = node.Attributes[LOG_LEVEL_ATTRIBUTE_NAME].Value;
                if (cboLogLevel.Items.Contains(level))
                {
                    selectedLevel = level;
                }
            }

            SelectComboValue(cboLogLevel, selectedLevel);
        }

        private void SaveLogLevel()
        {
            string filePath = BrandProviderRegistry.Instance().GetLog4NetFilePath();

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            // Load the file
            xmlDoc.Load(filePath);

            // Find the relevant node
            XmlNode node = xmlDoc.SelectSingleNode(LOG_LEVEL_XPATH);
            // When the node or attribute is missing, nothing is added, and the file is written
            // back with its content unchanged. With no selection, GetComboValue yields an empty
            // string, and that is what gets written.
            if (node != null && node.Attributes[LOG_LEVEL_ATTRIBUTE_NAME] != null)
            {
                // Modify the node
                node.Attributes[LOG_LEVEL_ATTRIBUTE_NAME].Value = GetComboValue(cboLogLevel.SelectedItem);
            }

            // Save the file
            xmlDoc.Save(filePath);
        }

        private void CreateDefaultLogConfig(string logConfigFilePath, string defaultLogLevel)
        {   
            // Builds a minimal log4net config with one size-rolled file appender, keeping 10
            // backups of 5120KB each, referenced by the root logger at the given level.
            StringBuilder sb = new StringBuilder();

            sb.Append("<log4net>");
            sb.Append("<appender name=\"RollingFileAppender\" type=\"log4net.Appender.RollingFileAppender\">");
            sb.Append("<param name=\"File\" value=\"nul\" />");
            sb.Append("<param name=\"AppendToFile\" value=\"true\" />");
            sb.Append("<rollingStyle value=\"Size\"/>");
            sb.Append("<maxSizeRollBackups value=\"10\"/>");
            sb.Append("<maximumFileSize value=\"5120KB\"/>");
            sb.Append("<staticLogFileName value=\"true\"/>");
            sb.Append("<layout type=\"log4net.Layout.PatternLayout\">");
            sb.Append("<param name=\"ConversionPattern\" value=\"%d %-5p [Thread=%t] [%c{1}] %m%n\" />");
            sb.Append("</layout>");
            sb.Append("</appender>");
            sb.Append("<root>");
            // The level is inserted without XML escaping; its only caller passes
            // DEFAULT_LOG_LEVEL.
            sb.Append(string.Format(@"<level value=""{0}"" />", defaultLogLevel));
            sb.Append("<appender-ref ref=\"RollingFileAppender\" />");
            sb.Append("</root>");
            sb.Append("</log4net>");

            XmlDocument xmlDoc = new XmlDocument();
            // Parsing the string into an XmlDocument lets it be written out below with indentation
            // and CRLF line endings.
            xmlDoc.LoadXml(sb.ToString());

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "  ";
            settings.NewLineChars = "\r\n";
            settings.NewLineHandling = NewLineHandling.Replace;
            settings.Encoding = Encoding.UTF8;

            XmlWriter writer = XmlWriter.Create(logConfigFilePath, settings);

            xmlDoc.Save(writer);
            // Closing flushes the UTF-8 output and releases the file before SelectLogLevel loads
            // it again.
            writer.Close();
        }

        /// <summary>
        /// Moves designer-placed controls, so it must run after InitializeComponent. Layout changes
        /// only for the PRINOLOR brand.
        /// </summary>
        private void SetKCSAEFDiff()
        {
            // import connector instance parameter should not be visible in case of prinolor
            if (BrandProviderRegistry.IsPRINOLOR)
            {
                // Reads the group's height to shrink the form before hiding the group.
                this.Height -= this.grpKICInstance.Height;
                this.grpKICInstance.Visible = false;

                // The time conversion group takes the hidden group's place, and the log group is
                // stacked 10 pixels below it.
                this.grpTimeConversion.Location = this.grpKICInstance.Location;

                this.grpLogConfiguration.Top = this.grpTimeConversion.Top + this.grpTimeConversion.Height + 10;

                // All three buttons share one row 10 pixels below the log group, at fixed x
                // positions 548, 629 and 708. For example, a log group with top 300 and height 100
                // puts them at y 410.
                this.btnSave.Location = new Point(548, this.grpLogConfiguration.Top + this.grpLogConfiguration.Height + 10);
                this.btnClose.Location = new Point(629, this.grpLogConfiguration.Top + this.grpLogConfiguration.Height + 10);
                this.btnHelp.Location = new Point(708, this.grpLogConfiguration.Top + this.grpLogConfiguration.Height + 10);
            }
        }

        /// <summary>
        /// Replaces the designer's resource texts with Properties.Resources strings. Several
        /// tooltip templates get brand product names filled in through string.Format.
        /// </summary>
        private void LocalizeForm()
        {
            // Localize this form
            this.Text = Properties.Resources.frmKcCredentialsTitle;
            this.grpKCUserProfile.Text = Properties.Resources.grpUserProfileKC;
            this.lblKCUserId.Text = Properties.Resources.lblUserIdKC;
            this.lblKCPassword.Text = Properties.Resources.lblPasswordKC;
            this.btnSave.Text = Properties.Resources.btnSaveKC;
            this.btnClose.Text = Properties.Resources.btnCloseKC;
            this.btnTestKCCredentials.Text = Properties.Resources.btnTestKCCredentials;
            this.lblCacheImport.Text = Properties.Resources.lblCacheImport;
            this.lblKCPoolSize.Text = Properties.Resources.lblKCPoolSize;
            this.lblUseUtcTime.Text = Properties.Resources.lblUseUtcTime;
            this.grpCalreMexSettings.Text = Properties.Resources.grpCalreMexSettings;
            this.btnHelp.Text = Properties.Resources.btnHelpKCSettings;
            this.toolTip1.SetToolTip(cboKCUserId, Properties.Resources.Hint_cboKCUserId);
            this.toolTip1.SetToolTip(txtKCPassword, Properties.Resources.Hint_txtKCPassword);
            this.toolTip1.SetToolTip(btnTestKCCredentials, Properties.Resources.Hint_btnTestKCCredentials);
            this.toolTip1.SetToolTip(chkCacheImport, string.Format(Properties.Resources.Hint_chkCacheImport,
                BrandProviderRegistry.Instance().GetProductFriendlyName()));
            this.toolTip1.SetToolTip(numCacheImport,
                string.Format(Properties.Resources.Hint_numCacheImport,
                BrandProviderRegistry.Instance().GetProductFriendlyName(),
                BrandProviderRegistry.Instance().GetServerProductFriendlyName(),
                BrandProviderRegistry.Instance().GetProductShortName()));

            // The PRINOLOR brand gets its own UTC hint text.
            if (BrandProviderRegistry.IsPRINOLOR)
            {
                this.toolTip1.SetToolTip(chkUseUtcTime, Properties.Resources.Hint_chkUseUtcTime_PRINOLOR);
            }
            else
            {
                this.toolTip1.SetToolTip(chkUseUtcTime, Properties.Resources.Hint_chkUseUtcTime);
            }

            // Import connector instance settings
            this.grpKICInstance.Text = Properties.Resources.grpKICInstance;
            this.lblInstanceCount.Text = Properties.Resources.lblInstanceCount;
            this.toolTip1.SetToolTip(numInstanceCount,
                string.Format(Properties.Resources.Hint_numInstanceCount,
                BrandProviderRegistry.Instance().GetProductShortName()));

            // Log configuration
            this.grpLogConfiguration.Text = Properties.Resources.grpLogConfiguration;
            this.lblLogLevel.Text = Properties.Resources.lblLogLevel;
            this.lblLogPath.Text = Properties.Resources.lblLogPath;
            this.btnBrowseLogPath.Text = Properties.Resources.btnBrowseLogPath;
            this.toolTip1.SetToolTip(txtLogPath, Properties.Resources.Hint_txtLogPath);
            this.toolTip1.SetToolTip(cboLogLevel, Properties.Resources.Hint_cboLogLevel);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Also fires when the constructor selects the stored user, so enabled states follow every
        /// selection change.
        /// </summary>
        private void cboUserId_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Only success is shown here; ValidateInput reports failures itself. It also checks the
        /// log path, so a missing folder shows its information message here too.
        /// </summary>
        private void btnTestKCCredentials_Click(object sender, EventArgs e)
        {
            if (ValidateInput())
            {
                MessageBox.Show(Properties.Resources.MessageKCTestConnectionOK,
                    BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!ValidateInput())
            {
                return;
            }

            // The dirty flag is only logged; the save goes ahead either way.
            if (_changeDetector.GetDirty())
            {
                _logger.Info(string.Format("Changes in the credentials detected by Dirty flag"));
            }

            // With profiles disabled there are no items, so this stores an empty string. A domain
            // user is saved with the empty password that UpdateControls put in the box.
            _configuration.CaptureUserId = GetComboValue(cboKCUserId.SelectedItem);
            _configuration.SetCapturePassword(txtKCPassword.Text);
            _configuration.CaptureCacheImportInstance = chkCacheImport.Checked;
            _configuration.CaptureCacheImportPoolSize = (int)numCacheImport.Value;
            _configuration.CaptureUseUtcTime = chkUseUtcTime.Checked;
            _configuration.InstanceConfiguration.Count = (int)numInstanceCount.Value;
            _configuration.CustomLogFilePath = txtLogPath.Text.Trim();
            // The configuration is persisted before the log level file, so an exception in
            // SaveLogLevel leaves the configuration already saved.
            _configuration.SaveConfig();

            SaveLogLevel();

            DialogResult = DialogResult.OK;

            // Marked clean before Close, because Close sends WM_CLOSE through WndProc, where the
            // detector is checked again.
            _changeDetector.SetClean();

            Close();
        }

        private void LoadUsers()
        {
            User[] users = ACMetadataWrapper.GetAllUsers();

            cboKCUserId.Items.Clear();

            foreach (var user in users)
            {
                String domainUserKey;
                if (String.IsNullOrEmpty(user.DomainID))
                {
                    cboKCUserId.Items.Add(new ComboItem(user.UserID, user.UserID));
                }
                else
                {
                    domainUserKey = user.DomainID + "\\" + user.UserID;
                    cboKCUserId.Items.Add(new ComboItem(domainUserKey, domainUserKey));
                }
            }
        }

        /// <summary>
        /// Returns an empty string for no selection; any other item is cast to ComboItem, and
        /// anything else throws InvalidCastException.
        /// </summary>
        private string GetComboValue(object selectedItem)
        {
            var value = string.Empty;

            if (selectedItem == null)
            {
                return value;
            }

            ComboItem item = (ComboItem)selectedItem;

            return item.Key;
        }

        /// <summary>
        /// Selects the first item whose Key equals key under case-sensitive string comparison. With
        /// no match, the current selection is left unchanged.
        /// </summary>
        private void SelectComboValue(ComboBox cbo, string key)
        {
            foreach (ComboItem item in cbo.Items)
            {
                if (item.Key == key)
                {
                    cbo.SelectedItem = item;
                    break;
                }
            }
        }

        private void UpdateControls()
        {
            cboKCUserId.Enabled = _userProfilesEnabled;
            txtKCPassword.Enabled = _userProfilesEnabled;
            btnTestKCCredentials.Enabled = _userProfilesEnabled;
            if (cboKCUserId.SelectedIndex > -1)
            {
                txtKCPassword.Enabled = GetComboValue(cboKCUserId.SelectedItem).IndexOf("\\") < 0;
                btnTestKCCredentials.Enabled = txtKCPassword.Enabled;
                if (!txtKCPassword.Enabled)
                {
                    txtKCPassword.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Returns false after showing a message. The user check runs only with profiles enabled,
        /// and the log path is checked last in every case.
        /// </summary>
        private bool ValidateInput()
        {
            if (_userProfilesEnabled)
            {
                try
                {
                    var userId = GetComboValue(cboKCUserId.SelectedItem);
                    if (string.IsNullOrEmpty(userId))
                    {
                        // Hides any wait message first so that the error box is not covered.
                        WaitForm.HideMessage();
                        MessageBox.Show(Properties.Resources.MessageEmptyKCUserName,
                            BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cboKCUserId.Focus();
                        return false;
                    }

                    // No backslash means a non-domain user, whose password is verified through
                    // ACMetadataWrapper. Domain users skip this check.
                    if (userId.LastIndexOf("\\") < 0)
                    {
                        if (!ACMetadataWrapper.IsValidUserPwd(userId, txtKCPassword.Text))
                        {
                            WaitForm.HideMessage();
                            MessageBox.Show(Properties.Resources.MessageKCLoginFailed,
                                BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            cboKCUserId.Focus();
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from fetching the selection or checking the password counts as
                    // a failed validation.
                    MessageBox.Show(Properties.Resources.MessageErrorValidatingKCUserId,
                        BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _logger.Error("Error validating KC UserId and password", ex);
                    return false;
                }
            }
            // Exceptions thrown by Path.GetFullPath or Directory.GetDirectoryRoot for malformed
            // input, such as illegal characters, end up here, and their message is shown.
            try
            {
                return IsValidLogPath(txtLogPath.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WaitForm.HideMessage();
                txtLogPath.Focus();
                txtLogPath.SelectAll();
                return false;
            }
        }

        /// <summary>
        /// Checks if the log file path is valid
        /// </summary>
        /// <param name="pathToValidate">the path to check</param>
        /// <returns>true if valid, false if invalid</returns>
        private bool IsValidLogPath(string pathToValidate)
        {
            pathToValidate = pathToValidate.Trim();
            if (string.IsNullOrEmpty(pathToValidate))
            {
                // An empty path passes; the later steps would throw on an empty string.
                return true;// empty is valid
            }
            // No UNC support
            if (pathToValidate.StartsWith(@"\\") || pathToValidate.StartsWith(@"//"))
            {
                WaitForm.HideMessage();
                MessageBox.Show(Properties.Resources.MessageErrorUNCPathNotSupported, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtLogPath.Focus();
                txtLogPath.SelectAll();
                return false;
            }
            string fullPath = Path.GetFullPath(pathToValidate);
            // The root must exist; for example, "Q:\Logs" fails when there is no Q drive.
            if (!Directory.Exists(Directory.GetDirectoryRoot(pathToValidate)))
            {
                WaitForm.HideMessage();
                MessageBox.Show(Properties.Resources.MessageErrorInvalidLogPathDrive, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtLogPath.Focus();
                txtLogPath.SelectAll();
                return false;
            }

            // The path must already be absolute and normalized. "Logs" and "C:\Logs\..\Logs"
            // differ from their full form and are rejected, while "C:\Logs" passes.
            if (pathToValidate != fullPath || !Path.IsPathRooted(pathToValidate))
            {
                WaitForm.HideMessage();
                MessageBox.Show(Properties.Resources.MessageErrorInvalidLogFilePathConfiguration, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtLogPath.Focus();
                txtLogPath.SelectAll();
                return false;
            }

            // A folder that does not exist only produces an information message and is still
            // accepted.
            if (!Directory.Exists(pathToValidate))
            {
                WaitForm.HideMessage();
                MessageBox.Show(Properties.Resources.MessageInfoNonExistingLogPath, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Both the Help button and F1, through HelpRequested, open this same page under the
        /// brand's web help root.
        /// </summary>
        private void ShowHelp()
        {
            WebHelp.Instance.ShowHelp(string.Format(@"{0}\{1}", BrandProviderRegistry.Instance().GetWebHelpPath(), @"\c_kofaxcapturesettingswindow.html"));
        }

        private void frmCaptureCredentials_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void frmCaptureCredentials_Load(object sender, EventArgs e)
        {
            _changeDetector.SetIsDirtyHandlers(this);
        }

        const int WM_CLOSE = 0x10; //Closing window
        /// <summary>
        /// Catches closing from the title bar, Alt+F4 and Close(). When PromptSaveIfDirty returns
        /// true, the save runs instead and the close message is dropped. btnSave_Click closes the
        /// form itself on success and leaves it open when validation fails.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_CLOSE)
            {
                //The dirty flag set in the window creates an error when the window with the orange X is closed
                if (_changeDetector.PromptSaveIfDirty())
                {
                    btnSave_Click(null, null);
                    return;
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// The browser starts at the current text; Cancel keeps the text as it was. The chosen path
        /// is validated only on Save or Test.
        /// </summary>
        private void btnBrowseLogPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.ShowNewFolderButton = true;
            folder.RootFolder = Environment.SpecialFolder.MyComputer;
            folder.SelectedPath = txtLogPath.Text;
            if (folder.ShowDialog() == DialogResult.OK)
            {
                txtLogPath.Text = folder.SelectedPath;
            }
        }
    }
}

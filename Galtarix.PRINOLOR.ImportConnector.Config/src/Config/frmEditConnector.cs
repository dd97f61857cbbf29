/*
 * Edits one connection's settings against the wider configuration that holds the other connections
 * and the destinations. On load the form sets its texts, copies `_connectionConfig` into the
 * controls and starts change tracking. Saving copies the controls back into `_connectionConfig`,
 * then runs a chain of checks: name uniqueness, URL uniqueness for new connections, URL scheme and
 * the brand validator. Only when all of them pass does the dialog close with OK. Virtual Child*
 * hooks let a subclass add its own localizing, loading, validating and preparing steps at fixed
 * points in that flow. `WndProc` intercepts window close requests so unsaved edits can go through
 * the same save path.
 */
using System;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand.ConfigValidation;
using System.Diagnostics;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// deals with UI related to editing a connection
    /// </summary>
    public partial class frmEditConnector : System.Windows.Forms.Form, IUpdateConnection
    {
        /// <summary>
        /// BROWSE_CSHARP_FILES_PATTERN
        /// </summary>
        private const string BROWSE_CSHARP_FILES_PATTERN = "C# Files | *.cs";

        /// <summary>
        /// windows close message
        /// </summary>
        private const int WM_CLOSE = 0x0010;

        /// <summary>
        /// connection being edited
        /// </summary>
        protected ConnectionConfig _connectionConfig;

        /// <summary>
        /// PRINOLOR configuration
        /// </summary>
        protected ConfigInfo _configuration;

        /// <summary>
        /// logs
        /// </summary>
        protected ILog _logger = LogManager.GetLogger(typeof(frmEditConnector));

        /// <summary>
        /// Detects changes to connections
        /// </summary>
        protected ChangeDetector _changeManager = new ChangeDetector();

        /// <summary>
        /// CTOR
        /// </summary>
        public frmEditConnector()
        {
            // The parameterless path keeps the placeholder config and the empty configuration that
            // `InitMe` creates.
            InitMe();
        }

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="connection">connection</param>
        /// <param name="configuration">PRINOLOR configuration</param>
        public frmEditConnector(ConnectionConfig connection, ConfigInfo configuration)
        {
            // `InitMe` runs first so the controls exist and the placeholder objects are then
            // replaced by the arguments.
            InitMe();

            _configuration = configuration;
            _connectionConfig = connection;

            // `InitConfig` and `PrepareConfiguration` both read `DefaultDestination.DestinationId`
            // without a null check, so an empty mapping is supplied here.
            if (_connectionConfig.DefaultDestination == null)
                _connectionConfig.DefaultDestination = new ConnectionConfig.ConnectionDestinationMapping();
        }

        /// <summary>
        /// input common to ctors
        /// </summary>
        private void InitMe()
        {
            // Must come first, because every other step in this class touches control fields that
            // `InitializeComponent` creates.
            InitializeComponent();

            _connectionConfig = new ConnectionConfig();
            _connectionConfig.Default();

            _configuration = new ConfigInfo();
        }

        /// <summary>
        /// allows child to localize
        /// </summary>
        protected virtual void ChildLocalize()
        {
        }

        /// <summary>
        /// allows child init its config
        /// </summary>
        protected virtual void ChildInitConfig()
        {
        }

        /// <summary>
        /// allows child to determine if valid
        /// </summary>
        protected virtual bool ChildIsValidForm(eConnectionConfigValidationResult result)
        {
            // The base accepts anything that reached this point. That includes warning codes above
            // 1000 and error codes other than the four that `IsValidForm` handles itself, since
            // those only show a message box.
            return true;
        }

        /// <summary>
        /// allows child access to prepare config
        /// </summary>
        protected virtual void ChildPrepareConfiguration()
        {
        }

        /// <summary>
        /// sets form elements to language stored in RESX
        /// </summary>
        private void LocalizeForm()
        {
            //
            // generic
            //
            this.Text = Properties.Resources.EditConnectionTitle;

            //
            // tabs
            //
            tabSrc.Text = Properties.Resources.tabSrcConnection;
            tabDestMappings.Text = Properties.Resources.tabDefaultDestination;

            //
            // general buttons
            //
            btnSaveConnection.Text = Properties.Resources.btnSaveConnection;
            btnCancelConnection.Text = Properties.Resources.btnCancelConnection;

            //
            // source tab
            //
            lblPollInterval.Text = Properties.Resources.lblPollingIntervalConnection;
            // The label and unit texts are joined with no separator between them.
            numPollingInterval.AccessibleName =
                Properties.Resources.lblPollingIntervalConnection +
                Properties.Resources.lblPollingIntervalUnitConnection;

            lblPollIntervalSec.Text =
                Properties.Resources.lblPollingIntervalUnitConnection;


            //confirmation timeout interval
            numConfirmationTimeout.AccessibleName =
                Properties.Resources.lblConfTimeoutConnection +
                Properties.Resources.lblConfTimeoutUnitConnection;

            lblConfirmationTimeoutSec.Text =
                Properties.Resources.lblConfTimeoutUnitConnection;

            lblConfTimeout.Text = Properties.Resources.lblConfTimeoutConnection;

            grpConnection.Text = Properties.Resources.grpConnection;
            lblConnectionName.Text = Properties.Resources.lblConnectionName;

            // The URL label text depends on the brand flag; every other text in this method is the
            // same for all brands.
            if (BrandProviderRegistry.IsPRINOLOR == true) {
                lblTwsUrl.Text = Properties.Resources.lblTwsUrlConnection_KCC;
            } else {
                lblTwsUrl.Text = Properties.Resources.lblTwsUrlConnection;
            }
            btnTestConn.Text = Properties.Resources.btnTestConnection;

            lblOperatingTime.Text = Properties.Resources.lblOperatingTimeConnection;
            chkOperatingTime.AccessibleDescription =
            Properties.Resources.lblOperatingTimeConnection;
            chkOperatingTime.Text = Properties.Resources.chkOperatingTimeConnection;

            lblToTime.Text = Properties.Resources.lblToTimeConnection;

            // The "from" picker is described by the checkbox text, while the "to" picker uses the
            // "to" label text.
            timeOperatingFrom.AccessibleDescription =
            Properties.Resources.chkOperatingTimeConnection;

            timeOperatingTo.AccessibleDescription =
            Properties.Resources.lblToTimeConnection;

            //
            // destination tab
            //
            lblDefaultDestination.Text = Properties.Resources.lblDefaultDestination;

            //
            // help
            //
            this.btnHelp.Text = Properties.Resources.btnHelpConnection;

            // Runs last, so a subclass can overwrite any text set above.
            ChildLocalize();
        }

        /// <summary>
        /// calculates percent
        /// </summary>
        /// <param name="total"></param>
        /// <param name="percent"></param>
        /// <returns></returns>
        protected int Percent(int total, int percent)
        {
            // Integer division happens before the multiply. For example, total 250 and percent 50
            // gives 250/100 = 2, then 2*50 = 100 rather than 125. Any total below 100 yields 0.
            int result = total / 100 * percent;
            return result;
        }

        /// <summary>
        /// creates a column for column that holds images
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="index"></param>
        /// <param name="header"></param>
        /// <param name="width"></param>
        protected void CreateImageColumn(DataGridView grid, int index, string header, int width)
        {
            // Name and header are the same string, so lookups by column name use the header text.
            // The column is inserted at `index`, shifting later columns right.
            DataGridViewColumn ic = new DataGridViewColumn();
            ic.HeaderText = header;
            ic.Name = header;
            ic.Width = width;
            ic.CellTemplate = new DataGridViewImageCell();
            // A null `NullValue` makes cells without an image show blank instead of the image
            // cell's default placeholder.
            ic.DefaultCellStyle.NullValue = null;
            ic.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns.Insert(index, ic);
        }

        /// <summary>
        /// Creates a column
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="index"></param>
        /// <param name="header"></param>
        /// <param name="width"></param>
        protected void CreateColumn(DataGridView grid, int index, string header, int width)
        {
            // Same shape as `CreateImageColumn`, but with a text cell template and no style
            // changes.
            DataGridViewColumn ic = new DataGridViewColumn();
            ic.HeaderText = header;
            ic.Name = header;
            ic.Width = width;
            ic.CellTemplate = new DataGridViewTextBoxCell();
            grid.Columns.Insert(index, ic);
        }

        /// <summary>
        /// Creates a column
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="index"></param>
        /// <param name="header"></param>
        /// <param name="width"></param>
        protected void CreateCheckboxColumn(DataGridView grid, int index, string header, int width)
        {
            DataGridViewCheckBoxColumn ic = new DataGridViewCheckBoxColumn();
            ic.HeaderText = header;
            ic.Name = header;
            ic.Width = width;
            ic.FlatStyle = FlatStyle.Standard;
            // With `ThreeState` on, cells can be checked, unchecked or indeterminate, so values
            // may be a `CheckState` rather than a bool.
            ic.ThreeState = true;
            ic.CellTemplate = new DataGridViewCheckBoxCell();
            grid.Columns.Insert(index, ic);
        }

        /// <summary>
        /// sets a number of things about the form load
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void frmEditConnector_Load(object sender, EventArgs e)
        {
            // Texts are set before `InitConfig` fills values, and `ChildLocalize` runs inside this
            // call.
            LocalizeForm();
            InitConfig();

            // The form always opens on the source tab with the name selected, ready to be
            // overwritten.
            tabMessageSource.SelectedTab = tabSrc;

            ActiveControl = txtConnectorName;
            txtConnectorName.SelectAll();

            // Change tracking is attached only after the controls hold the loaded values, then
            // reset, so the fills done above do not count as edits.
            _changeManager.SetIsDirtyHandlers(this);
            _changeManager.SetClean();
        }

        /// <summary>
        /// copies config data to screen
        /// </summary>
        protected void InitConfig()
        {
            // The subclass hook runs before the base fields are filled.
            ChildInitConfig();

            txtTwsUrl.Text = _connectionConfig.TwsUrl;
            txtConnectorName.Text = _connectionConfig.ConnectionName;
            // `NumericUpDown.Value` throws `ArgumentOutOfRangeException` outside the control's
            // range, which the designer sets to 1–65535 for polling.
            numPollingInterval.Value = _connectionConfig.PollIntervalSeconds;
            // Stored in seconds, shown in minutes with integer division. For example, 7199 s shows
            // as 119 and 30 s shows as 0. `PrepareConfiguration` multiplies back by 60, so
            // sub-minute parts are lost on save.
            numConfirmationTimeout.Value = _connectionConfig.ConfirmationTimeoutSeconds / 60;

            // Setting `Checked` raises `CheckedChanged`, which toggles the time pickers, only when
            // the value actually changes.
            chkOperatingTime.Checked = _connectionConfig.UseOperatingTime;
            // Replaces the designer's Time format with a 24-hour hours:minutes display and spin
            // buttons instead of a calendar drop-down.
            this.timeOperatingFrom.Format = DateTimePickerFormat.Custom;
            this.timeOperatingFrom.CustomFormat = "HH:mm";
            this.timeOperatingFrom.ShowUpDown = true;

            this.timeOperatingTo.Format = DateTimePickerFormat.Custom;
            this.timeOperatingTo.CustomFormat = "HH:mm";
            this.timeOperatingTo.ShowUpDown = true;

            // The combo must be filled before a value can be selected in it.
            LoadDestinations();

            // Keys are destination ids as strings. If no item matches, for example id 0 after a
            // save with nothing selected, the combo keeps no selection.
            SelectComboValue(cboDefaultDestination, _connectionConfig.DefaultDestination.DestinationId.ToString());

            // Stored times are loaded only when operating time is on; otherwise the pickers keep
            // the designer defaults of 00:00 and 23:59.
            if (_connectionConfig.UseOperatingTime)
            {
                timeOperatingFrom.Value = _connectionConfig.OperatingTimeStart;
                timeOperatingTo.Value = _connectionConfig.OperatinTimeEnd;
            }
        }

        /// <summary>
        /// loads destinations from config
        /// </summary>
        private void LoadDestinations()
        {
            // Clearing first keeps repeated calls from duplicating items.
            cboDefaultDestination.Items.Clear();
            foreach (DestinationConfig destination in _configuration.Destinations)
            {
                // The key is the id as text, which `PrepareConfiguration` turns back into an int
                // with `int.Parse`.
                cboDefaultDestination.Items.Add(new ComboItem(destination.Id.ToString(), destination.DestinationName));
            }
        }

        /// <summary>
        /// selects correct combo value based on key
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="key"></param>
        private void SelectComboValue(ComboBox cbo, string key)
        {
            // The first item whose key matches wins. The loop casts every item to `ComboItem`, so
            // any other item type would throw.
            foreach (ComboItem item in cbo.Items)
            {
                if (item.Key == key)
                {
                    cbo.SelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// starts cancel workflow
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel skips `PrepareConfiguration`, so `_connectionConfig` keeps the values it had
            // before any edits in the controls.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// starts Ok workflow
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">e</param>
        protected void btnOK_Click(object sender, EventArgs e)
        {
            // Prepare runs before validation because the checks read `_connectionConfig`, not the
            // controls. If validation then fails, the config already holds the edited values.
            PrepareConfiguration();

            if (IsValidForm())
            {
                DialogResult = DialogResult.OK;

                // `Close` sends `WM_CLOSE` through `WndProc`, so marking clean first stops that
                // handler from prompting to save a second time.
                _changeManager.SetClean();
                Close();
            }
        }

        /// <summary>
        /// deals with validating the form
        /// </summary>
        /// <returns></returns>
        private bool IsValidForm()
        {
            // Every message box shown below is preceded by a `HideMessage` call, so the wait
            // message never stays on top of a dialog.
            WaitForm.ShowMessage(this, Properties.Resources.MessageValidatingConfiguration);

            // connection name and TwS URL have to be unique
            if (!IsConnectionNameUnique(_connectionConfig))
            {
                WaitForm.HideMessage();
                MessageBox.Show(Properties.Resources.ErrorConnectionNameNotUnique,
                    BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                tabMessageSource.SelectedTab = tabSrc;
                txtConnectorName.Focus();
                txtConnectorName.SelectAll();
                return false;
            }

            DialogResult dr;
            // A duplicate URL is checked only for new connections and is only a warning: choosing
            // OK continues the save.
            if (_connectionConfig.IsNew)
            {
                if (!IsTwsUrlUnique(_connectionConfig))
                {
                    WaitForm.HideMessage();
                    dr = MessageBox.Show(string.Format(Properties.Resources.MessageWarnTwsUrlNotUnique, BrandProviderRegistry.Instance().GetServerProductFriendlyName()),
           BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
           MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                    if (DialogResult.Cancel == dr)
                    {
                        tabMessageSource.SelectedTab = tabSrc;
                        txtTwsUrl.Focus();
                        txtTwsUrl.SelectAll();
                        return false;
                    }
                }
            }

            // From this point the connection is no longer treated as new, even if a later check
            // fails, so a further save attempt on this form skips the URL warning.
            _connectionConfig.IsNew = false;

            try
            {
                Uri url = new Uri(_connectionConfig.TwsUrl);
                if (!(_connectionConfig.TwsUrl.ToLower().StartsWith("http://") ||
                    _connectionConfig.TwsUrl.ToLower().StartsWith("https://")))
                    throw new UriFormatException("Invalird URL: The URL cannot be parsed. It must start either with http:// or https://");
            }
            catch (Exception uriEx)
            {
                WaitForm.HideMessage();
                // The swap is case-sensitive, so only upper-case "URI" in the exception text
                // becomes "URL".
                var modifiedMsg= uriEx.Message.Replace("URI", "URL");
                MessageBox.Show(modifiedMsg,
                    BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            IConfigValidationProvider validator = BrandProviderRegistry.Instance().GetConfigValidator();
            eConnectionConfigValidationResult result =
                  validator.IsValidConnection(_connectionConfig);

            // Zero means valid. Codes above 1000 are shown with a warning icon and the rest with
            // an error icon.
            if ((int)result != 0)
            {
                WaitForm.HideMessage();
                if ((int)result > 1000)
                {
                    MessageBox.Show(validator.GetErrorDesc(result),
                        BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(validator.GetErrorDesc(result),
                        BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Only these four results stop the save and move focus; any other nonzero result has
            // already been shown and falls through to `ChildIsValidForm`.
            if (result == eConnectionConfigValidationResult.ConnectionNameEmpty)
            {
                tabMessageSource.SelectedTab = tabSrc;
                txtConnectorName.Focus();
                return false;
            }
            else if (result == eConnectionConfigValidationResult.UrlEmpty)
            {
                tabMessageSource.SelectedTab = tabSrc;
                txtTwsUrl.Focus();
                return false;
            }
            
            else if (result == eConnectionConfigValidationResult.InvalidDefaultDestination)
            {
                // The destination tab is selected only if it is still among the tab pages; the
                // combo is focused either way.
                if (tabMessageSource.TabPages.Contains(tabDestMappings))
                    tabMessageSource.SelectedTab = tabDestMappings;

                cboDefaultDestination.Focus();
                return false;

            }
            else if (result == eConnectionConfigValidationResult.ConnectionFailed)
            {
                tabMessageSource.SelectedTab = tabSrc;
                txtTwsUrl.Focus();
                return false;
            }


            if (!ChildIsValidForm(result))
                return false;

            // Reached only when every check above accepted the connection.
            WaitForm.HideMessage();

            return true;
        }

        /// <summary>
        /// prepares the config for save
        /// </summary>
        protected void PrepareConfiguration()
        {
            // Trimmed text is written back into the boxes, so the user sees exactly what is stored
            // and compared for uniqueness.
            txtConnectorName.Text = txtConnectorName.Text.Trim();
            txtTwsUrl.Text = txtTwsUrl.Text.Trim();

            _connectionConfig.ConnectionName = txtConnectorName.Text;
            _connectionConfig.TwsUrl = txtTwsUrl.Text;
            _connectionConfig.UseOperatingTime = chkOperatingTime.Checked;
            // Picker values carry a date as well as a time, but only hour and minute matter in the
            // check below.
            _connectionConfig.OperatingTimeStart = timeOperatingFrom.Value;
            _connectionConfig.OperatinTimeEnd = timeOperatingTo.Value;
            // just making sure the time of day start and end times aren't identical
            if (_connectionConfig.OperatingTimeStart.Hour == _connectionConfig.OperatinTimeEnd.Hour &&
                _connectionConfig.OperatingTimeStart.Minute == _connectionConfig.OperatinTimeEnd.Minute)
            {
                // Equal start and end times are widened to the full day. For example, 08:30–08:30
                // becomes 00:00–23:59.
                _connectionConfig.OperatinTimeEnd = new DateTime(2010, 10, 1, 23, 59, 0);
                _connectionConfig.OperatingTimeStart = new DateTime(2010, 10, 1, 0, 0, 0);
            }
            // The decimal is cast to int.
            _connectionConfig.PollIntervalSeconds = (int)numPollingInterval.Value;
            // displayed in minutes; stored in seconds
            _connectionConfig.ConfirmationTimeoutSeconds = (int)numConfirmationTimeout.Value * 60;

            // With no selection the id becomes 0; otherwise the selected item's key is parsed back
            // to the destination id.
            if (cboDefaultDestination.SelectedIndex > -1)
                _connectionConfig.DefaultDestination.DestinationId = int.Parse(GetComboValue(cboDefaultDestination.SelectedItem));
            else
                _connectionConfig.DefaultDestination.DestinationId = 0;

            // Runs last so a subclass can adjust or override anything set above.
            ChildPrepareConfiguration();
        }

        /// <summary>
        /// yields value from cbo item
        /// </summary>
        /// <param name="selectedItem"></param>
        /// <returns></returns>
        protected string GetComboValue(object selectedItem)
        {
            // A null item yields an empty string. A non-null item that is not a `ComboItem` throws
            // an `InvalidCastException` on the cast below.
            string res = string.Empty;

            if (selectedItem == null)
                return res;

            ComboItem item = (ComboItem)selectedItem;
            return item.Key;
        }

        /// <summary>
        /// checks to see if connection name is unique
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        private bool IsConnectionNameUnique(ConnectionConfig config)
        {
            Logging.LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "IsConnectionNameUnique");
            // A linear scan over all connections; the first clash returns false immediately.
            foreach (ConnectionConfig existingConnection in _configuration.Connections)
            {
                if (existingConnection.ConnectionName == config.ConnectionName &&
                    existingConnection.Id != config.Id)
                {
                    _logger.Debug("IsConnectionNameUnique=false");
                    return false;
                }
            }
            _logger.Debug("IsConnectionNameUnique=true");
            Logging.LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "IsConnectionNameUnique");
            return true;
        }

        /// <summary>
        /// checks to see if provided connection config has unique url
        /// </summary>
        /// <param name="config">connection config</param>
        /// <returns>is url unique</returns>
        private bool IsTwsUrlUnique(ConnectionConfig config)
        {
            // Same scan as `IsConnectionNameUnique`, but on the URL with exact, case-sensitive
            // matching.
            Logging.LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "IsTwsUrlUnique");
            foreach (ConnectionConfig existingconnection in _configuration.Connections)
            {
                if (existingconnection.TwsUrl == config.TwsUrl &&
                    existingconnection.Id != config.Id)
                {
                    _logger.Debug("IsTwsUrlUnique=false");
                    return false;
                }
            }
            _logger.Debug("IsTwsUrlUnique=true");
            Logging.LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "IsTwsUrlUnique");
            return true;
        }

        /// <summary>
        /// tests a connection
        /// </summary>
        /// <returns></returns>
        protected bool CheckConnection(string user, string password)
        {
            string connectionStatusMsg;
            bool bOk = false;
            // Credentials are used only when both user and password are non-empty; otherwise the
            // URL-only overload is called.
            if (!string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(password))
            {
                // Tests the current text of the URL box directly, not the trimmed value in
                // `_connectionConfig`.
                bOk = BrandProviderRegistry.Instance().TestConnection(txtTwsUrl.Text, user, password, out connectionStatusMsg);
            }
            else
            {
                bOk = BrandProviderRegistry.Instance().TestConnection(txtTwsUrl.Text, out connectionStatusMsg);
            }

            if (!bOk)
            {
                MessageBox.Show(connectionStatusMsg, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The status message is shown in both outcomes; only the icon and the return value
            // differ.
            MessageBox.Show(connectionStatusMsg, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// starts workflow to test connection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void btnTestConn_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The base passes empty credentials, so it always takes the URL-only test; an override
            // can supply a user and password.
            CheckConnection("", "");
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// starts workflow to enable/disable operatingtime
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOperatingTime_CheckedChanged(object sender, EventArgs e)
        {
            // Both pickers follow the checkbox, so times can only be edited while operating time
            // is on.
            timeOperatingTo.Enabled = chkOperatingTime.Checked;
            timeOperatingFrom.Enabled = chkOperatingTime.Checked;
        }

        /// <summary>
        /// help
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        void ShowHelp()
        {
            // The brand's help root is joined with a backslash to a fixed relative page.
            WebHelp.Instance.ShowHelp(string.Format(@"{0}\{1}", BrandProviderRegistry.Instance().GetWebHelpPath(),
            @"Connections\c_sourcetab.html"));
        }

        /// <summary>
        /// watches for close messages from parent
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // if parent is telling this child to die,
            // ask user if they want to save changes
            // if yes, save
            if (m.Msg == WM_CLOSE && _changeManager.PromptSaveIfDirty())
            {
                // When the prompt returns true, the close is swallowed and the save path runs. A
                // failed validation leaves the form open. A successful save closes it again
                // through a second `WM_CLOSE` that now finds the form clean.
                btnOK_Click(null, null);
                return;
            }

            // Every other message, including `WM_CLOSE` when the prompt returns false, goes
            // through normal handling.
            base.WndProc(ref m);
        }

        /// <summary>
        /// tells child to update
        /// </summary>
        /// <param name="config"></param>
        public void Update(ConfigInfo config)
        {
            // Only the fields are replaced; the controls are not refilled here.
            _configuration = config;

            // An Id of 0 keeps the current object; any other Id replaces it with the matching
            // connection from the new configuration.
            if (_connectionConfig.Id != 0)
                _connectionConfig = _configuration.GetConnection(_connectionConfig.Id);
        }

        /// <summary>
        /// show help
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void frmEditConnector_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Shows the same help page as the Help button.
            ShowHelp();
        }
    }
}

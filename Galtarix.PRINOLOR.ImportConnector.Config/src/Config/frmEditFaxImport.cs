/*
 * Shows one fax server import entry of a connection in a dialog, lets the user edit it, and writes
 * it back only when OK is pressed. The constructor builds the controls, sizes and localizes the
 * filter grid and fills the server-type list; the Load event then copies the passed
 * FaxImportConfig into the controls and into a working list of user filters bound to the grid.
 * GetConfig turns the current control values into a fresh FaxImportConfig, which the OK, Test and
 * Add handlers use. On OK the values pass validation and are copied into the passed object; a new
 * entry (Id 0) also gets an Id and is added to the connection's list. The Test button sends the
 * current settings to the web service at the connection's TwsUrl and reports the result.
 */
namespace Galtarix.PRINOLOR.ImportConnector.Config {
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using DevExpress.XtraGrid.Views.Base;
    using Galtarix.PRINOLOR.ImportConnector.Config.albin;
    using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
    using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
    using Galtarix.PRINOLOR.ImportConnector.Config.tcoss.Licensing;
    using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
    using log4net;

    using System;
    using System.Text;

    /// <summary>
    /// Dialog to edit fax import settings
    /// </summary>
    public partial class frmEditFaxImport : Form {
        /// <summary>
        /// Connection that owns this import; supplies the service URL, the encrypted McPassword for
        /// the test call and the list a new entry is appended to.
        /// </summary>
        private ConnectionConfig _connection;
        /// <summary>
        /// The entry being edited; it is changed only in btnFaxImportOK_Click, so Cancel leaves it
        /// untouched.
        /// </summary>
        private FaxImportConfig _faxconfiguration;
        /// <summary>
        /// Whole configuration, used only to find the highest existing passive input Id when a new
        /// entry is saved.
        /// </summary>
        private ConfigInfo _configuration;

        private ILog _logger = LogManager.GetLogger( typeof(frmEditFolderImport) );

        /// <summary>
        /// Working copy of the user filters and the grid's data source; Add and Remove change this
        /// list, and it reaches _faxconfiguration only on OK.
        /// </summary>
        private List<FaxFilter> faxFilter = new List<FaxFilter>();

        /// <summary>
        /// Initializes a new instance of the <see cref="frmEditFaxImport"/> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <param name="connection">The connection.</param>
        /// <param name="faxconfig">The faxconfig.</param>
        public frmEditFaxImport(ConfigInfo configuration, ConnectionConfig connection, FaxImportConfig faxconfig) {
            // SetupGrid and LocalizeForm index gridViewFaxImport1.Columns[0] and [1], so they must
            // run after InitializeComponent has created both columns.
            InitializeComponent();  
            SetupGrid();
            LocalizeForm();
            _faxconfiguration = faxconfig;
            _connection = connection;
            _configuration = configuration;

            // Each Key is the enum name from ToString, which lets SelectComboValue match
            // ServerType.ToString() and lets Enum.Parse turn the selected item back into a
            // ServerInfoTypeType.
            cboType.Items.Add( new ComboItem( ServerInfoTypeType.BISCOM.ToString(), "Biscom" ) );
            cboType.Items.Add( new ComboItem( ServerInfoTypeType.TCOSS.ToString(), "Galtarix Communication Server" ) );
            cboType.Items.Add( new ComboItem( ServerInfoTypeType.RightFax.ToString(), "RightFax" ) );
        }

        /// <summary>
        /// Runs from the Load event, after the combo items exist, so SelectComboValue can find the
        /// stored server type.
        /// </summary>
        private void InitForm() {
            //Hier aktuelle Settings anzeigen
            txtFaxImportDisplayName.Text = _faxconfiguration.DisplayName;
            // Values arriving in the combo selection raise cboType_SelectedIndexChanged, which
            // sets whether the Windows login group is enabled.
            txtFaxImportHost.Text        = _faxconfiguration.Host;
            txtFaxImportUser.Text        = _faxconfiguration.UserName;
            txtFaxImportPassword.Text    = _faxconfiguration.GetPassword();
            // The designer limits this control to 5 through 86400 seconds.
            numPollCyle.Value            = _faxconfiguration.PollCycle;
            // A copy, so adding or removing filters in the grid does not alter the stored list
            // before OK.
            faxFilter=new List<FaxFilter>(_faxconfiguration.FaxFilterList);
            grdFaxImportFilter.DataSource = faxFilter;
            // With no filters there is nothing to remove, so the button starts disabled.
            btnFaxImportRemoveFilter.Enabled = faxFilter.Count > 0;
            txtWinUser.Text = _faxconfiguration.WindowsLogin.UserName;
            txtWinPassword.Text = _faxconfiguration.WindowsLogin.GetPassword();
            // If no item's Key matches, the selection stays at -1 and ValidateInput later asks for
            // a server type.
            SelectComboValue( cboType, _faxconfiguration.ServerType.ToString() );

            numPollCyle.DefaultValue = 60;
        }

        /// <summary>
        /// Splits the grid width between the user column and the extension column, keeping 5 pixels
        /// back. With the designer width 381, Percent gives 150 and the extension column gets 381 -
        /// 150 - 5 = 226.
        /// </summary>
        private void SetupGrid() {
            int width = grdFaxImportFilter.Width;
            int colWidth0 = Percent( width, 50 );
            int colWidth1 = width - colWidth0 - 5;//Hack für den Scrollbalken

            gridViewFaxImport1.Columns[0].Width = colWidth0;
            gridViewFaxImport1.Columns[1].Width = colWidth1;
        }

        /// <summary>
        /// Several labels and buttons share resource strings with the folder import and POP3
        /// dialogs.
        /// </summary>
        private void LocalizeForm() {
            this.Text                   = Resources.frmEditFaxImport;
            lblFaxImportDisplayName.Text = Resources.lblFolderImportDisplayName;
            lblFaxImportUser.Text        = Resources.lblFolderImportUser;
            lblFaxImportPassword.Text    = Resources.lblFolderImportPassword;
            lblFaxImportHost.Text        = Resources.lblPop3Host;

            grpFaxImportFilter.Text                 = Resources.grpFaxImportFilter;
            gridViewFaxImport1.Columns[0].Caption   = Resources.grdFaxImportFilterCol0;
            gridViewFaxImport1.Columns[1].Caption   = Resources.grdFaxImportFilterCol1;
            btnFaxImportOK.Text                     = Resources.btnPop3OK;
            btnFaxImportClose.Text                  = Resources.btnPop3Close;
            btnHelp.Text                            = Resources.btnHelpPOP3;
            btnFaxImportAddFilter.Text              = Resources.btnFaxImportAddFilter;
            btnFaxImportTest.Text                   = Resources.btnFaxImportTest;
            btnFaxImportRemoveFilter.Text           = Resources.btnFaxImportRemoveFilter;
            grpFaxAuth.Text                         = Resources.grpFaxAuth;
            grpWinAuth.Text                         = Resources.grpWinAuth;
            lblWinUser.Text                         = Resources.lblFolderImportUser;
            lblWinPassword.Text                     = Resources.lblFolderImportPassword;
            grpFaxServer.Text                       = Resources.grpFaxServer;
            lblFaxServerType.Text                   = Resources.lblFaxServerType;
            lblPollCycle.Text                       = Resources.lblPollCycle;                      

            toolTip1.SetToolTip( this.cboType, Resources.Hint_cboType );
            toolTip1.SetToolTip( this.txtFaxImportDisplayName, Resources.Hint_txtFaxImportDisplayName );
            toolTip1.SetToolTip( this.numPollCyle, Resources.Hint_numPollCyle );
            toolTip1.SetToolTip( this.txtFaxImportHost, Resources.Hint_txtFaxImportHost );
            toolTip1.SetToolTip( this.grpFaxAuth, Resources.Hint_grpFaxAuth );
            toolTip1.SetToolTip( this.txtFaxImportUser, Resources.Hint_txtFaxImportUser );
            toolTip1.SetToolTip( this.txtFaxImportPassword, Resources.Hint_txtFaxImportPassword );
            toolTip1.SetToolTip( this.grpWinAuth, Resources.Hint_grpWinAuth );
            toolTip1.SetToolTip( this.txtWinUser, Resources.Hint_txtWinUser );
            toolTip1.SetToolTip( this.txtWinPassword, Resources.Hint_txtWinPassword );
            toolTip1.SetToolTip( this.btnFaxImportAddFilter, Resources.Hint_btnFaxImportAddFilter );
            toolTip1.SetToolTip( this.btnFaxImportRemoveFilter, Resources.Hint_btnFaxImportRemoveFilter );
            toolTip1.SetToolTip( this.btnFaxImportTest, Resources.Hint_btnFaxImportTest );
        }


        /// <summary>
        /// Calculates percent of the width.
        /// </summary>
        /// <param name="total">The total.</param>
        /// <param name="percent">The percent.</param>
        /// <returns></returns>
        protected int Percent(int total, int percent) {
            // Integer division runs before the multiply, so the remainder of total/100 is dropped:
            // Percent(381, 50) is 3 * 50 = 150, not 190.
            return total/100*percent;
        }


        private void frmEditFaxImport_Load( object sender, EventArgs e ) {
            InitForm();
        }

        /// <summary>
        /// Checks run in order and the first failure shows an error box and returns false. The
        /// server type is read from the combo, not from config. An empty filter list is only a
        /// Yes/No question, and Yes lets saving go ahead. Password and display name are not
        /// checked.
        /// </summary>
        private bool ValidateInput( FaxImportConfig config ) {
            if( cboType.SelectedIndex == -1 ){
                MessageBox.Show( Resources.MessageNoFaxServerType, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }

            if( string.IsNullOrEmpty( config.UserName ) ) {
                MessageBox.Show( Resources.MessageFaxImportUser, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }
            if( string.IsNullOrEmpty( config.Host ) ) {
                MessageBox.Show( Resources.MessageFaxImportHost, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }
            if( faxFilter.Count==0 ) {
                DialogResult result = MessageBox.Show( Resources.MessageFaxImportFilter, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Error );
                if( result==DialogResult.No ) {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Builds the input settings the service expects from the unsaved form values and calls
        /// InputTest, so the server can be tried before anything is stored.
        /// </summary>
        private void btnFaxImportTest_Click( object sender, EventArgs e ) {
            if( cboType.SelectedIndex==-1 ) {
                MessageBox.Show( Resources.MessageNoFaxServerType, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            // Safe to cast after the -1 check above, since every item added to cboType is a
            // ComboItem.
            ComboItem item = (ComboItem)cboType.SelectedItem;

            FaxImportConfig config = GetConfig();
            string action = "input-test";

            _logger.Debug("btnUserExtensionSearch_Click");
            albinService svc = new albinService();
            // The service call is authorized with a license element for this action, built from
            // the connection's decrypted McPassword.
            svc.credentials = tcoss.Licensing.InternalLicense.GetAlbinLicenselement(action, "process", ConfigInfo.DecryptPassword( _connection.McPassword ));
            svc.Url = _connection.TwsUrl;
            InputSettingsType settings = new InputSettingsType();
            settings.general = new InputSettingsTypeGeneral();
            settings.general.DisplayName = config.DisplayName;
            settings.general.IdlePollCycle = config.PollCycle.ToString();

            settings.specific = new SpecificSettingsType();
            FaxServerType server = new FaxServerType();
            server.ServerInfo = new ServerInfoType();
            server.ServerInfo.Path = config.Host;
            // Rebuilt from the combo key rather than config.ServerType, since both come from the
            // same item here.
            server.ServerInfo.Type = (ServerInfoTypeType)System.Enum.Parse( typeof( ServerInfoTypeType ), item.Key.ToString() );
            server.ServerInfo.TypeSpecified = true;
            server.Filter = new FilterType();
            // Only user IDs go to the server; extension numbers are not part of this request.
            ArrayList userlist = new ArrayList();
            foreach( FaxFilter filter in config.FaxFilterList ) {
                userlist.Add( filter.User );
            }
            server.Filter.UserIdList = userlist.ToArray( typeof( string ) ) as string[];
            settings.specific.Item = server;
                
            // The fax and Windows credentials are packed into a license element whose text parts
            // are joined into one string for settings.general.credentials.
            string[] exts = InternalLicense.GetAlbinLicenseElement("1", config.UserName, config.GetPassword(), config.WindowsLogin.UserName, config.WindowsLogin.GetPassword()).Text;
            StringBuilder buf = new StringBuilder();
            foreach(string t in exts) {
                buf.Append(t);
            }   
            settings.general.credentials = buf.ToString();
            string message;
            try {
                // Credentials are cleared while the request is dumped to the log and restored
                // before the call, so the logged request omits them.
                string credentials = settings.general.credentials;
                settings.general.credentials = null;
                LogRegistry.GetLoggerInstance().DumpSerializable( this.GetType(),settings, settings.GetType(), "request" );
                settings.general.credentials = credentials;
                inputtestres ret = svc.InputTest( settings );

                // A missing response, a missing status or any status other than OK is turned into
                // an exception, carrying the server's ErrorString when a status exists, so the
                // catch below reports it the same way as a failed call.
                if( ret == null || ret.status == null || ret.status.Status != MbStatusTypeStatus.OK ) {
                    if(ret!=null && ret.status!=null ) {
                        throw new Exception( ret.status.ErrorString );
                    } else {
                        throw new Exception( Resources.MessageErrorNoServerStatus );
                    }
                }

                //Erfolgsmeldung
                message = string.Format( Resources.MessageFaxImportFilterTestServerOK, config.DisplayName, config.Host );
                MessageBox.Show( message, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information );
            } catch( Exception ex ) {
                message = string.Format( Resources.MessageFaxImportFilterTestServerError, config.DisplayName, config.Host );
                this.Cursor = Cursors.Arrow;
                ErrorDialog.Show( message, ex, _logger );
            }
        }

        /// <summary>
        /// Always returns a new object and leaves _faxconfiguration unchanged; Id is not set.
        /// </summary>
        private FaxImportConfig GetConfig() {
            FaxImportConfig config = new FaxImportConfig();

            config.Host = txtFaxImportHost.Text;
            config.DisplayName = txtFaxImportDisplayName.Text;
            config.UserName = txtFaxImportUser.Text;
            config.SetPassword( txtFaxImportPassword.Text );

            // Copied so later edits to the working list do not reach the returned config.
            config.FaxFilterList = new List<FaxFilter>( faxFilter );

            // Read even when the Windows login group is disabled, because disabling the group does
            // not clear these boxes.
            config.WindowsLogin.UserName = txtWinUser.Text;
            config.WindowsLogin.SetPassword( txtWinPassword.Text );
            config.PollCycle = (int)numPollCyle.Value;
            ComboItem item = (ComboItem)cboType.SelectedItem;
            // With nothing selected, ServerType keeps whatever value a new FaxImportConfig starts
            // with.
            if( item!=null ) {
                config.ServerType = (ServerInfoTypeType)System.Enum.Parse( typeof( ServerInfoTypeType ), item.Key );
            }
            return config;
        }

        /// <summary>
        /// The OK button has no DialogResult in the designer, so a failed validation leaves the
        /// dialog open; DialogResult is set only after all values are copied.
        /// </summary>
        private void btnFaxImportOK_Click( object sender, EventArgs e ) {
            FaxImportConfig tmpconfig = GetConfig();
            if( !ValidateInput( tmpconfig ) ) {
                return;
            }
            //damit bestehende Referenzen erhalten bleiben, muss das übergebene Object aktualisiert werden 
            _faxconfiguration.DisplayName=tmpconfig.DisplayName;
            _faxconfiguration.UserName = tmpconfig.UserName;
            // Copies the stored Password property, which GetConfig already filled through
            // SetPassword, instead of reading the text box again.
            _faxconfiguration.Password = tmpconfig.Password;
            _faxconfiguration.Host=tmpconfig.Host;
            _faxconfiguration.FaxFilterList = new List<FaxFilter>( tmpconfig.FaxFilterList );
            // Id 0 marks an entry that is not yet in the connection; it gets the highest passive
            // input Id plus one and is added once. Later saves of the same object skip this block
            // because Id is no longer 0.
            if( _faxconfiguration.Id  == 0 ){
                _faxconfiguration.Id = _configuration.GetMaxPassiveInputID(_connection, typeof(FaxImportConfig))+1;
                _connection.FaxImportConfigList.Add(_faxconfiguration);  
            }           
            _faxconfiguration.WindowsLogin.UserName = tmpconfig.WindowsLogin.UserName;
            _faxconfiguration.WindowsLogin.Password = tmpconfig.WindowsLogin.Password;
            _faxconfiguration.ServerType = tmpconfig.ServerType;
            _faxconfiguration.PollCycle = tmpconfig.PollCycle;
            DialogResult = DialogResult.OK;
            Close();         
        }

        /// <summary>
        /// The child dialog gets the current unsaved settings. Filters whose user already exists
        /// are not added but are listed in one error message; for example, if "u1" exists and the
        /// dialog returns " u1 " and "u2", only "u2" is added and "u1(…)" is reported.
        /// </summary>
        private void btnFaxImportAddFilter_Click( object sender, EventArgs e ) {
            frmEditUserExtension frmEditUserExtension = new frmEditUserExtension( _connection, GetConfig() );
            if( frmEditUserExtension.ShowDialog()==DialogResult.OK ) {
                StringBuilder existUser = new StringBuilder();
                foreach( FaxFilter filter in frmEditUserExtension.Faxfilter ) {
                    if( UserExist( filter.User )==false ) {
                        faxFilter.Add( filter );
                    } else {
                        existUser.Append( "\r\n" );
                        existUser.Append( filter.User );
                        existUser.Append( "(" );
                        existUser.Append( GetExtensionNumbers( filter ) );
                        existUser.Append( ")\r\n" );
                    }
                }
                gridViewFaxImport1.RefreshData();
                string message = existUser.ToString();
                if( !string.IsNullOrEmpty( message ) ) {
                    MessageBox.Show( Resources.MessageFaxImportFilterUserNotAdded + "\r\n" + message, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
                // Focuses the last row, which holds the most recently added filter unless the grid
                // is sorted differently.
                gridViewFaxImport1.FocusedRowHandle = gridViewFaxImport1.RowCount - 1;
                btnFaxImportRemoveFilter.Enabled = true;
            }
        }


        /// <summary>
        /// Compares trimmed names with string.Equals, so case matters: "U1" and "u1" count as
        /// different users.
        /// </summary>
        private bool UserExist( string user ) {
            foreach( FaxFilter filter in faxFilter ) {
                if( filter.User.Trim().Equals( user.Trim() ) ) {
                    return true;
                }
            }
            return false;
        }


        private void btnFaxImportRemoveFilter_Click( object sender, EventArgs e ) {
            // Uses the data-source index rather than the visible row handle, so the right list
            // item is removed even if the grid order differs; a negative index (no focused row)
            // removes nothing.
            int idx = gridViewFaxImport1.GetFocusedDataSourceRowIndex();
            if( idx >=0 ) {
                faxFilter.Remove( faxFilter[idx] );
                gridViewFaxImport1.RefreshData();
            }
            btnFaxImportRemoveFilter.Enabled = faxFilter.Count > 0;
        }


        /// <summary>
        /// Fills the unbound "ExtensionUnbound" column from the working list, which works only
        /// because faxFilter is the grid's data source and ListSourceRowIndex points into it.
        /// </summary>
        private void gridViewFaxImport1_CustomUnboundColumnData( object sender, CustomColumnDataEventArgs e ) {
            if( e.Column.FieldName=="ExtensionUnbound" ) {
                FaxFilter filter = faxFilter[e.ListSourceRowIndex];
                e.Value = GetExtensionNumbers( filter );
            }
        }


        /// <summary>
        /// Joins the extensions with commas and drops the trailing comma: ["101", "102"] gives
        /// "101,102", and an empty list gives "".
        /// </summary>
        private string GetExtensionNumbers( FaxFilter filter ) {
            StringBuilder buf = new StringBuilder();
            foreach( string number in filter.Extensionlist ) {
                buf.Append( number );
                buf.Append( "," );
            }
            string result = buf.ToString();
            if( result.EndsWith( "," ) ) {
                result = result.Substring( 0, result.Length - 1 );
            }
            return result;
        }

        /// <summary>
        /// Asks the service for the server type at the entered host. Any exception from the call is
        /// swallowed after resetting the cursor, and "Unknown" is returned in that case or when the
        /// result is null.
        /// </summary>
        private string GetServerProperties() {
            FaxImportConfig config = GetConfig();
            string action = "GetServerProperties";
            _logger.Debug( "GetServerProperties" );
            albinService svc = new albinService();
            svc.credentials = InternalLicense.GetAlbinLicenselement( action, config.UserName, config.GetPassword(), config.WindowsLogin.UserName, config.WindowsLogin.GetPassword() );
            svc.Url = _connection.TwsUrl;
            GetServerProperties serverargs = new GetServerProperties();
            serverargs.faxserver = new GetServerPropertiesFaxserver();
            serverargs.faxserver.ServerInfo = new ServerInfoType();
            serverargs.faxserver.ServerInfo.Path = config.Host;
            ServerProperties serverresult = null;
            try {                
                serverresult = svc.GetFaxServerProperties( serverargs );
            } catch( Exception ) {
                this.Cursor = Cursors.Default;
            }
            if( serverresult != null ) {
                return serverresult.Type;
            } else {
                return "Unknown";
            }


        }

        /// <summary>
        /// The cursor is set to WaitCursor and straight back to Default, so the dialog ends up
        /// showing the default cursor.
        /// </summary>
        private void frmEditFaxImport_Shown( object sender, EventArgs e ) {
            this.Cursor = Cursors.WaitCursor;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The Windows login group is disabled first and enabled only for BISCOM, so an empty
        /// selection or any other type leaves it disabled.
        /// </summary>
        private void cboType_SelectedIndexChanged( object sender, EventArgs e ) {
            ComboItem item = (ComboItem)cboType.SelectedItem;
            grpWinAuth.Enabled = false;
            if( item !=null && item.Key == ServerInfoTypeType.BISCOM.ToString() ) {
                grpWinAuth.Enabled = true;
            }
        }

        /// <summary>
        /// Selects the first item whose Key equals key and stops there; with no match the current
        /// selection is left as it is.
        /// </summary>
        protected void SelectComboValue( ComboBox cbo, string key ) {
            foreach( ComboItem item in cbo.Items ) {
                if( item.Key == key ) {
                    cbo.SelectedItem = item;
                    break;
                }
            }
        }

        private void btnHelp_Click( object sender, EventArgs e ) {
            ShowHelp();
        }

        /// <summary>
        /// Help opens only for the AEFIBrandProvider brand; for other brands both the Help button
        /// and F1 do nothing. The page path is the brand's web help root plus
        /// "Connections\c_faxserverimportsettingswindow.html".
        /// </summary>
        private void ShowHelp() {
            if( BrandProviderRegistry.Instance() is AEFIBrandProvider ) {
                WebHelp.Instance.ShowHelp( string.Format( "{0}\\{1}{2}", BrandProviderRegistry.Instance().GetWebHelpPath(), "Connections\\", "c_faxserverimportsettingswindow.html" ) );
            }
        }

        void frmEditFaxImport_HelpRequested( object sender, HelpEventArgs hlpevent ) {
            ShowHelp();
        }

    }
}

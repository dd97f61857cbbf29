using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.tcoss.Licensing;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public partial class frmEditUserExtension : Form
    {

        private ConnectionConfig _connection;
        private readonly FaxImportConfig _faxConfig;
        /// <summary>
        /// The dialog result, set only by GetSelectedUser. The caller reads it through Faxfilter
        /// after DialogResult.OK.
        /// </summary>
        private FaxFilter[] _faxFilter;
        /// <summary>
        /// Holds the last list the web service returned. A failed call leaves the previous list in
        /// place, and this is null until a call succeeds.
        /// </summary>
        private albin.UserListUser[] users;

        /// <summary>
        /// Gets the faxfilter.
        /// </summary>
        /// <value>The faxfilter.</value>
        public FaxFilter[] Faxfilter
        {
            get { return _faxFilter; }
        }

        private ILog _logger = log4net.LogManager.GetLogger(typeof(frmEditDestMapping));

        /// <summary>
        ///  Initializes a new instance of the <see cref="frmEditUserExtension"/> class.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <param name="faxconfig">The faxconfig.</param>
        public frmEditUserExtension(ConnectionConfig connection, FaxImportConfig faxconfig)
        {
            InitializeComponent();
            _connection = connection;
            _faxConfig = faxconfig;

            Text = Resources.frmUserExtension;
            lblGroup.Text = Resources.lblFaxImportGroup;
            txtGroup.Visible = true;

            btnUserExtensionOK.Text = Resources.btnPop3OK;
            btnUserExtensionCancel.Text = Resources.btnPop3Close;
            btnUserExtensionSearch.Text = Resources.btnUserExtensionSearch;
            columnHeaderExtension.Text = Resources.lblUserExtension2;
            columnHeaderUser.Text = Resources.lblUserExtension1;
            lblUser.Text = Resources.lblUser;

            // The server type changes only labels and enabled state. For BISCOM, browsing by group
            // is disabled, leaving a typed name or the list loaded on Shown.
            switch (faxconfig.ServerType)
            {
                case albin.ServerInfoTypeType.BISCOM:
                    this.txtGroup.Enabled = false;
                    this.lblGroup.Enabled = false;
                    this.btnUserExtensionSearch.Enabled = false;
                    break;
                case albin.ServerInfoTypeType.RightFax:
                    this.lblGroup.Text = "Group";
                    break;
                case albin.ServerInfoTypeType.TCOSS:
                    this.lblGroup.Text = "User";
                    break;

            }
        }

        /// <summary>
        /// Users the exists.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <returns></returns>
        private bool UserExists(string user)
        {
            // Ignores surrounding whitespace, but the comparison is case-sensitive.
            foreach (FaxFilter ffilter in _faxConfig.FaxFilterList)
            {
                if (ffilter.User.Trim().Equals(user.Trim()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles the Click event of the btnUserExtensionOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnUserExtensionOK_Click(object sender, EventArgs e)
        {
            // A typed name takes precedence over any selection in the list. The full list is
            // fetched with an empty group and must contain that exact UserId, case-sensitive. The
            // list view is then replaced by that one user, already selected. If there is no match,
            // the dialog stays open.
            if (!string.IsNullOrEmpty(textBoxUser.Text))
            {
                GetUserList("");
                Galtarix.PRINOLOR.ImportConnector.Config.albin.UserListUser user= UserExist(textBoxUser.Text);
                if (user == null)
                {
                    MessageBox.Show(string.Format(Resources.MessageFaxImportUserNotExist, textBoxUser.Text),
                                                                        BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Hand);
                    return;
                }
                FillListView(user);
                
            }
            // With an empty text box, the rows the user selected in the list are used instead.
            if ((lvUserOrExtension.SelectedItems == null || lvUserOrExtension.SelectedItems.Count ==0))
            {
                MessageBox.Show(Resources.MessageFaxImportNoUserSelected,
                                    BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                        MessageBoxButtons.OK,
                                            MessageBoxIcon.Hand);
                return;
            }
            foreach (ListViewItem lvitem in lvUserOrExtension.SelectedItems)
            {
                GetSelectedUser();
            }
            
            // GetSelectedUser replaces _faxFilter only when a row is selected, so this also guards
            // against a value left from an earlier attempt being empty.
            if (_faxFilter == null || _faxFilter.Length == 0)
            {
                MessageBox.Show(Resources.MessageFaxImportNoUserSelected,
                                    BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Converts the string array to string.
        /// </summary>
        /// <param name="array">The array.</param>
        /// <returns></returns>
        private static string ConvertStringArrayToString(string[] array)
        {
            // Joins with commas and no spaces. For example, {"201","202"} gives "201,202", and an
            // empty array gives "". A null array throws in the foreach.
            StringBuilder builder = new StringBuilder();

            foreach (string value in array)
            {
                builder.Append(value);
                builder.Append(',');
            }
            string returnvalue = builder.ToString();
            if (returnvalue.EndsWith(","))
            {
                returnvalue = returnvalue.Substring(0, returnvalue.Length - 1);
            }
            return returnvalue;
        }

        /// <summary>
        /// Gets the user list.
        /// </summary>
        /// <param name="group">The group.</param>
        private void GetUserList(string group)
        {
            // Calls the web service for one group; the Shown and OK handlers pass an empty group.
            // Failures are shown in a message box and logged, never thrown, so callers go on with
            // whatever list was loaded before.
            string funcName = "GetUserList";

            _logger.Debug("btnUserExtensionSearch_Click");


            albin.albinService service = new Config.albin.albinService();
            // Credentials are built on every call from the stored fax server login and Windows
            // login.
            service.credentials = InternalLicense.GetAlbinLicenselement(funcName, _faxConfig.UserName, _faxConfig.GetPassword(), _faxConfig.WindowsLogin.UserName, _faxConfig.WindowsLogin.GetPassword());
            service.Url = _connection.TwsUrl;
            albin.GetUserList getuserlist = new albin.GetUserList();
            getuserlist.faxserver = new albin.GetUserListFaxserver();
            getuserlist.faxserver.ServerInfo = new Galtarix.PRINOLOR.ImportConnector.Config.albin.ServerInfoType();
            getuserlist.faxserver.ServerInfo.Path = _faxConfig.Host;
            getuserlist.faxserver.ServerInfo.Type = _faxConfig.ServerType;
            // Without TypeSpecified set, XmlSerializer leaves Type out of the request.
            getuserlist.faxserver.ServerInfo.TypeSpecified = true;
            getuserlist.faxserver.Group = group;
            _logger.Debug(string.Format("Url = {0} , Fax-server = {1}", _connection.TwsUrl, _faxConfig.Host));
            try
            {
                Cursor = Cursors.WaitCursor;
                users = service.GetFaxUserList(getuserlist);
                
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                string msg = string.Format(Resources.MessageUnableToRetreiveUserList2, _faxConfig.DisplayName, _faxConfig.Host, ex.Message);
                MessageBox.Show(msg,
                                    Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand
                                    );
                _logger.Error(msg, ex);
            }finally
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Fills the list view.
        /// </summary>
        private void FillListView()
        {
            // A null list leaves the current rows untouched instead of clearing them.
            if (users != null)
            {
                lvUserOrExtension.Items.Clear();

                foreach (albin.UserListUser user in users)
                {
                    ListViewItem item = new ListViewItem(user.UserId);
                    // Tag keeps the full user object because GetSelectedUser reads the UserId and
                    // every extension from it. Column text alone shows extensions only in
                    // comma-joined form.
                    item.Tag = user;
                    item.SubItems.Add(new ListViewItem.ListViewSubItem());
                    item.SubItems[1].Text = ConvertStringArrayToString(user.ExtensionList);
                    lvUserOrExtension.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Always clears the rows, even when user is null. Selecting the single row lets the OK
        /// handler pick it up.
        /// </summary>
        private void FillListView(Galtarix.PRINOLOR.ImportConnector.Config.albin.UserListUser user)
        {
                lvUserOrExtension.Items.Clear();

                if (user != null)
                {
                    ListViewItem item = new ListViewItem(user.UserId);
                    item.Tag = user;
                    item.SubItems.Add(new ListViewItem.ListViewSubItem());
                    item.SubItems[1].Text = ConvertStringArrayToString(user.ExtensionList);
                    lvUserOrExtension.Items.Add(item);

                    lvUserOrExtension.Items[0].Selected = true;
                }
        }

        /// <summary>
        /// Handles the Click event of the btnUserExtensionSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnUserExtensionSearch_Click(object sender, EventArgs e)
        {
            GetUserList(txtGroup.Text);
            FillListView();
        }

        /// <summary>
        /// Gets the selected user.
        /// </summary>
        /// <returns></returns>
        private bool GetSelectedUser()
        {

            // Builds one FaxFilter per selected row, copying the UserId and each extension.
            // _faxFilter is replaced only when at least one row is selected.
            if (lvUserOrExtension.SelectedItems != null && lvUserOrExtension.SelectedItems.Count > 0)
            {
                ArrayList filterlist = new ArrayList();

                foreach (ListViewItem item in lvUserOrExtension.SelectedItems)
                {
                    FaxFilter ffilter;
                    ffilter = new FaxFilter();
                    ffilter = new FaxFilter();
                    ffilter.User = ((albin.UserListUser)item.Tag).UserId;
                    foreach (string extension in ((albin.UserListUser)item.Tag).ExtensionList)
                    {
                        ffilter.Extensionlist.Add(extension);
                    }
                    filterlist.Add(ffilter);
                }
                if (filterlist.Count > 0)
                {
                    _faxFilter = (FaxFilter[])filterlist.ToArray(typeof(FaxFilter));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles the DoubleClick event of the lvUserOrExtension control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lvUserOrExtension_DoubleClick(object sender, EventArgs e)
        {
            // A double-click accepts the selection at once. With no selection, the message appears
            // only if no earlier filter exists; otherwise the dialog silently stays open.
            if (GetSelectedUser())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                if (_faxFilter == null || _faxFilter.Length == 0)
                {
                    MessageBox.Show(Resources.MessageFaxImportNoUserSelected,
                                        BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                            MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on UserId, and the first match wins. Returns null when no
        /// list is loaded or nothing matches.
        /// </summary>
        private Galtarix.PRINOLOR.ImportConnector.Config.albin.UserListUser UserExist(string username)
        {
            if (users!=null)
            {
                foreach(Galtarix.PRINOLOR.ImportConnector.Config.albin.UserListUser user in users)
                {
                    if (user.UserId==username)
                    {
                        return user;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Handles the Shown event of the frmEditUserExtension control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmEditUserExtension_Shown(object sender, EventArgs e)
        {
            // Loads the full list before the user interacts. GetUserList's finally block already
            // resets the cursor, so the line after the fill only repeats that.
            Cursor = Cursors.WaitCursor;
            GetUserList("");
            FillListView();
            Cursor = Cursors.Default;
        }
    }
}

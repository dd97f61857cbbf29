/*
 * Implements the dialog that edits one mailbox entry of a connection for POP3, IMAP or EWS. The
 * constructor builds the controls and fills the combo boxes, and the Load event copies the mailbox
 * fields into them; onInit stays true until that copy ends, so the protocol handler keeps the
 * stored port. Saving and testing both start from GetConfig, which builds a fresh Pop3MailBox from
 * the controls. Save validates that copy, copies its fields onto the edited mailbox and appends it
 * to the connection when its Id is 0, while Test sends it to the service's InputTest call. Three
 * event handlers together enable or disable OK and Test, based on the protocol, the keep-on-server
 * box and the processed folder text.
 */
using Galtarix.PRINOLOR.ImportConnector.Config.albin;
using System;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using System.Text.RegularExpressions;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using System.Text;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Config.tcoss.Licensing;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
  public partial class frmEditPop3MB : Form
  {

    /// <summary>
    /// Handed to ErrorDialog.Show when a connection test fails.
    /// </summary>
    private ILog _logger = LogManager.GetLogger(typeof(frmEditDestMapping));

    /// <summary>
    /// Placed in the host box when EWS is chosen with an empty host; the protocol handler then
    /// selects its &lt;host&gt;:&lt;port&gt; span so the user can type over it.
    /// </summary>
    const String _ewsUrlFormat = "https://<host>:<port>/ews/exchange.asmx";
    /// <summary>
    /// Connection that owns the mailbox list. A new mailbox is appended to its Pop3MailboxList on
    /// save, and its TwsUrl and McPassword drive the connection test.
    /// </summary>
    private ConnectionConfig _connection;
    /// <summary>
    /// Mailbox being edited. It is written only in btnSave_Click after validation, so closing the
    /// dialog any other way leaves it unchanged; an Id of 0 marks it as not yet in any list.
    /// </summary>
    private Pop3MailBox _mailBox;
    /// <summary>
    /// Whole configuration, used to allocate the next mailbox id and to check user-name uniqueness
    /// across all connections.
    /// </summary>
    private ConfigInfo _configuration;

    /// <summary>
    /// True from construction until InitForm finishes; cboProtocol_SelectedIndexChanged reads it to
    /// skip default ports and the EWS URL template while stored values are loaded.
    /// </summary>
    private bool onInit = true;

    private Regex _regExProcessedFolder;
    /// <summary>
    /// Allows only characters 0x20 to 0x7F, and also the empty string: "Processed/2" matches, while
    /// a name containing a tab or an accented letter does not.
    /// </summary>
    public static readonly String REGEX_FOLDER = @"^[\x20-\x7F]*$";

    public frmEditPop3MB(ConfigInfo configuration, ConnectionConfig connection, Pop3MailBox mailBox)
    {
      InitializeComponent();
      InitMe(configuration, connection, mailBox);
    }


    private void InitMe(ConfigInfo configuration, ConnectionConfig connection, Pop3MailBox mailBox)
    {
      LocalizeForm();
      _configuration = configuration;
      _connection = connection;
      _mailBox = mailBox;

      // Each ComboItem pairs an enum member name as key with display text; GetConfig and
      // SelectComboValue work on the key, so keys must equal the enum names for Enum.Parse to
      // succeed.
      cboPop3SSL.Items.Clear();
      cboPop3SSL.Items.Add(new ComboItem(Pop3MailBox.eUseSSL.NO.ToString(), Resources.cboPop3SSLOptionNo));
      cboPop3SSL.Items.Add(new ComboItem(Pop3MailBox.eUseSSL.YES.ToString(), Resources.cboPop3SSLOptionYes));
      cboPop3SSL.Items.Add(new ComboItem(Pop3MailBox.eUseSSL.STARTTSL.ToString(), Resources.cboPop3SSLOptionStartTsl));


      cboProtocol.Items.Clear();
      cboProtocol.Items.Add(new ComboItem(Pop3MailBox.eProtocol.POP3.ToString(), Pop3MailBox.eProtocol.POP3.ToString()));
      cboProtocol.Items.Add(new ComboItem(Pop3MailBox.eProtocol.IMAP.ToString(), Pop3MailBox.eProtocol.IMAP.ToString()));
      cboProtocol.Items.Add(new ComboItem(Pop3MailBox.eProtocol.EWS.ToString(), Pop3MailBox.eProtocol.EWS.ToString()));

      // SingleInstance is added first, so index 0, which the protocol handler picks as the IMAP
      // default, is single-instance mode.
      cboImapMode.Items.Add(new ComboItem(Pop3MailBox.eIMAPMode.SingleInstance.ToString(), "Single Instance"));
      cboImapMode.Items.Add(new ComboItem(Pop3MailBox.eIMAPMode.MultiInstance.ToString(), "Multi Instance"));

      _regExProcessedFolder = new Regex(REGEX_FOLDER);
      // Replaces the designer's DefaultValue of 1; the designer limits the control to the range 5
      // to 86400.
      numPollCyle.DefaultValue = 60;
    }

    private void InitForm()
    {
      txtPop3DisplayName.Text = _mailBox.DisplayName;
      txtPop3Host.Text = _mailBox.Host;
      txtPop3UserName.Text = _mailBox.UserName;
      txtPop3Password.Text = _mailBox.GetPassword();
      txtPop3Port.Text = _mailBox.Port.ToString();
      // SelectComboValue keeps the previous selection when the stored value matches no key.
      SelectComboValue(cboPop3SSL, _mailBox.SSL.ToString());
      // The protocol is selected before the text and check box below are set, because their change
      // handlers call GetSelectedProtocol, which needs a selected item. This also fires
      // cboProtocol_SelectedIndexChanged, which for EWS clears the port box filled above.
      SelectComboValue(cboProtocol, _mailBox.Protocol.ToString());
      SelectComboValue(cboImapMode, _mailBox.ImapMode.ToString());
      txtPop3ProcessedFolderName.Text = _mailBox.ProcessedFolderName;
      txtPollMailBox.Text = _mailBox.PollFolderName;
      chkPop3KeepMsg.Checked = _mailBox.KeepOnServer;
      chkPollSubFolders.Checked = _mailBox.PollSubFolders;
      numPollCyle.Value = _mailBox.PollCycle;
      // From here on, a protocol change by the user applies default ports and the EWS template.
      onInit = false;
    }
 

    private void LocalizeForm()
    {
      this.Text = Resources.EditPop3MBTitle;
      grpPop3Mailbox.Text = Resources.grpPop3Mailbox;
      lblPop3DisplayName.Text = Resources.lblPop3DisplayName;
      lblPop3Host.Text = Resources.lblPop3Host;
      lblEwsUrl.Text = Resources.lblEwsUrl;
      lblPop3UserName.Text = Resources.lblPop3UserName;
      lblPop3Password.Text = Resources.lblPop3Password;
      lblPop3Port.Text = Resources.lblPop3Port;
      lblPop3SSL.Text = Resources.lblPop3SSL;
      btnPop3OK.Text = Resources.btnPop3OK;
      btnPop3Close.Text = Resources.btnPop3Close;
      btnTestPop3Connection.Text = Resources.btnTestPop3Connection;
      btnHelp.Text = Resources.btnHelpPOP3;
      lblPop3Protocol.Text = Resources.lblPop3Protocol;
      lblPop3KeepMsg.Text = Resources.lblPop3KeepMsg;
      lblPop3ProcessFolder.Text = Resources.lblPop3ProcessFolder;
      lblImapMode.Text = Resources.lblImapMode;
      lblPollCycle.Text = Resources.lblPollCycle;
      lblPollMailBox.Text = Resources.lblPollMailBox;
      lblPollSubFolders.Text = Resources.lblPollSubFolders;

      toolTip1.SetToolTip(this.txtPop3DisplayName, Resources.Hint_txtPop3DisplayName);
      toolTip1.SetToolTip(this.numPollCyle, Resources.Hint_numPollCyle);
      toolTip1.SetToolTip(this.txtPop3Host, Resources.Hint_txtPop3Host);
      toolTip1.SetToolTip(this.cboProtocol, Resources.Hint_cboProtocol);
      toolTip1.SetToolTip(this.chkPop3KeepMsg, Resources.Hint_chkPop3KeepMsg);
      toolTip1.SetToolTip(this.txtPop3ProcessedFolderName, Resources.Hint_txtPop3ProcessedFolderName);
      toolTip1.SetToolTip(this.txtPollMailBox, Resources.Hint_txtPollMailBox);
      toolTip1.SetToolTip(this.chkPollSubFolders, Resources.Hint_chkPollSubFolders);
      toolTip1.SetToolTip(this.cboImapMode, Resources.Hint_cboImapMode);
      toolTip1.SetToolTip(this.cboPop3SSL, Resources.Hint_cboPop3SSL);
      toolTip1.SetToolTip(this.txtPop3Port, Resources.Hint_txtPop3Port);
      toolTip1.SetToolTip(this.txtPop3UserName, Resources.Hint_txtPop3UserName);
      toolTip1.SetToolTip(this.txtPop3Password, Resources.Hint_txtPop3Password);
      toolTip1.SetToolTip(this.btnTestPop3Connection, Resources.Hint_btnTestPop3Connection);
    }


    private void btnOK_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      // Works on a fresh copy, so rejected input leaves _mailBox untouched.
      Pop3MailBox modifiedPOPMB = GetConfig();
      if (!ValidateInput(modifiedPOPMB))
      {
        return;
      }

      // save from the UI copy now 
      _mailBox.PollCycle = modifiedPOPMB.PollCycle;
      // Fields are copied onto the existing object rather than replacing it, so the instance
      // already held in Pop3MailboxList keeps its place and its Id.
      _mailBox.DisplayName = modifiedPOPMB.DisplayName;
      _mailBox.Host = modifiedPOPMB.Host;
      _mailBox.Port = modifiedPOPMB.Port;
      _mailBox.UserName = modifiedPOPMB.UserName;
      _mailBox.Password = modifiedPOPMB.Password;
      _mailBox.SSL = modifiedPOPMB.SSL;
      _mailBox.Protocol = modifiedPOPMB.Protocol;
      _mailBox.KeepOnServer = modifiedPOPMB.KeepOnServer;
      _mailBox.ProcessedFolderName = modifiedPOPMB.ProcessedFolderName;
      _mailBox.ImapMode = modifiedPOPMB.ImapMode;
      _mailBox.PollFolderName = modifiedPOPMB.PollFolderName;
      _mailBox.PollSubFolders = modifiedPOPMB.PollSubFolders;
      // a new entry
      if (_mailBox.Id == 0) 
      {
        // The new entry gets an id one above the current maximum, for example 6 when
        // GetMaxPop3MailboxId returns 5. Only then does it join the connection's list, so saving
        // an existing entry never adds it a second time.
        _mailBox.Id = _configuration.GetMaxPop3MailboxId(_connection) + 1;
        _connection.Pop3MailboxList.Add(_mailBox);
      }
      // The result is set before Close so the caller sees OK; the Close button is the form's
      // CancelButton, with DialogResult Cancel.
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// returns new POP3 mail box assembled from current dialog array data
    /// </summary>
    /// <returns></returns>
    private Pop3MailBox GetConfig()
    {
      Pop3MailBox mailBox = new Pop3MailBox();
      mailBox.DisplayName = txtPop3DisplayName.Text;
      mailBox.Host = txtPop3Host.Text;
      int port; 
      // A failed parse leaves port at 0, for example for an empty box or "abc"; ValidateInput then
      // rejects 0 unless the protocol is EWS.
      int.TryParse(txtPop3Port.Text, out port);
      mailBox.Port = port;
      mailBox.UserName = txtPop3UserName.Text;
      mailBox.SetPassword(txtPop3Password.Text);
      // Needs a selection in both the SSL and the protocol box: with none, GetComboValue returns
      // an empty string and Enum.Parse throws ArgumentException.
      mailBox.SSL = (Pop3MailBox.eUseSSL)Enum.Parse(typeof(Pop3MailBox.eUseSSL), GetComboValue(cboPop3SSL.SelectedItem));
      mailBox.Protocol = (Pop3MailBox.eProtocol)Enum.Parse(typeof(Pop3MailBox.eProtocol), GetComboValue(cboProtocol.SelectedItem));
      mailBox.KeepOnServer = chkPop3KeepMsg.Checked;
      // Backslashes become forward slashes, so "Archive\Done" is stored as "Archive/Done".
      mailBox.ProcessedFolderName = txtPop3ProcessedFolderName.Text.Replace('\\', '/');
      mailBox.PollFolderName = txtPollMailBox.Text.Replace('\\', '/');
      mailBox.PollSubFolders = chkPollSubFolders.Checked;
      String imapmode = GetComboValue(cboImapMode.SelectedItem);
      // IMAP mode is optional; with no selection the new object keeps its default ImapMode.
      if (!string.IsNullOrEmpty(imapmode))
      {
        mailBox.ImapMode = (Pop3MailBox.eIMAPMode)Enum.Parse(typeof(Pop3MailBox.eIMAPMode), imapmode);
      }
      mailBox.PollCycle = (int)numPollCyle.Value;
      return mailBox;  
    }

    protected string GetComboValue(object selectedItem)
    {
      // Returns the ComboItem key, or an empty string when nothing is selected; an item of any
      // other type would fail the cast.
      string key = string.Empty;
      if (selectedItem == null)
      {
        return key;
      }
      ComboItem item = (ComboItem)selectedItem;
      key = item.Key;
      return key;
    }

    protected void SelectComboValue(ComboBox cbo, string key)
    {
      // Stops at the first item whose key matches exactly; with no match the selection is left
      // unchanged.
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
    /// check the modifications on the dialog for consistency and uniqueness
    /// </summary>
    /// <param name="mailBox"></param>
    /// <returns></returns>
    private bool ValidateInput(Pop3MailBox mailBox)
    {
      // The checks run in a fixed order and stop at the first failure, which shows one error
      // message and, except for the processed folder, focuses the field at fault.
      if (string.IsNullOrEmpty(mailBox.DisplayName))
      {
        MessageBox.Show(Resources.MessagePOP3DisplayNameEmpty, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
        txtPop3DisplayName.Focus();
        return false;
      }
      if (!IsDisplayNameUnique(mailBox.DisplayName))
      {
        MessageBox.Show(Resources.MessagePOP3DisplayNameNotUnique, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
        txtPop3DisplayName.Focus();
        return false;
      }
      if (string.IsNullOrEmpty(mailBox.Host))
      {
        MessageBox.Show(Resources.MessagePOP3HostEmpty, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
        txtPop3Host.Focus();
        return false;
      }
      // Under EWS the port box is disabled and empty, so the port is 0 and this range check is
      // skipped. For the other protocols a port of 0 or above 65535, for example 70000, is
      // rejected.
      if (mailBox.Protocol != Pop3MailBox.eProtocol.EWS)
      {
        if (mailBox.Port == 0 || mailBox.Port > 65535)
        {
        MessageBox.Show(Resources.MessagePOP3InvalidPort, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
        txtPop3Port.Focus();
        return false;        
        }
      }
      if (!IsMailBoxUnique(mailBox))
      {
        MessageBox.Show(Resources.MessagePOP3MailboxNotUnique, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
        txtPop3DisplayName.Focus();
        return false;
      }
      // Tests the raw text box rather than the slash-normalized value; a backslash lies inside the
      // allowed range, so the result is the same.
      if (txtPop3ProcessedFolderName.Text.Length > 0)
      {
        bool isValid = _regExProcessedFolder.IsMatch(txtPop3ProcessedFolderName.Text);
        if (!isValid)
        {
          MessageBox.Show(Resources.MessagePOP3MailboxErrorProcessFolderName, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false; 
        }
      }
      return true;
    }

    private bool IsMailBoxUnique(Pop3MailBox mailBox)
    {
      foreach (ConnectionConfig item in _configuration.Connections)
      {
        foreach (Pop3MailBox mb in item.Pop3MailboxList)
        {
          if (_mailBox != mb
              && string.Compare(NormalizeUrl(_connection.TwsUrl), NormalizeUrl(item.TwsUrl), StringComparison.InvariantCultureIgnoreCase) == 0
              && mb.UserName == mailBox.UserName)
          {
            return false;
          }
        }
      }
      return true;
    }

    private string NormalizeUrl(string url)
    {
      // Adding a missing trailing slash makes ".../tws" and ".../tws/" compare equal; url must not
      // be null, since EndsWith is called on it.
      if (!url.EndsWith("/"))
      {
        url += "/";
      }
      return url;
    }
    
    private bool IsDisplayNameUnique(string displayName)
    {
      // Display names need to be unique only within this connection and are compared
      // case-sensitively. The edited mailbox is skipped, so saving unchanged data passes.
      foreach (Pop3MailBox item in _connection.Pop3MailboxList)
      {
        if (_mailBox != item && item.DisplayName == displayName)
        {
          return false;
        }
      }
      return true;
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// load the data into the form
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void frmEditDestMapping_Load(object sender, EventArgs e)
    {
      InitForm();
    }

    private void txtPop3Port_TextChanged(object sender, EventArgs e)
    {
      string text = txtPop3Port.Text;
      foreach (char ch in txtPop3Port.Text)
      {
        if (!Char.IsDigit(ch))
        {
          text = text.Replace(ch.ToString(), "");
        }
      }
      txtPop3Port.Text = text;
    }

    private void txtPop3Port_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (!Char.IsNumber(e.KeyChar))
      {
        if (e.KeyChar.Equals(Convert.ToChar(Keys.Back)))
        {
          e.Handled = false;
        }
        else
        {
          e.Handled = true;
        }
      }
    }
    private void btnTestPop3Connection_Click(object sender, EventArgs e)
    {
      TestMailbox();
    }

    private void TestMailbox()
    {
      // Update the structure with the current dialog values
      Pop3MailBox mailBox = GetConfig();

      // Tests the current, unsaved dialog values; nothing is written to _mailBox.
      try
      {
        Cursor = Cursors.WaitCursor;
        MbMailServerType mailServerData = new MbMailServerType();
        mailServerData.Host = mailBox.Host;
        mailServerData.Port = mailBox.Port.ToString();
        // Maps between enums by member name, so MbMailServerTypeProtocol and MbMailServerTypeTsl
        // must have members named like those of eProtocol and eUseSSL.
        mailServerData.Protocol = (MbMailServerTypeProtocol)Enum.Parse(typeof(MbMailServerTypeProtocol), mailBox.Protocol.ToString());
        mailServerData.Tsl = (MbMailServerTypeTsl)Enum.Parse(typeof(MbMailServerTypeTsl), mailBox.SSL.ToString());

        if ((mailBox.Protocol == Pop3MailBox.eProtocol.IMAP) || (mailBox.Protocol == Pop3MailBox.eProtocol.EWS))
        {
          // only these ones have more parameters
          mailServerData.Mode = (MbMailServerTypeMode)Enum.Parse(typeof(MbMailServerTypeMode), mailBox.ImapMode.ToString());
          // KeepOnServer and PollFolder are sent only for IMAP and EWS, and ProcessedFolder only
          // when KeepOnServer is set. A POP3 request carries host, port, protocol and TLS setting
          // alone.
          mailServerData.KeepOnServer = mailBox.KeepOnServer;
          mailServerData.PollFolder = mailBox.PollFolderName;
          if (mailServerData.KeepOnServer)
          {
            mailServerData.ProcessedFolder = mailBox.ProcessedFolderName;
          }
        }

        albinService albinMBTest = new albinService();
        albinMBTest.Url = _connection.TwsUrl; // connection URL required only

        // The service credentials come from the connection's McPassword after
        // ConfigInfo.DecryptPassword, while the mailbox user and password are packed separately
        // below.
        albinMBTest.credentials = InternalLicense.GetAlbinLicenselement("input-test", "process", ConfigInfo.DecryptPassword(_connection.McPassword));
        InputSettingsType data = new InputSettingsType();
        data.general = new InputSettingsTypeGeneral();
        data.general.DisplayName = mailBox.DisplayName;
        data.general.IdlePollCycle = mailBox.PollCycle.ToString();
        data.specific = new SpecificSettingsType();
        data.specific.Item = mailServerData;
        String[] userData = InternalLicense.GetAlbinLicenseElement("1", mailBox.UserName, mailBox.GetPassword()).Text;
        StringBuilder userStr = new StringBuilder();
        foreach (var item in userData)
        {
          userStr.Append(item);
        }
        // The request is dumped before data.general.credentials is assigned on the next line, so
        // the dump is taken without the mailbox credentials.
        LogRegistry.GetLoggerInstance().DumpSerializable(this.GetType(), data, typeof(InputSettingsType), "request");
        data.general.credentials = userStr.ToString();
        inputtestres res = albinMBTest.InputTest(data);

        // A missing status or a non-OK status becomes an exception that the catch below handles,
        // so every failure ends in the same error dialog.
        if (res.status != null)
        {
          if (res.status.Status == MbStatusTypeStatus.OK)
          {
            // the request was successful 
            if (!string.IsNullOrEmpty(res.status.ErrorString))
            {
              // we have a warning 
              string texterr = string.Format(Resources.MessagePOP3MailboxTestOK, mailBox.Protocol.ToString(), mailBox.Host);
              // An OK status with a non-empty ErrorString is shown as a warning, with that text
              // appended to the success message.
              texterr += "\n" + res.status.ErrorString;
              MessageBox.Show(texterr, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
              string text = string.Format(Resources.MessagePOP3MailboxTestOK, mailBox.Protocol.ToString(), mailBox.Host);
              MessageBox.Show(text, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          }
          else
          {
            // failed
            throw new Exception(res.status.ErrorString);
          }
        }
        else
        {
          throw new Exception(Resources.MessageErrorNoServerStatus);
        }
      }
      catch (Exception err)
      {
        string texterr = string.Format(Resources.MessagePOP3MailboxTestError, mailBox.Protocol.ToString(), mailBox.Host);
        // The cursor is reset before the modal error dialog opens, so the dialog does not show the
        // wait cursor; finally resets it again on the success path.
        Cursor = Cursors.Arrow;
        ErrorDialog.Show(texterr, err, _logger);
      }
      finally
      {
        Cursor = Cursors.Arrow;
      }
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
      ShowHelp();
    }

    /// <summary>
    /// With AEFIBrandProvider it opens the page Connections\c_pop3mailboxsettingswindow.html below
    /// the brand's web help path. Any other brand gets the HTML help topic given by HELP_CONTEXT_ID
    /// and HELP_POP3_MAP_ID.
    /// </summary>
    private void ShowHelp() 
    {
                // Show web help.
                if (BrandProviderRegistry.Instance() is AEFIBrandProvider)
                    WebHelp.Instance.ShowHelp(String.Format("{0}\\{1}{2}", 
                        BrandProviderRegistry.Instance().GetWebHelpPath(), 
                        "Connections\\", 
                        "c_pop3mailboxsettingswindow.html"));
                else
                {
                    // Show HTML help. 
                    ConfigInfo.HtmlHelp(this.Handle, BrandProviderRegistry.Instance().GetHelpPath(), ConfigInfo.HELP_CONTEXT_ID, ConfigInfo.HELP_POP3_MAP_ID);
                }
    }

    private void frmEditPop3MB_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      ShowHelp(); 
    }

    private Pop3MailBox.eProtocol GetSelectedProtocol()
    {
      // Casts the selected item directly, so a protocol must already be selected; InitForm selects
      // one before setting the controls whose handlers call this.
      return (Pop3MailBox.eProtocol) Enum.Parse(typeof(Pop3MailBox.eProtocol), ((ComboItem)this.cboProtocol.SelectedItem).Key);
    }

    private void cboProtocol_SelectedIndexChanged(object sender, EventArgs e)
    {
      ComboItem item = (ComboItem)this.cboProtocol.SelectedItem;
      if (null != item)
      {
        Pop3MailBox.eProtocol protocol = (Pop3MailBox.eProtocol)Enum.Parse(typeof(Pop3MailBox.eProtocol), item.Key);
        if (protocol == Pop3MailBox.eProtocol.EWS)
        {
            // EWS takes a full URL in the host box, so SSL and port are disabled and the port is
            // cleared; the host label and its tooltip are swapped for the URL versions.
            this.cboImapMode.Enabled = true; // ews always works like that 
            this.cboPop3SSL.Enabled = false;
            this.txtPop3Port.Enabled = false;
            this.txtPop3Port.Text = "";
            this.lblEwsUrl.Visible = true;
            this.lblPop3Host.Visible = false;
            this.toolTip1.SetToolTip(this.txtPop3Host, Resources.Hint_txtEwsUrl);
        }
        else
        {
          this.cboImapMode.Enabled = true;
          this.cboPop3SSL.Enabled = true;
          this.txtPop3Port.Enabled = true;
          this.lblEwsUrl.Visible = false;
          this.lblPop3Host.Visible = true;
          this.toolTip1.SetToolTip(this.txtPop3Host, Resources.Hint_txtPop3Host);
        }

        if (Pop3MailBox.eProtocol.POP3 == protocol)
        {
          btnPop3OK.Enabled = true;
          // Choosing POP3 unchecks keep-on-server, which also fires chkPop3KeepMsg_CheckedChanged,
          // and resets the poll folder to Inbox.
          this.chkPop3KeepMsg.Checked = false;
          this.txtPop3ProcessedFolderName.Text = "";
          this.txtPollMailBox.Text = "Inbox";
        }
        // The panel with mode, keep-on-server, processed folder and poll folder settings can be
        // used only with IMAP or EWS.
        this.panelPop3Imap.Enabled = (protocol == Pop3MailBox.eProtocol.IMAP) || (protocol == Pop3MailBox.eProtocol.EWS);
        if ((protocol == Pop3MailBox.eProtocol.IMAP) && (cboImapMode.SelectedIndex < 0))
        {
          //single instance as default
          cboImapMode.SelectedIndex = 0;
        }
        // Same gate as in chkPop3KeepMsg_CheckedChanged and
        // txtPop3ProcessedFolderName_TextChanged: with keep-on-server under IMAP, OK and Test need
        // a processed folder name. Keep the three copies in step when changing the rule.
        if (this.chkPop3KeepMsg.Checked)
        {
          if (this.GetSelectedProtocol() == Pop3MailBox.eProtocol.IMAP)
          {
            this.btnPop3OK.Enabled = !string.IsNullOrEmpty(this.txtPop3ProcessedFolderName.Text);
            this.btnTestPop3Connection.Enabled = !string.IsNullOrEmpty(this.txtPop3ProcessedFolderName.Text);
          }
          else
          {
            this.btnPop3OK.Enabled = true;
            this.btnTestPop3Connection.Enabled = true;
          }

        }
        if (onInit)
        {
          return; //when the form is being initialized, at first always pop is selected. do not reset the port change this way
        }
        if (protocol == Pop3MailBox.eProtocol.IMAP)
        {
          // After loading, a protocol switch replaces any port with the default: 143 for IMAP, 110
          // for POP3.
          this.txtPop3Port.Text = "143";
        }
        else if (protocol == Pop3MailBox.eProtocol.POP3)
        {
          this.txtPop3Port.Text = "110";
        }
        else if (protocol == Pop3MailBox.eProtocol.EWS)
        {
            if (string.IsNullOrEmpty(txtPop3Host.Text))
            {
                this.txtPop3Host.Text = _ewsUrlFormat;
                // Selects the placeholder span: '<' is at index 8 and the last '>' at index 20,
                // giving a length of 20 + 1 - 8 = 13, which is "<host>:<port>".
                this.txtPop3Host.SelectionStart = this.txtPop3Host.Text.IndexOf('<');
                this.txtPop3Host.SelectionLength = this.txtPop3Host.Text.LastIndexOf('>') + 1 - this.txtPop3Host.Text.IndexOf('<');
                this.txtPop3Host.Focus();
            }
        }
      }
    }

    private void chkPop3KeepMsg_CheckedChanged(object sender, EventArgs e)
    {
      // The processed folder can be typed only while keep-on-server is checked; unchecking clears
      // it and enables OK and Test again.
      this.txtPop3ProcessedFolderName.Enabled = this.chkPop3KeepMsg.Checked;
      if (!this.chkPop3KeepMsg.Checked)
      {
        this.btnPop3OK.Enabled = true;
        this.btnTestPop3Connection.Enabled = true;
        this.txtPop3ProcessedFolderName.Text = "";
      }
      else
      {
        if (this.GetSelectedProtocol() == Pop3MailBox.eProtocol.IMAP)
        {
          this.btnPop3OK.Enabled = !string.IsNullOrEmpty(this.txtPop3ProcessedFolderName.Text);
          this.btnTestPop3Connection.Enabled = !string.IsNullOrEmpty(this.txtPop3ProcessedFolderName.Text);
        }
        else
        {
          this.btnPop3OK.Enabled = true;
          this.btnTestPop3Connection.Enabled = true;
        }
      }
    }

    private void txtPop3ProcessedFolderName_TextChanged(object sender, EventArgs e)
    {
      // Only applies with keep-on-server checked; otherwise the buttons stay as the check box
      // handler left them.
      if (this.chkPop3KeepMsg.Checked)
      {
        if (this.GetSelectedProtocol() == Pop3MailBox.eProtocol.IMAP)
        {
          this.btnPop3OK.Enabled = !string.IsNullOrEmpty(this.txtPop3ProcessedFolderName.Text);
          this.btnTestPop3Connection.Enabled = !string.IsNullOrEmpty(this.txtPop3ProcessedFolderName.Text);
        }
        else
        {
          this.btnPop3OK.Enabled = true;
          this.btnTestPop3Connection.Enabled = true;
        }
      }


    }

    private void txtPop3ProcessedFolderName_KeyPress(object sender, KeyPressEventArgs e)
    {
      // sorry, this approach is a little bit rude but we have no other option
      // we want the user to be able to enter all literals except the non-ASCII-7 ones
      var c = e.KeyChar;
      // Backspace passes. Other control characters below 0x20, such as the Ctrl+V code, and
      // anything above 127 are swallowed. Paste shortcuts are turned off in the designer, and
      // ValidateInput checks again with REGEX_FOLDER.
      if ((c != '\u0008'))       // backspace 
      {
        if (e.KeyChar < 0x20 || e.KeyChar > 127)
        {
          e.Handled = true;
        }
      }
    }
  }

}

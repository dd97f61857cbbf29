/*
 * Edits one connection in a dialog derived from frmEditConnector. It moves the default-destination
 * controls into the connection group, hides the destination-mappings tab, and lists the
 * connection's folder, mailbox, fax and active imports in one grid. Each grid row's Tag holds the
 * config object it displays, so edit, delete and the active-checkbox toggle change that object
 * directly and then rebuild the grid with LoadPop3Mailboxes. New inputs come from a context menu:
 * folder, mailbox and fax imports share a cap taken from the configuration, and FOIP, SMTP and
 * webservice imports are limited to one per type. The process password is decrypted into a text
 * box on load and encrypted back when the configuration is prepared, and OK is refused while the
 * default destination has an XML type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand.ConfigValidation;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
  public class frmEditAEFIConnection : frmEditConnector
  {
    #region Components

    private System.ComponentModel.IContainer components;
    private GroupBox grpPop3Mailboxes;
    private Button btnPop3MBEdit;
    private Button btnPop3MBDelete;
    /// <summary>
    /// Hidden in the designer but wired to the same handler as btnPop3MBAdd, so clicking it would
    /// also open the add menu.
    /// </summary>
    private Button btnPop3MBAddx;
    private DataGridView grdPop3;
    private Button btnConnectionOpenMonitor;
    /// <summary>
    /// Split button whose click opens contextMenuStripPassiveInputs, the single entry point for
    /// adding every input type.
    /// </summary>
    private SplitButton btnPop3MBAdd;
    private ContextMenuStrip contextMenuStripPassiveInputs;
    private ToolStripMenuItem toolStripMenuItemMailbox;
    private ToolStripMenuItem toolStripMenuItemFaxServer;
    private ToolStripMenuItem toolStripMenuItemFolder;
    /// <summary>
    /// Hidden in the designer; its click and its tooltip both show the passive-input limit message.
    /// </summary>
    private Button btnAddInfo;
    private ToolTip toolTip1;
    private TextBox txtPassword;
    private Label lblPassword;
    private ToolStripMenuItem toolStripMenuItemSMTP;
    private ToolStripMenuItem toolStripMenuItemWebservice;
    private ToolStripMenuItem toolStripMenuItemFOIP;

    #endregion

    /// <summary>
    /// InitializeComponent must run before SetupPop3GridView, because the grid setup reads the
    /// grid's designer width and moves controls the designer creates.
    /// </summary>
    public frmEditAEFIConnection(ConnectionConfig connection, ConfigInfo configuration)
      : base(connection, configuration)
    {
      InitializeComponent();
      SetupPop3GridView();

      // The form's DialogResult is set to None in this handler, which cancels the close that the
      // OK button would otherwise trigger.
      btnSaveConnection.Click += new EventHandler(btnSaveConnection_Click);

      // These texts and tooltips, and those of all six menu items, are set in the constructor,
      // while ChildLocalize sets the remaining control texts.
      lblPassword.Text = Resources.lblPasswordProcess;
      toolTip1.SetToolTip(txtPassword, Resources.txtPasswordProcessToolTip);

      toolStripMenuItemFOIP.Text = Resources.toolStripMenuItemFOIP;
      toolStripMenuItemWebservice.Text = Resources.toolStripMenuItemWebservice;
      toolStripMenuItemSMTP.Text = Resources.toolStripMenuItemSMTP;

      toolStripMenuItemFOIP.ToolTipText = Resources.toolStripMenuItemFOIPToolTipText;
      toolStripMenuItemSMTP.ToolTipText = Resources.toolStripMenuItemSMTPToolTipText;
      toolStripMenuItemWebservice.ToolTipText = Resources.toolStripMenuItemWebserviceToolTipText;
      toolStripMenuItemMailbox.ToolTipText = Resources.toolStripMenuItemMailboxToolTipText;
      toolStripMenuItemFaxServer.ToolTipText = Resources.toolStripMenuItemFaxServerToolTipText;
      toolStripMenuItemFolder.ToolTipText = Resources.toolStripMenuItemFolderToolTipText;
    
    }

    private void btnSaveConnection_Click(object sender, EventArgs e)
    {
      // A true result means the error message was already shown, and the user stays in the form to
      // pick another destination.
      if(DefaultDestinationHasXMLType())
      {
        // Do NOT close the dialog
        DialogResult = DialogResult.None;
      }
    }

    /// <summary>
    /// Configures the grid as read-only single-row selection, builds its five columns and
    /// rearranges inherited controls for this connection type.
    /// </summary>
    private void SetupPop3GridView()
    {
      grdPop3.MultiSelect = false;
      grdPop3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      grdPop3.GridColor = Color.White;
      grdPop3.RowHeadersVisible = false;
      grdPop3.AllowUserToAddRows = false;
      grdPop3.AllowUserToDeleteRows = false;
      grdPop3.AllowUserToResizeRows = false;

      int totalWidth = grdPop3.Width;

      // Widths are shares of the grid width. For example, with the designer width of 673 and
      // truncating percentages, the widths are 67, 134, 201 and 201, and the type column gets
      // 673-603-5 = 65.
      int w1 = Percent(totalWidth, 10);
      int w2 = Percent(totalWidth, 20);
      int w3 = Percent(totalWidth, 30);
      int w4 = Percent(totalWidth, 30);
      int w5 = grdPop3.Width - w1 - w2 - w3 - w4 - 5; // 5 for scrollbar

      CreateCheckboxColumn(grdPop3, 0, Resources.grdPop3Col0, w1);
      CreateColumn(grdPop3, 1, Resources.grdPop3Col1, w2);
      CreateColumn(grdPop3, 2, Resources.grdPop3Col2, w3); //mailbox/fax server/folder/any passive input
      CreateColumn(grdPop3, 3, Resources.grdPop3Col3, w4);

      CreateColumn(grdPop3, 4, Resources.grdPop3Col4, w5);
      // The type column (index 4) is shown second but keeps index 4, so LoadPop3Mailboxes and
      // CellClick still address cells by their creation index.
      grdPop3.Columns[4].DisplayIndex = 1;

      for (int i = 0; i < grdPop3.Columns.Count; i++)
      {
        // Automatic sorting lets the user reorder rows. Row indices saved by the edit and click
        // handlers refer to positions in the current display order.
        grdPop3.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
      }

      // Place default destination and remove tab
      lblDefaultDestination.Parent = grpConnection;
      // Places the default-destination label 12 pixels below the operating-time label and aligns
      // the combo box with the operating-time checkbox.
      lblDefaultDestination.Left = lblOperatingTime.Left;
      lblDefaultDestination.Top = lblOperatingTime.Top + lblOperatingTime.Height + 12;
      cboDefaultDestination.Parent = grpConnection;
      cboDefaultDestination.Left = chkOperatingTime.Left;
      cboDefaultDestination.Top = lblDefaultDestination.Top;
      // Puts the combo box right after the end-time picker in the tab order, matching its new
      // position.
      cboDefaultDestination.TabIndex = timeOperatingTo.TabIndex + 1;

      // With the mapping tab removed, the default destination is the only destination setting this
      // form offers.
      tabMessageSource.TabPages.Remove(tabDestMappings);
    }

    /// <summary>
    /// Makes sure that the selected destination does NOT have an XML type
    /// </summary>
    private bool DefaultDestinationHasXMLType()
    {
      // No selection is accepted as valid and does not block closing.
      if (cboDefaultDestination.SelectedItem == null)
        return false;
    
      // The combo value is parsed as an integer, so a non-numeric value makes Int32.Parse throw.
      // Negative ids skip the XML check.
      int destinationId = Int32.Parse(GetComboValue(cboDefaultDestination.SelectedItem));
      if (destinationId >= 0)
      {
        foreach (DestinationConfig dest in _configuration.Destinations)
        {
          // The first destination whose Id matches and whose XmlTypeRootElement is non-empty
          // triggers the error and a true result.
          if (dest.Id == destinationId && !string.IsNullOrEmpty(dest.XmlTypeRootElement))
          {
            MessageBox.Show("The default destination must not have a XML type",
                            BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            return true;
          }
        }
      }

      return false;
    }

    protected override void ChildLocalize()
    {
      // The hidden btnPop3MBAddx receives the same text as the visible add button.
      grpPop3Mailboxes.Text = Resources.grpPop3Mailboxes;
      btnPop3MBAddx.Text = Resources.btnPop3MBAdd;
      btnPop3MBDelete.Text = Resources.btnPop3MBDelete;
      btnPop3MBEdit.Text = Resources.btnPop3MBEdit;
      btnPop3MBAdd.Text = Resources.btnPop3MBAdd;
      btnConnectionOpenMonitor.Text = Resources.btnConnectionOpenMonitor;
      
      toolStripMenuItemFaxServer.Text = Resources.toolStripMenuItemFaxServer;
      toolStripMenuItemFolder.Text = Resources.toolStripMenuItemFolder;
      toolStripMenuItemMailbox.Text = Resources.toolStripMenuItemMailbox;
      
      // This gives the info button the limit message as its tooltip, the same text its click
      // handler shows.
      toolTip1.SetToolTip(btnAddInfo, Resources.MessagePassiveImportLimitReached);

      // Tooltips
      toolTip1.SetToolTip(txtConnectorName, Resources.Hint_txtConnectorName);
      toolTip1.SetToolTip(txtTwsUrl, Resources.Hint_txtTwsUrl);
      toolTip1.SetToolTip(btnTestConn, Resources.Hint_btnTestConn);
      toolTip1.SetToolTip(btnConnectionOpenMonitor, Resources.Hint_btnConnectionOpenMonitor);
      toolTip1.SetToolTip(numPollingInterval, Resources.Hint_numPollingInterval);
      toolTip1.SetToolTip(chkOperatingTime, Resources.Hint_timeOperatingFrom);
      toolTip1.SetToolTip(cboDefaultDestination, Resources.Hint_cboDefaultDestination);
      toolTip1.SetToolTip(btnPop3MBAdd, Resources.Hint_btnPop3MBAdd);
      toolTip1.SetToolTip(btnPop3MBEdit, Resources.Hint_btnPop3MBEdit);
      toolTip1.SetToolTip(btnPop3MBDelete, Resources.Hint_btnPop3MBDelete);
    }

    protected override void ChildInitConfig()
    {
      // Rows are built from the connection's four input lists before the password is shown.
      LoadPop3Mailboxes();
      txtPassword.Text = ConfigInfo.DecryptPassword(_connectionConfig.McPassword);
    }

    protected override bool ChildIsValidForm(eConnectionConfigValidationResult result)
    {
      // Accepts every validation result, so this form adds no form-level check of its own.
      return true;
    }

    protected override void ChildPrepareConfiguration()
    {
      // Stores the typed password encrypted with ConfigInfo.EncryptPassword, the counterpart of
      // the decryption done in ChildInitConfig.
      _connectionConfig.McPassword = ConfigInfo.EncryptPassword(txtPassword.Text);
    }

    #region grdPop3

    private void btnPop3MBAdd_Click(object sender, EventArgs e)
    {
      // Opens the menu at the button's right edge, level with its top (x = Width, y = 0 relative
      // to the button).
      contextMenuStripPassiveInputs.Show(btnPop3MBAdd, btnPop3MBAdd.Width, 0);
    }


    /// <summary>
    /// Opens the editor that matches the selected row's Tag type. On OK it marks the form dirty and
    /// rebuilds the grid. It is also invoked on double-click.
    /// </summary>
    private void btnPop3MBEdit_Click(object sender, EventArgs e)
    {
      // Save index of current row (must preserve selection)
      int currentRowIndex = grdPop3.CurrentRow == null ? -1 : grdPop3.CurrentRow.Index;

      // Stays Cancel when no row is selected or the Tag matches none of the four types, so nothing
      // is reloaded.
      DialogResult dr = DialogResult.Cancel;
      
      if (currentRowIndex > -1)
      {
        // Writes the form's pending values into the configuration before the mailbox editor
        // receives _connectionConfig.
        PrepareConfiguration();
        // Types are compared exactly with GetType(), so a subclass of any of these types would
        // match no branch.
        if (grdPop3.CurrentRow.Tag.GetType() == typeof(Pop3MailBox))
        {
          Pop3MailBox mailBox = (Pop3MailBox)grdPop3.CurrentRow.Tag;

          // An Id of 0 marks a mailbox without an id. It gets one more than the connection's
          // current maximum (e.g. max 3 gives 4) before the editor opens, whether or not the edit
          // is confirmed.
          if (mailBox.Id == 0)
            mailBox.Id = _configuration.GetMaxPop3MailboxId(_connectionConfig) + 1;

          frmEditPop3MB frmMailBox = new frmEditPop3MB(_configuration, _connectionConfig, mailBox);
          dr = frmMailBox.ShowDialog();
        }
        else if (grdPop3.CurrentRow.Tag.GetType() == typeof(ActiveImport))
        {
          ActiveImport import = (ActiveImport)grdPop3.CurrentRow.Tag;

          // Active imports have only a display name to edit, which is copied back to the object
          // only on OK.
          frmEditBaseImport frmEditBase = new frmEditBaseImport(import.DisplayName);
          frmEditBase.Text = Util.GetEnumDescription(import.Connector) + " import";
          dr = frmEditBase.ShowDialog();

          if (dr == DialogResult.OK)
            import.DisplayName = frmEditBase.DisplayName;
        }

        if (grdPop3.CurrentRow.Tag.GetType() == typeof(FolderImportConfig))
        {
          frmEditFolderImport frmEditFolderImport = new frmEditFolderImport(_configuration, _connectionConfig, (FolderImportConfig)grdPop3.CurrentRow.Tag);
          dr = frmEditFolderImport.ShowDialog();
        }

        if (grdPop3.CurrentRow.Tag.GetType() == typeof(FaxImportConfig))
        {
          frmEditFaxImport frmeditFaxImport = new frmEditFaxImport(_configuration, _connectionConfig, (FaxImportConfig)grdPop3.CurrentRow.Tag);
          dr = frmeditFaxImport.ShowDialog();
        }

        // Rebuilding the grid clears every row, which is why the saved row index is reselected
        // afterwards.
        if (dr == DialogResult.OK)
        {
          _changeManager.SetDirty();
          LoadPop3Mailboxes();          
        }
      }

      // Re-select row
      if (currentRowIndex > -1 && currentRowIndex < grdPop3.Rows.Count)
        grdPop3.CurrentCell = grdPop3[0, currentRowIndex];
    }

    private void btnPop3MBDelete_Click(object sender, EventArgs e)
    {
      // Removes the selected object from whichever of the four connection lists matches its exact
      // type, after a Yes/No confirmation.
      if (grdPop3.CurrentRow != null && grdPop3.CurrentRow.Index > -1)
      {
        DialogResult dr = MessageBox.Show(Resources.MessageConfirmDeleteMailbox, 
                                          BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        if (dr == DialogResult.Yes)
        {
          // Marks the form dirty as soon as the user confirms, before the object is removed from
          // its list.
          _changeManager.SetDirty();
          if (grdPop3.CurrentRow.Tag.GetType().Equals(typeof(Pop3MailBox)))
          {
            Pop3MailBox mailBox = (Pop3MailBox)grdPop3.CurrentRow.Tag;
            _connectionConfig.Pop3MailboxList.Remove(mailBox);
          }
          if (grdPop3.CurrentRow.Tag.GetType().Equals(typeof(FaxImportConfig)))
          {
            FaxImportConfig faxImportConfig = (FaxImportConfig)grdPop3.CurrentRow.Tag;
            _connectionConfig.FaxImportConfigList.Remove(faxImportConfig);
          }
          if (grdPop3.CurrentRow.Tag.GetType().Equals(typeof(FolderImportConfig)))
          {
            FolderImportConfig folderImportConfig = (FolderImportConfig)grdPop3.CurrentRow.Tag;
            _connectionConfig.FolderImportConfigList.Remove(folderImportConfig);
          }
          if (grdPop3.CurrentRow.Tag.GetType().Equals(typeof(ActiveImport)))
          {
            ActiveImport activeImport = (ActiveImport)grdPop3.CurrentRow.Tag;
            _connectionConfig.ActiveImports.Remove(activeImport);
          }
          LoadPop3Mailboxes();
        }
      }
    }


    /// <summary>
    /// Load passive inputs
    /// </summary>
    private void LoadPop3Mailboxes()
    {
      // Rows are always rebuilt in a fixed order: folder imports, POP3 mailboxes, fax imports,
      // then active imports. Each row's Tag is the config object itself, so the edit and delete
      // handlers change the lists directly.
      grdPop3.Rows.Clear();

      foreach (FolderImportConfig folderImport in _connectionConfig.FolderImportConfigList)
      {
        grdPop3.Rows.Add();
        grdPop3.Rows[grdPop3.Rows.Count - 1].Tag = folderImport;
        
        // Cell layout: 0 active flag, 1 display name, 2 folder or host, 3 user name, 4 localized
        // type text.
        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[0].Value = folderImport.IsActive;
        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[1].Value = folderImport.DisplayName;
        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[2].Value = folderImport.ImportFolder;
        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[3].Value = folderImport.UserName;
        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[4].Value = Resources.grdPop3TypeFolder;
      }

      foreach (Pop3MailBox box in _connectionConfig.Pop3MailboxList)
      {
        grdPop3.Rows.Add();
        grdPop3.Rows[grdPop3.Rows.Count - 1].Tag = box;

        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[0].Value = box.IsActive;
        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[1].Value = box.DisplayName;
        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[2].Value = box.Host;
        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[3].Value = box.UserName;
        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[4].Value = Resources.grdPop3TypeMB;
      }

      foreach (FaxImportConfig faxInput in _connectionConfig.FaxImportConfigList)
      {
        grdPop3.Rows.Add();
        grdPop3.Rows[grdPop3.Rows.Count - 1].Tag = faxInput;

        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[0].Value = faxInput.IsActive;
        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[1].Value = faxInput.DisplayName;
        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[2].Value = faxInput.Host;
        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[3].Value = faxInput.UserName;
        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[4].Value = Resources.grdPop3TypeFax;
      }

      // Active imports leave columns 2 and 3 empty. Their type text is a fixed string for SMTP,
      // FOIP and WS only, so any other connector value leaves the type cell blank.
      foreach (ActiveImport inputs in _connectionConfig.ActiveImports)
      {
        grdPop3.Rows.Add();
        grdPop3.Rows[grdPop3.Rows.Count - 1].Tag = inputs;

        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[0].Value = inputs.IsActive;
        grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[1].Value = inputs.DisplayName;
        
        if(inputs.Connector == eActiveImportType.SMTP)
          grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[4].Value = "SMTP";

        if (inputs.Connector == eActiveImportType.FOIP)
          grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[4].Value = "FOIP";

        if (inputs.Connector == eActiveImportType.WS)
          grdPop3.Rows[grdPop3.Rows.Count - 1].Cells[4].Value = "Webservice";

      }

    }

    // Adding 

    private void AddMailBoxDialog()
    {
      // This path alone prepares the configuration first, as the mailbox edit path does.
      PrepareConfiguration();
      Pop3MailBox mailBox = new Pop3MailBox();
      // ProposeNewName receives the base name and the existing mailboxes, so the suggested name is
      // chosen against the current list.
      mailBox.DisplayName = _configuration.ProposeNewName<Pop3MailBox>("MailBox", _connectionConfig.Pop3MailboxList);
      frmEditPop3MB frmMailBox = new frmEditPop3MB(_configuration, _connectionConfig, mailBox);
      if (DialogResult.OK == frmMailBox.ShowDialog())
      {
        LoadPop3Mailboxes();
        _changeManager.SetDirty();
      }
      // Resets this form's own DialogResult after the nested editor closes, so this form stays
      // open whatever the editor returned.
      DialogResult = DialogResult.None;
    }

    private void AddFolderImportDialog()
    {
      // Same flow as the mailbox case: a proposed name, the editor, then a grid reload and the
      // dirty flag on OK.
      FolderImportConfig folderImport = new FolderImportConfig();
      folderImport.DisplayName = _configuration.ProposeNewName<FolderImportConfig>("FolderImport", _connectionConfig.FolderImportConfigList);
      frmEditFolderImport frmFolderInput = new frmEditFolderImport(_configuration, _connectionConfig, folderImport);
      if (DialogResult.OK == frmFolderInput.ShowDialog())
      {
        LoadPop3Mailboxes();
        _changeManager.SetDirty();
      }
    }

    private void AddFaxImportDialog()
    {
      // Same flow for fax imports, with the name proposed against FaxImportConfigList.
      FaxImportConfig faxImportConfig = new FaxImportConfig();
      faxImportConfig.DisplayName = _configuration.ProposeNewName<FaxImportConfig>("FaxImport", _connectionConfig.FaxImportConfigList);
      frmEditFaxImport frmFaxInput = new frmEditFaxImport(_configuration, _connectionConfig, faxImportConfig);
      if (DialogResult.OK == frmFaxInput.ShowDialog())
      {
        LoadPop3Mailboxes();
        _changeManager.SetDirty();
      }
    }

    #endregion

    #region Button handlers

    /// <summary>
    /// Tests the server URL before opening it in the shell. It uses the "process" account when a
    /// password is entered and the URL alone otherwise.
    /// </summary>
    private void btnConnectionOpenMonitor_Click(object sender, EventArgs e)
    {
      try
      {
        Cursor = Cursors.WaitCursor;
        IConfigValidationProvider validator = BrandProviderRegistry.Instance().GetConfigValidator();

        eConnectionConfigValidationResult result = eConnectionConfigValidationResult.ConnectionFailed;
        if (!String.IsNullOrEmpty(txtPassword.Text))
        {
          result = validator.TestConnection(txtTwsUrl.Text, "process", txtPassword.Text);
        }
        else
        {
          result = validator.TestConnection(txtTwsUrl.Text);
        }

        // Any result other than OK shows the validator's description and returns without opening
        // the monitor.
        if (result != eConnectionConfigValidationResult.OK)
        {
          MessageBox.Show(validator.GetErrorDesc(result), BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
      
        WebHelp.ShellOpen(txtTwsUrl.Text);
      }
      finally
      {
        // The finally block restores the cursor even when the test or opening the monitor throws.
        Cursor = Cursors.Arrow;
      }
    }

    private void grdPop3_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // Reuses the edit handler, which reads only the grid's current row and ignores both
      // arguments.
      btnPop3MBEdit_Click(null, null);
    }

    private void grdPop3_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      // Only clicks on the checkbox column of a data row toggle anything. Header clicks (row -1)
      // and other columns are ignored.
      if (e.RowIndex == -1 || e.ColumnIndex != 0)
        return;

      // Save index of current row (must preserve selection)
      int currentRowIndex = grdPop3.CurrentRow == null ? -1 : grdPop3.CurrentRow.Index;

      if (currentRowIndex > -1)
      {
        // The grid is read-only, so the checkbox does not change itself. The handler inverts the
        // cell's shown value onto the object (shown true sets IsActive false) and rebuilds the
        // grid to display it.
        DataGridViewCheckBoxCell state = (DataGridViewCheckBoxCell)grdPop3.Rows[e.RowIndex].Cells[0];
        
        BaseInput input = (BaseInput)grdPop3.CurrentRow.Tag;
        input.IsActive = !(bool)state.Value;
        LoadPop3Mailboxes();
      }

      // Re-select row
      if (currentRowIndex > -1 && currentRowIndex < grdPop3.Rows.Count)
        grdPop3.CurrentCell = grdPop3[0, currentRowIndex];
    }

    /// <summary>
    /// Subscribing even an empty handler stops DataGridView from showing its default data-error
    /// dialog.
    /// </summary>
    private void grdPop3_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {

    }

    #endregion

    private void contextMenuStripPassiveInputs_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      // Apply check for all passive inputs
      if (e.ClickedItem == toolStripMenuItemFaxServer || e.ClickedItem == toolStripMenuItemFolder || e.ClickedItem == toolStripMenuItemMailbox)
      {
        // Only folder, mailbox and fax inputs count toward the cap. For example, with
        // MaxPassiveInputs 5, two folders, two mailboxes and one fax give 5, which blocks a sixth.
        // Active imports are not counted.
        int inputCount = _connectionConfig.FolderImportConfigList.Count + _connectionConfig.Pop3MailboxList.Count + _connectionConfig.FaxImportConfigList.Count;
        if (inputCount >= _configuration.MaxPassiveInputs)
        {
          // The menu is closed before the message box so it does not stay open behind it.
          contextMenuStripPassiveInputs.Close();
          MessageBox.Show(Resources.MessagePassiveImportLimitReached + " " + _configuration.MaxPassiveInputs, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return;
        }
      }

      // Check for fax, folder and mailbox separately
      if (e.ClickedItem == toolStripMenuItemFaxServer)
      {
        AddFaxImportDialog();
      }
      if (e.ClickedItem == toolStripMenuItemFolder)
      {
        AddFolderImportDialog();
      }
      if (e.ClickedItem == toolStripMenuItemMailbox)
      {
        AddMailBoxDialog();
      }

      // AEFI
      if (e.ClickedItem == toolStripMenuItemFOIP)
      {
        AddActiveImportDialog(eActiveImportType.FOIP);
      }
      if (e.ClickedItem == toolStripMenuItemSMTP)
      {
        AddActiveImportDialog(eActiveImportType.SMTP);
      }
      if (e.ClickedItem == toolStripMenuItemWebservice)
      {
        AddActiveImportDialog(eActiveImportType.WS);
      }
    }

    /// <summary>
    /// Returns the last active import of the given type, or null if there is none. Callers use it
    /// only to test whether that type already exists.
    /// </summary>
    private BaseInput GetBaseInput(eActiveImportType inType)
    {
      BaseInput rValue = null;

      foreach (ActiveImport actImport in _connectionConfig.ActiveImports)
      {
        if (actImport.Connector == inType)
        {
          rValue = actImport;
        }
      }

      return rValue;
    }


    private void AddActiveImportDialog(eActiveImportType inType)
    {
      string sImportName = string.Empty;
      string sConnectorWindow = string.Empty;
      string sErrorMessage = string.Empty;
      string sErrorMessageDescr = "Only 1 {0} import can be configured";

      ActiveImport connector = new ActiveImport();

      connector.Connector = inType;
      // The enum's integer value becomes the Id, so each active import type always gets the same
      // id.
      connector.Id = (int)inType;

      sImportName = Util.GetEnumDescription(inType);
      sConnectorWindow = sImportName + " import";
      sErrorMessage = string.Format(sErrorMessageDescr, sImportName);

      BaseInput baseInput = GetBaseInput(inType);

      // A new import is added only when none of this type exists. Its display name comes from the
      // dialog's text box on OK.
      if(baseInput == null)
      { 
        frmEditBaseImport frmEditBase = new frmEditBaseImport(sImportName);
        frmEditBase.Text = sConnectorWindow;

        if (frmEditBase.ShowDialog() == DialogResult.OK)
        {
          connector.DisplayName = frmEditBase.frmBaseImportTxtDisplayName.Text;
          _connectionConfig.ActiveImports.Add(connector);
          LoadPop3Mailboxes();
          _changeManager.SetDirty();
        }
      }
      else
      {
        // Otherwise the menu is closed and a message is shown that names the type and says only
        // one is allowed.
        contextMenuStripPassiveInputs.Close();
        MessageBox.Show(sErrorMessage, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }

    }

    private void btnAddInfo_Click(object sender, EventArgs e)
    {
      MessageBox.Show(Resources.MessagePassiveImportLimitReached, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    protected override void btnTestConn_Click(object sender, EventArgs e)
    {
      // Uses the "process" account when a password is entered, otherwise empty credentials.
      if (!String.IsNullOrEmpty(txtPassword.Text))
      {
        CheckConnection("process", txtPassword.Text);
      }
      else
      {
        CheckConnection("", "");
      }
    }

    protected override void Dispose(bool disposing)
    {
      // The components container owns the context menu and the tooltip created in
      // InitializeComponent, so disposing it frees both before the base form is disposed.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: resizes and relabels inherited controls, adds the password and monitor
    /// controls to the connection group, and places the input grid group below it. The constructor
    /// and ChildLocalize later overwrite most of the texts set here.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditAEFIConnection));
      grpPop3Mailboxes = new GroupBox();
      btnAddInfo = new Button();
      btnPop3MBAdd = new SplitButton();
      btnPop3MBEdit = new Button();
      btnPop3MBDelete = new Button();
      btnPop3MBAddx = new Button();
      grdPop3 = new DataGridView();
      btnConnectionOpenMonitor = new Button();
      contextMenuStripPassiveInputs = new ContextMenuStrip(components);
      toolStripMenuItemMailbox = new ToolStripMenuItem();
      toolStripMenuItemFaxServer = new ToolStripMenuItem();
      toolStripMenuItemFolder = new ToolStripMenuItem();
      toolStripMenuItemFOIP = new ToolStripMenuItem();
      toolStripMenuItemSMTP = new ToolStripMenuItem();
      toolStripMenuItemWebservice = new ToolStripMenuItem();
      toolTip1 = new ToolTip(components);
      lblPassword = new Label();
      txtPassword = new TextBox();
      ((System.ComponentModel.ISupportInitialize)numConfirmationTimeout).BeginInit();
      ((System.ComponentModel.ISupportInitialize)numPollingInterval).BeginInit();
      tabSrc.SuspendLayout();
      tabMessageSource.SuspendLayout();
      tabDestMappings.SuspendLayout();
      grpConnection.SuspendLayout();
      grpPop3Mailboxes.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)grdPop3).BeginInit();
      contextMenuStripPassiveInputs.SuspendLayout();
      SuspendLayout();
      // 
      // btnTestConn
      // 
      btnTestConn.Size = new Size(201, 23);
      btnTestConn.Text = "&Test connection";
      // 
      // timeOperatingFrom
      // 
      timeOperatingFrom.AccessibleDescription = "From";
      timeOperatingFrom.CustomFormat = "HH:mm";
      timeOperatingFrom.Format = DateTimePickerFormat.Custom;
      timeOperatingFrom.ShowUpDown = true;
      // 
      // numConfirmationTimeout
      // 
      numConfirmationTimeout.AccessibleName = "Max &import timeminutes";
      numConfirmationTimeout.Value = new decimal(new int[] { 60, 0, 0, 0 });
      // 
      // numPollingInterval
      // 
      numPollingInterval.AccessibleName = "Poll intervalseconds";
      numPollingInterval.Value = new decimal(new int[] { 60, 0, 0, 0 });
      // 
      // lblConfirmationTimeoutSec
      // 
      lblConfirmationTimeoutSec.Size = new Size(43, 13);
      lblConfirmationTimeoutSec.Text = "minutes";
      // 
      // lblConfTimeout
      // 
      lblConfTimeout.Size = new Size(80, 13);
      lblConfTimeout.Text = "Max &import time";
      // 
      // tabSrc
      // 
      tabSrc.Controls.Add(grpPop3Mailboxes);
      tabSrc.Size = new Size(869, 576);
      tabSrc.Text = "Source";
      tabSrc.Controls.SetChildIndex(grpConnection, 0);
      tabSrc.Controls.SetChildIndex(grpPop3Mailboxes, 0);
      // 
      // tabMessageSource
      // 
      tabMessageSource.Size = new Size(877, 602);
      // 
      // tabDestMappings
      // 
      tabDestMappings.Size = new Size(869, 576);
      tabDestMappings.Text = "Destination mappings";
      // 
      // txtConnectorName
      // 
      txtConnectorName.Size = new Size(440, 20);
      // 
      // txtTwsUrl
      // 
      txtTwsUrl.Size = new Size(440, 20);
      txtTwsUrl.Text = "http://localhost:25082";
      // 
      // grpConnection
      // 
      grpConnection.AccessibleDescription = "Connection settings";
      grpConnection.Controls.Add(btnConnectionOpenMonitor);
      grpConnection.Controls.Add(lblPassword);
      grpConnection.Controls.Add(txtPassword);
      grpConnection.Size = new Size(838, 242);
      grpConnection.Text = "Connection settings";
      grpConnection.Controls.SetChildIndex(lblToTime, 0);
      grpConnection.Controls.SetChildIndex(lblConfTimeout, 0);
      grpConnection.Controls.SetChildIndex(lblConfirmationTimeoutSec, 0);
      grpConnection.Controls.SetChildIndex(numConfirmationTimeout, 0);
      grpConnection.Controls.SetChildIndex(btnTestConn, 0);
      grpConnection.Controls.SetChildIndex(txtPassword, 0);
      grpConnection.Controls.SetChildIndex(lblPassword, 0);
      grpConnection.Controls.SetChildIndex(timeOperatingTo, 0);
      grpConnection.Controls.SetChildIndex(timeOperatingFrom, 0);
      grpConnection.Controls.SetChildIndex(numPollingInterval, 0);
      grpConnection.Controls.SetChildIndex(chkOperatingTime, 0);
      grpConnection.Controls.SetChildIndex(lblOperatingTime, 0);
      grpConnection.Controls.SetChildIndex(btnConnectionOpenMonitor, 0);
      grpConnection.Controls.SetChildIndex(txtTwsUrl, 0);
      grpConnection.Controls.SetChildIndex(txtConnectorName, 0);
      // 
      // lblOperatingTime
      // 
      lblOperatingTime.Size = new Size(75, 13);
      lblOperatingTime.Text = "Operating time";
      // 
      // chkOperatingTime
      // 
      chkOperatingTime.AccessibleDescription = "Operating time";
      chkOperatingTime.Text = "From";
      // 
      // lblDefaultDestination
      // 
      lblDefaultDestination.Location = new Point(63, 50);
      lblDefaultDestination.Size = new Size(95, 13);
      lblDefaultDestination.TabIndex = 0;
      lblDefaultDestination.Text = "Default destination";
      // 
      // cboDefaultDestination
      // 
      cboDefaultDestination.Location = new Point(177, 42);
      cboDefaultDestination.TabIndex = 1;
      // 
      // btnSaveConnection
      // 
      btnSaveConnection.Location = new Point(552, 631);
      btnSaveConnection.Text = "&OK";
      // 
      // timeOperatingTo
      // 
      timeOperatingTo.AccessibleDescription = "To";
      timeOperatingTo.CustomFormat = "HH:mm";
      timeOperatingTo.Format = DateTimePickerFormat.Custom;
      timeOperatingTo.ShowUpDown = true;
      // 
      // btnCancelConnection
      // 
      btnCancelConnection.Location = new Point(669, 631);
      btnCancelConnection.Text = "&Cancel";
      // 
      // btnHelp
      // 
      btnHelp.Location = new Point(786, 631);
      btnHelp.Text = "&Help";
      // 
      // grpPop3Mailboxes
      // 
      grpPop3Mailboxes.Controls.Add(btnAddInfo);
      grpPop3Mailboxes.Controls.Add(btnPop3MBAdd);
      grpPop3Mailboxes.Controls.Add(btnPop3MBEdit);
      grpPop3Mailboxes.Controls.Add(btnPop3MBDelete);
      grpPop3Mailboxes.Controls.Add(btnPop3MBAddx);
      grpPop3Mailboxes.Controls.Add(grdPop3);
      grpPop3Mailboxes.FlatStyle = FlatStyle.System;
      grpPop3Mailboxes.Location = new Point(15, 263);
      grpPop3Mailboxes.Name = "grpPop3Mailboxes";
      grpPop3Mailboxes.Size = new Size(838, 288);
      grpPop3Mailboxes.TabIndex = 90;
      grpPop3Mailboxes.TabStop = false;
      grpPop3Mailboxes.Text = "#POP3 mailboxes";
      // 
      // btnAddInfo
      // 
      btnAddInfo.Image = (Image)resources.GetObject("btnAddInfo.Image");
      btnAddInfo.ImeMode = ImeMode.NoControl;
      btnAddInfo.Location = new Point(802, 29);
      btnAddInfo.Name = "btnAddInfo";
      btnAddInfo.Size = new Size(31, 23);
      btnAddInfo.TabIndex = 5;
      btnAddInfo.UseVisualStyleBackColor = true;
      btnAddInfo.Visible = false;
      btnAddInfo.Click += new EventHandler(btnAddInfo_Click);
      // 
      // btnPop3MBAdd
      // 
      btnPop3MBAdd.ClickedImage = "Clicked";
      btnPop3MBAdd.DisabledImage = "Disabled";
      btnPop3MBAdd.FocusedImage = "Focused";
      btnPop3MBAdd.HoverImage = "Hover";
      btnPop3MBAdd.ImageAlign = ContentAlignment.MiddleRight;
      btnPop3MBAdd.ImageKey = "Normal";
      btnPop3MBAdd.Location = new Point(701, 29);
      btnPop3MBAdd.Name = "btnPop3MBAdd";
      btnPop3MBAdd.NormalImage = "Normal";
      btnPop3MBAdd.Size = new Size(100, 23);
      btnPop3MBAdd.TabIndex = 4;
      btnPop3MBAdd.Text = "#Add";
      btnPop3MBAdd.UseVisualStyleBackColor = true;
      btnPop3MBAdd.Click += new EventHandler(btnPop3MBAdd_Click);
      // 
      // btnPop3MBEdit
      // 
      btnPop3MBEdit.ImeMode = ImeMode.NoControl;
      btnPop3MBEdit.Location = new Point(701, 58);
      btnPop3MBEdit.Name = "btnPop3MBEdit";
      btnPop3MBEdit.Size = new Size(100, 23);
      btnPop3MBEdit.TabIndex = 6;
      btnPop3MBEdit.Text = "#Edit";
      btnPop3MBEdit.UseVisualStyleBackColor = true;
      btnPop3MBEdit.Click += new EventHandler(btnPop3MBEdit_Click);
      // 
      // btnPop3MBDelete
      // 
      btnPop3MBDelete.ImeMode = ImeMode.NoControl;
      btnPop3MBDelete.Location = new Point(701, 87);
      btnPop3MBDelete.Name = "btnPop3MBDelete";
      btnPop3MBDelete.Size = new Size(100, 23);
      btnPop3MBDelete.TabIndex = 7;
      btnPop3MBDelete.Text = "#Delete";
      btnPop3MBDelete.UseVisualStyleBackColor = true;
      btnPop3MBDelete.Click += new EventHandler(btnPop3MBDelete_Click);
      // 
      // btnPop3MBAddx
      // 
      btnPop3MBAddx.ImeMode = ImeMode.NoControl;
      btnPop3MBAddx.Location = new Point(701, 116);
      btnPop3MBAddx.Name = "btnPop3MBAddx";
      btnPop3MBAddx.Size = new Size(100, 23);
      btnPop3MBAddx.TabIndex = 8;
      btnPop3MBAddx.Text = "#Add";
      btnPop3MBAddx.UseVisualStyleBackColor = true;
      btnPop3MBAddx.Visible = false;
      btnPop3MBAddx.Click += new EventHandler(btnPop3MBAdd_Click);
      // 
      // grdPop3
      // 
      grdPop3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      grdPop3.Location = new Point(20, 30);
      grdPop3.Name = "grdPop3";
      grdPop3.ReadOnly = true;
      grdPop3.Size = new Size(673, 228);
      grdPop3.StandardTab = true;
      grdPop3.TabIndex = 8;
      grdPop3.CellClick += new DataGridViewCellEventHandler(grdPop3_CellClick);
      grdPop3.CellDoubleClick += new DataGridViewCellEventHandler(grdPop3_CellDoubleClick);
      grdPop3.DataError += new DataGridViewDataErrorEventHandler(grdPop3_DataError);
      // 
      // btnConnectionOpenMonitor
      // 
      btnConnectionOpenMonitor.Location = new Point(430, 76);
      btnConnectionOpenMonitor.Name = "btnConnectionOpenMonitor";
      btnConnectionOpenMonitor.Size = new Size(201, 23);
      btnConnectionOpenMonitor.TabIndex = 27;
      btnConnectionOpenMonitor.Text = "#Open Monitor";
      btnConnectionOpenMonitor.UseVisualStyleBackColor = true;
      btnConnectionOpenMonitor.Click += new EventHandler(btnConnectionOpenMonitor_Click);
      // 
      // contextMenuStripPassiveInputs
      // 
      contextMenuStripPassiveInputs.Items.AddRange(new ToolStripItem[] {
        toolStripMenuItemMailbox,
        toolStripMenuItemFaxServer,
        toolStripMenuItemFolder,
        toolStripMenuItemFOIP,
        toolStripMenuItemSMTP,
        toolStripMenuItemWebservice});
      contextMenuStripPassiveInputs.Name = "contextMenuStripPassiveInputs";
      contextMenuStripPassiveInputs.Size = new Size(182, 136);
      contextMenuStripPassiveInputs.ItemClicked += new ToolStripItemClickedEventHandler(contextMenuStripPassiveInputs_ItemClicked);
      // 
      // toolStripMenuItemMailbox
      // 
      toolStripMenuItemMailbox.Name = "toolStripMenuItemMailbox";
      toolStripMenuItemMailbox.Size = new Size(181, 22);
      toolStripMenuItemMailbox.Text = "#Mailbox Import";
      // 
      // toolStripMenuItemFaxServer
      // 
      toolStripMenuItemFaxServer.Name = "toolStripMenuItemFaxServer";
      toolStripMenuItemFaxServer.Size = new Size(181, 22);
      toolStripMenuItemFaxServer.Text = "#Fax Server Import";
      // 
      // toolStripMenuItemFolder
      // 
      toolStripMenuItemFolder.Name = "toolStripMenuItemFolder";
      toolStripMenuItemFolder.Size = new Size(181, 22);
      toolStripMenuItemFolder.Text = "Folder Import";
      // 
      // toolStripMenuItemFOIP
      // 
      toolStripMenuItemFOIP.Name = "toolStripMenuItemFOIP";
      toolStripMenuItemFOIP.Size = new Size(181, 22);
      toolStripMenuItemFOIP.Text = "#FOIP";
      // 
      // toolStripMenuItemSMTP
      // 
      toolStripMenuItemSMTP.Name = "toolStripMenuItemSMTP";
      toolStripMenuItemSMTP.Size = new Size(181, 22);
      toolStripMenuItemSMTP.Text = "#SMTP";
      // 
      // toolStripMenuItemWebservice
      // 
      toolStripMenuItemWebservice.Name = "toolStripMenuItemWebservice";
      toolStripMenuItemWebservice.Size = new Size(181, 22);
      toolStripMenuItemWebservice.Text = "#Webservice";
      // 
      // lblPassword
      // 
      lblPassword.AutoSize = true;
      lblPassword.Location = new Point(318, 115);
      lblPassword.Name = "lblPassword";
      lblPassword.Size = new Size(94, 13);
      lblPassword.TabIndex = 45;
      lblPassword.Text = "&Process Password";
      // 
      // txtPassword
      // 
      txtPassword.Location = new Point(483, 108);
      txtPassword.MaxLength = 256;
      txtPassword.Name = "txtPassword";
      txtPassword.PasswordChar = '*';
      txtPassword.Size = new Size(147, 20);
      txtPassword.TabIndex = 46;
      // 
      // frmEditAEFIConnection
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(909, 663);
      Name = "frmEditAEFIConnection";
      Text = "frmEditAEFIConnection";
      Controls.SetChildIndex(tabMessageSource, 0);
      Controls.SetChildIndex(btnCancelConnection, 0);
      Controls.SetChildIndex(btnHelp, 0);
      Controls.SetChildIndex(btnSaveConnection, 0);
      ((System.ComponentModel.ISupportInitialize)numConfirmationTimeout).EndInit();
      ((System.ComponentModel.ISupportInitialize)numPollingInterval).EndInit();
      tabSrc.ResumeLayout(false);
      tabMessageSource.ResumeLayout(false);
      tabDestMappings.ResumeLayout(false);
      tabDestMappings.PerformLayout();
      grpConnection.ResumeLayout(false);
      grpConnection.PerformLayout();
      grpPop3Mailboxes.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)grdPop3).EndInit();
      contextMenuStripPassiveInputs.ResumeLayout(false);
      ResumeLayout(false);
    }

  }
}

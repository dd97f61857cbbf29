namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Adds or edits one destination mapping (rule) of a connection: the destination and the
    /// address filter; brand subclasses add their own filters through the Child* methods. The
    /// subclasses build their controls after this constructor, so the fields are filled on Load.
    /// </summary>
    public class frmEditDestMapping : Form
    {
        protected GroupBox grpDestMapping;
        protected Label lblDestination;
        protected ComboBox cboDestinations;
        protected Label lblServiceFilter;
        protected Label lblAddressFilter;
        protected TextBox txtAddressFilter;
        protected Button btnOK;
        protected Button btnClose;
        protected Button btnHelp;

        protected ConnectionConfig _connection;
        protected ConnectionConfig.ConnectionDestinationMapping _mapping;
        protected ConfigInfo _configuration;
        private bool _isNew;

        public frmEditDestMapping()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a new mapping to the connection.
        /// </summary>
        public frmEditDestMapping(ConnectionConfig connection, ConfigInfo configuration) : this()
        {
            _connection = connection;
            _configuration = configuration;
            _mapping = new ConnectionConfig.ConnectionDestinationMapping();
            _isNew = true;
        }

        /// <summary>
        /// Edits the given mapping of the connection.
        /// </summary>
        public frmEditDestMapping(ConnectionConfig connection, ConnectionConfig.ConnectionDestinationMapping mapping, ConfigInfo configuration) : this()
        {
            _connection = connection;
            _configuration = configuration;
            _mapping = mapping;
        }

        private void InitializeComponent()
        {
            this.grpDestMapping = new GroupBox();
            this.lblServiceFilter = new Label();
            this.lblAddressFilter = new Label();
            this.txtAddressFilter = new TextBox();
            this.lblDestination = new Label();
            this.cboDestinations = new ComboBox();
            this.btnOK = new Button();
            this.btnClose = new Button();
            this.btnHelp = new Button();
            this.grpDestMapping.SuspendLayout();
            this.SuspendLayout();
            this.grpDestMapping.Controls.Add(this.lblServiceFilter);
            this.grpDestMapping.Controls.Add(this.lblAddressFilter);
            this.grpDestMapping.Controls.Add(this.txtAddressFilter);
            this.grpDestMapping.Controls.Add(this.lblDestination);
            this.grpDestMapping.Controls.Add(this.cboDestinations);
            this.grpDestMapping.Location = new Point(12, 12);
            this.grpDestMapping.Name = "grpDestMapping";
            this.grpDestMapping.Size = new Size(429, 130);
            this.grpDestMapping.TabIndex = 0;
            this.grpDestMapping.TabStop = false;
            this.lblServiceFilter.AutoSize = true;
            this.lblServiceFilter.Location = new Point(23, 22);
            this.lblServiceFilter.Name = "lblServiceFilter";
            this.lblServiceFilter.Text = "Service";
            this.lblAddressFilter.AutoSize = true;
            this.lblAddressFilter.Location = new Point(23, 55);
            this.lblAddressFilter.Name = "lblAddressFilter";
            this.lblAddressFilter.Text = "Address";
            this.txtAddressFilter.Location = new Point(133, 52);
            this.txtAddressFilter.Name = "txtAddressFilter";
            this.txtAddressFilter.Size = new Size(287, 20);
            this.txtAddressFilter.Text = "*";
            this.lblDestination.AutoSize = true;
            this.lblDestination.Location = new Point(23, 88);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Text = "Destination";
            this.cboDestinations.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDestinations.Location = new Point(133, 85);
            this.cboDestinations.Name = "cboDestinations";
            this.cboDestinations.Size = new Size(287, 21);
            this.btnOK.Location = new Point(204, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(285, 150);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "&Cancel";
            this.btnHelp.Location = new Point(366, 150);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(75, 23);
            this.btnHelp.Text = "&Help";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(455, 185);
            this.Controls.Add(this.grpDestMapping);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnHelp);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditDestMapping";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Destination mapping";
            this.Load += new EventHandler(this.frmEditDestMapping_Load);
            this.grpDestMapping.ResumeLayout(false);
            this.grpDestMapping.PerformLayout();
            this.ResumeLayout(false);
        }

        private void frmEditDestMapping_Load(object sender, EventArgs e)
        {
            if (_configuration == null || _mapping == null)
                return;
            cboDestinations.Items.Clear();
            foreach (DestinationConfig destination in _configuration.Destinations)
            {
                cboDestinations.Items.Add(new ComboItem(destination.Id.ToString(), destination.DestinationName));
            }
            SelectComboValue(cboDestinations, _mapping.DestinationId.ToString());
            txtAddressFilter.Text = string.IsNullOrEmpty(_mapping.Address) ? "*" : _mapping.Address;
            ChildInitConfig();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int destinationId;
            if (!int.TryParse(GetComboValue(cboDestinations.SelectedItem), out destinationId))
            {
                cboDestinations.Focus();
                return;
            }
            _mapping.DestinationId = destinationId;
            _mapping.Address = txtAddressFilter.Text ?? string.Empty;
            ChildGetConfig(_mapping);
            if (!ChildIsValidForm(_mapping))
                return;

            if (_isNew)
            {
                _mapping.Id = _configuration.GetMaxMappingId(_connection) + 1;
                _connection.DesinationMappings.Add(_mapping);
                _isNew = false;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Key of the selected ComboItem, or "" without a selection.
        /// </summary>
        protected string GetComboValue(object selectedItem)
        {
            if (selectedItem == null)
                return string.Empty;
            return ((ComboItem)selectedItem).Key;
        }

        /// <summary>
        /// Selects the first item with this key; without a match the selection stays.
        /// </summary>
        protected void SelectComboValue(ComboBox cbo, string key)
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

        protected virtual void ChildInitConfig()
        {
        }

        protected virtual void ChildGetConfig(ConnectionConfig.ConnectionDestinationMapping config)
        {
        }

        protected virtual bool ChildIsValidForm(ConnectionConfig.ConnectionDestinationMapping mapping)
        {
            return true;
        }
    }
}

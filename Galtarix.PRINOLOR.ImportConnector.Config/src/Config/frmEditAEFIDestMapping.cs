/*
 * A Windows Forms dialog for editing a destination mapping for a connection, built on the shared
 * destination-mapping form. It adds a service selector, recipient, subject and originator filter
 * boxes, and a read-only XML type box. The constructors lay out the controls and then fill the
 * service list. Changing the service turns the recipient and subject filters on or off, and
 * changing the destination refreshes the XML type text. The overridden hooks load the controls
 * from the mapping, copy them back into a mapping, and reject a mapping that has no service.
 */
namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Extends the base mapping editor with service-specific filters, using its shared group box,
    /// destination combo, address filter and buttons.
    /// </summary>
    public class frmEditAEFIDestMapping : frmEditDestMapping
    {
        private IContainer components;
        private ComboBox cboService;
        private Label lblXmlType;
        private TextBox txtXmlType;
        private Label lblRecipientFilter;
        private TextBox txtRecipientFilter;
        private Label lblOriginatorFilter;
        private Label lblSubjectFilter;
        private TextBox txtOriginatorFilter;
        private TextBox txtSubjectFilter;

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base form releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the new controls and repositions the inherited ones inside grpDestMapping.
        /// Layout is suspended until every change is applied. Each SetChildIndex(…, 0) call moves
        /// that control to the front, so the last control in the sequence ends up on top. Rows sit
        /// at y = 0x13, 0x2d, 0x47, 0x61, 0x7c, 150 and 0xb0 (19, 45, 71, 97, 124, 150, 176), about
        /// 26 pixels apart. Tab indexes follow that order: service 1, recipient 3, address 5,
        /// destination 7, XML type 9, subject 11, originator 13.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboService = new ComboBox();
            this.lblXmlType = new Label();
            this.txtXmlType = new TextBox();
            this.lblRecipientFilter = new Label();
            this.txtRecipientFilter = new TextBox();
            this.lblOriginatorFilter = new Label();
            this.lblSubjectFilter = new Label();
            this.txtOriginatorFilter = new TextBox();
            this.txtSubjectFilter = new TextBox();
            this.grpDestMapping.SuspendLayout();
            base.SuspendLayout();
            this.lblServiceFilter.Size = new Size(0x41, 13);
            this.lblServiceFilter.Text = "&Service filter";
            this.grpDestMapping.Controls.Add(this.txtOriginatorFilter);
            this.grpDestMapping.Controls.Add(this.lblOriginatorFilter);
            this.grpDestMapping.Controls.Add(this.txtSubjectFilter);
            this.grpDestMapping.Controls.Add(this.lblSubjectFilter);
            this.grpDestMapping.Controls.Add(this.txtRecipientFilter);
            this.grpDestMapping.Controls.Add(this.lblRecipientFilter);
            this.grpDestMapping.Controls.Add(this.lblXmlType);
            this.grpDestMapping.Controls.Add(this.cboService);
            this.grpDestMapping.Controls.Add(this.txtXmlType);
            this.grpDestMapping.Size = new Size(0x1ad, 0xd1);
            this.grpDestMapping.Text = "Destination mapping";
            this.grpDestMapping.Controls.SetChildIndex(this.lblServiceFilter, 0);
            this.grpDestMapping.Controls.SetChildIndex(this.lblAddressFilter, 0);
            this.grpDestMapping.Controls.SetChildIndex(this.txtAddressFilter, 0);
            this.grpDestMapping.Controls.SetChildIndex(this.txtXmlType, 0);
            this.grpDestMapping.Controls.SetChildIndex(this.lblDestination, 0);
            this.grpDestMapping.Controls.SetChildIndex(this.cboDestinations, 0);
            this.grpDestMapping.Controls.SetChildIndex(this.cboService, 0);
            this.grpDestMapping.Controls.SetChildIndex(this.lblXmlType, 0);
            this.grpDestMapping.Controls.SetChildIndex(this.lblRecipientFilter, 0);
            this.grpDestMapping.Controls.SetChildIndex(this.txtRecipientFilter, 0);
            this.grpDestMapping.Controls.SetChildIndex(this.lblSubjectFilter, 0);
            this.grpDestMapping.Controls.SetChildIndex(this.txtSubjectFilter, 0);
            this.grpDestMapping.Controls.SetChildIndex(this.lblOriginatorFilter, 0);
            this.grpDestMapping.Controls.SetChildIndex(this.txtOriginatorFilter, 0);
            this.btnOK.Location = new Point(0xcc, 0xe3);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnClose.Location = new Point(0x11d, 0xe3);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Cancel";
            this.btnHelp.Location = new Point(0x16e, 0xe3);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "&Help";
            this.lblDestination.Location = new Point(0x17, 100);
            this.lblDestination.TabIndex = 6;
            this.lblDestination.Text = "Destination";
            this.cboDestinations.Location = new Point(0x85, 0x61);
            this.cboDestinations.TabIndex = 7;
            this.cboDestinations.SelectedIndexChanged += new EventHandler(this.cboDestinations_SelectedIndexChanged);
            this.txtAddressFilter.Location = new Point(0x85, 0x47);
            this.txtAddressFilter.TabIndex = 5;
            this.txtAddressFilter.Text = "*";
            this.lblAddressFilter.Location = new Point(0x17, 0x4a);
            this.lblAddressFilter.Size = new Size(0x2d, 13);
            this.lblAddressFilter.TabIndex = 4;
            this.lblAddressFilter.Text = "Address";
            this.cboService.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboService.FormattingEnabled = true;
            this.cboService.Location = new Point(0x85, 0x13);
            this.cboService.Name = "cboService";
            this.cboService.Size = new Size(0x11f, 0x15);
            this.cboService.TabIndex = 1;
            this.cboService.SelectedIndexChanged += new EventHandler(this.cboService_SelectedIndexChanged);
            this.lblXmlType.AutoSize = true;
            this.lblXmlType.Location = new Point(0x17, 0x7f);
            this.lblXmlType.Name = "lblXmlType";
            this.lblXmlType.Size = new Size(0x37, 13);
            this.lblXmlType.TabIndex = 8;
            this.lblXmlType.Text = "#XmlType";
            this.txtXmlType.Location = new Point(0x85, 0x7c);
            this.txtXmlType.Name = "txtXmlType";
            this.txtXmlType.ReadOnly = true;
            this.txtXmlType.Size = new Size(0x11f, 20);
            this.txtXmlType.TabIndex = 9;
            this.lblRecipientFilter.AutoSize = true;
            this.lblRecipientFilter.Location = new Point(0x17, 0x30);
            this.lblRecipientFilter.Name = "lblRecipientFilter";
            this.lblRecipientFilter.Size = new Size(0x37, 13);
            this.lblRecipientFilter.TabIndex = 2;
            this.lblRecipientFilter.Text = "#XmlType";
            this.txtRecipientFilter.Location = new Point(0x85, 0x2d);
            this.txtRecipientFilter.Name = "txtRecipientFilter";
            this.txtRecipientFilter.Size = new Size(0x11f, 20);
            this.txtRecipientFilter.TabIndex = 3;
            this.lblOriginatorFilter.AutoSize = true;
            this.lblOriginatorFilter.Location = new Point(0x17, 0xb3);
            this.lblOriginatorFilter.Name = "lblOriginatorFilter";
            this.lblOriginatorFilter.Size = new Size(0x34, 13);
            this.lblOriginatorFilter.TabIndex = 12;
            this.lblOriginatorFilter.Text = "Originator";
            this.lblSubjectFilter.AutoSize = true;
            this.lblSubjectFilter.Location = new Point(0x17, 0x99);
            this.lblSubjectFilter.Name = "lblSubjectFilter";
            this.lblSubjectFilter.Size = new Size(0x2b, 13);
            this.lblSubjectFilter.TabIndex = 10;
            this.lblSubjectFilter.Text = "Subject";
            this.txtOriginatorFilter.Location = new Point(0x85, 0xb0);
            this.txtOriginatorFilter.Name = "txtOriginatorFilter";
            this.txtOriginatorFilter.Size = new Size(0x11f, 20);
            this.txtOriginatorFilter.TabIndex = 13;
            this.txtOriginatorFilter.Text = "*";
            this.txtSubjectFilter.Location = new Point(0x85, 150);
            this.txtSubjectFilter.Name = "txtSubjectFilter";
            this.txtSubjectFilter.Size = new Size(0x11f, 20);
            this.txtSubjectFilter.TabIndex = 11;
            this.txtSubjectFilter.Text = "*";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1c7, 260);
            base.Name = "frmEditAEFIDestMapping";
            this.Text = "Destination mapping";
            base.Shown += new EventHandler(this.frmEditAEFIDestMapping_Shown);
            this.grpDestMapping.ResumeLayout(false);
            this.grpDestMapping.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// This constructor does not call InitServiceCombo, so the service list starts empty.
        /// </summary>
        public frmEditAEFIDestMapping()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// InitServiceCombo runs after InitializeComponent because cboService exists only once that
        /// has run.
        /// </summary>
        public frmEditAEFIDestMapping(ConnectionConfig connection, ConfigInfo configuration) : base(connection, configuration)
        {
            this.InitializeComponent();
            this.InitServiceCombo();
        }

        /// <summary>
        /// Used when an existing mapping is edited; the mapping is passed to the base form along
        /// with the connection and configuration.
        /// </summary>
        public frmEditAEFIDestMapping(ConnectionConfig connection, ConnectionConfig.ConnectionDestinationMapping mapping, ConfigInfo configuration) : base(connection, mapping, configuration)
        {
            this.InitializeComponent();
            this.InitServiceCombo();
        }

        private void cboDestinations_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo values are destination ids as strings; a value that fails to parse leaves the
            // XML type text unchanged.
            string comboValue = base.GetComboValue(this.cboDestinations.SelectedItem);
            // A value that does not parse leaves the XML type text as it was.
            int id = 0;
            if (int.TryParse(comboValue, out id))
            {
                // An id with no matching destination also leaves the XML type text unchanged.
                DestinationConfig destination = this._configuration.GetDestination(id);
                if (destination != null)
                {
                    // Both parts present: formatted display; root element only: shown bare; any
                    // other case clears the field.
                    if (!string.IsNullOrEmpty(destination.XmlTypeNamespace) && !string.IsNullOrEmpty(destination.XmlTypeRootElement))
                    {
                        this.txtXmlType.Text = string.Format(Properties.Resources.XmlTypeDisplayStyle, destination.XmlTypeNamespace, destination.XmlTypeRootElement);
                    }
                    else if (string.IsNullOrEmpty(destination.XmlTypeNamespace) && !string.IsNullOrEmpty(destination.XmlTypeRootElement))
                    {
                        this.txtXmlType.Text = destination.XmlTypeRootElement;
                    }
                    else
                    {
                        this.txtXmlType.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Example outcomes: EMAIL, FAX or "*" turns both filters on. FOLDER turns the recipient
        /// filter off and keeps subject on. WEB-SERVICE turns both off.
        /// </summary>
        private void cboService_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool recipientFilterEnabled = false;
            bool subjectFilterEnabled = false;
            if (this.cboService.SelectedItem != null)
            {
                ComboItem selectedItem = this.cboService.SelectedItem as ComboItem;
                // A null SelectedItem is ruled out above, so a non-ComboItem item would make this
                // cast null and the Key reads would throw; InitServiceCombo only adds ComboItem
                // entries. Recipient filtering applies to EMAIL, FAX and "*" (ANY).
                recipientFilterEnabled = ((selectedItem.Key == "EMAIL") || (selectedItem.Key == "FAX")) || (selectedItem.Key == "*");
                // Redundant with the line above for these two keys, so removing this branch alone
                // changes nothing.
                if ((selectedItem.Key == "FOLDER") || (selectedItem.Key == "WEB-SERVICE"))
                {
                    recipientFilterEnabled = false;
                }
                // Subject stays enabled for every service except WEB-SERVICE, including FOLDER.
                subjectFilterEnabled = selectedItem.Key != "WEB-SERVICE";
            }
            // With no selection both filters are disabled.
            this.txtRecipientFilter.Enabled = recipientFilterEnabled;
            this.lblRecipientFilter.Enabled = recipientFilterEnabled;
            this.txtSubjectFilter.Enabled = subjectFilterEnabled;
            this.lblSubjectFilter.Enabled = subjectFilterEnabled;
        }

        /// <summary>
        /// Filter boxes are read whether or not they are enabled, so a disabled filter's text is
        /// still saved.
        /// </summary>
        protected override void ChildGetConfig(ConnectionConfig.ConnectionDestinationMapping config)
        {
            config.Service = base.GetComboValue(this.cboService.SelectedItem);
            // The recipient list is written to the mapping the form was opened with, not to the
            // config argument like the other fields.
            this._mapping.RecipientList = this.txtRecipientFilter.Text;
            config.Subject = this.txtSubjectFilter.Text;
            config.Originator = this.txtOriginatorFilter.Text;
        }

        /// <summary>
        /// Loads the service, subject and originator from the mapping first. It then looks up the
        /// destination by the mapping's DestinationId to fill the XML type and recipient list.
        /// </summary>
        protected override void ChildInitConfig()
        {
            base.SelectComboValue(this.cboService, this._mapping.Service);
            this.txtSubjectFilter.Text = this._mapping.Subject;
            this.txtOriginatorFilter.Text = this._mapping.Originator;
            DestinationConfig destination = this._configuration.GetDestination(this._mapping.DestinationId);
            if (destination != null)
            {
                // Unlike the destination combo handler, this formats namespace and root element
                // even when either is empty.
                this.txtXmlType.Text = string.Format(Properties.Resources.XmlTypeDisplayStyle, destination.XmlTypeNamespace, destination.XmlTypeRootElement);
                // The recipient list is loaded only when the mapping's destination is found,
                // otherwise it falls back to "*" below.
                this.txtRecipientFilter.Text = this._mapping.RecipientList;
            }
            // Empty filters are shown as "*", the wildcard default also set in the designer.
            if (string.IsNullOrEmpty(this.txtRecipientFilter.Text))
            {
                this.txtRecipientFilter.Text = "*";
            }
            if (string.IsNullOrEmpty(this.txtSubjectFilter.Text))
            {
                this.txtSubjectFilter.Text = "*";
            }
            if (string.IsNullOrEmpty(this.txtOriginatorFilter.Text))
            {
                this.txtOriginatorFilter.Text = "*";
            }
        }

        /// <summary>
        /// On failure it shows the error, moves focus to the service combo and returns false, so
        /// the form can stay open for correction.
        /// </summary>
        protected override bool ChildIsValidForm(ConnectionConfig.ConnectionDestinationMapping mapping)
        {
            // Service is the only field validated here; empty filter text is allowed.
            if (string.IsNullOrEmpty(mapping.Service))
            {
                MessageBox.Show(Properties.Resources.MessageEmptyDestinationMappingServiceFilter, Config.Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.cboService.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Labels get localized text on Shown, replacing the designer placeholders such as
        /// "#XmlType".
        /// </summary>
        private void frmEditAEFIDestMapping_Shown(object sender, EventArgs e)
        {
            this.grpDestMapping.Text = Properties.Resources.txtRule;
            this.Text = Properties.Resources.txtRule;
            this.lblXmlType.Text = Properties.Resources.lblXmlType;
            this.lblRecipientFilter.Text = Properties.Resources.lblRecipientFilter;
            this.lblSubjectFilter.Text = Properties.Resources.lblSubjectFilter;
            this.lblOriginatorFilter.Text = Properties.Resources.lblOriginatorFilter;
        }

        /// <summary>
        /// Clearing first keeps the list from doubling if this runs more than once. The entries
        /// appear in a fixed order: EMAIL, FAX, FOLDER, WEB-SERVICE, then ANY.
        /// </summary>
        private void InitServiceCombo()
        {
            this.cboService.Items.Clear();
            this.cboService.Items.Add(new ComboItem("EMAIL", "EMAIL"));
            this.cboService.Items.Add(new ComboItem("FAX", "FAX"));
            this.cboService.Items.Add(new ComboItem("FOLDER", "FOLDER"));
            this.cboService.Items.Add(new ComboItem("WEB-SERVICE", "WEB-SERVICE"));
            // The "*" key stands for any service and is shown as "ANY".
            this.cboService.Items.Add(new ComboItem("*", "ANY"));
        }
    }
}

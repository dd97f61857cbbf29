using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Config.tws_fax;
using Galtarix.PRINOLOR.ImportConnector.Config.tcoss;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// Connection editor for the PRINOLOR source. It adds a queue list and a time base to the shared
    /// connector form and hides the destination mappings tab.
    /// </summary>
    public class frmEditPrinolorConnection : frmEditConnector
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn1;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn2;
        private System.Windows.Forms.DataGridViewColumn dataGridViewColumn3;
        private System.Windows.Forms.GroupBox grpPRINOLORQueues;
        private System.Windows.Forms.ListView lvQueues;
        private System.Windows.Forms.Label lblQueues;
        private System.Windows.Forms.Button btnRemoveQueue;
        private System.Windows.Forms.Button btnAddQueue;
        private System.Windows.Forms.ComboBox cboTimeBaseInPRINOLOR;
        private System.Windows.Forms.Label lblTimeBasePRINOLOR;
        private System.Windows.Forms.ToolTip toolTip1;

        public frmEditPrinolorConnection(ConnectionConfig connection, ConfigInfo configuration)
            : base(connection, configuration)
        {
            InitializeComponent();
            PlaceDefaultDestination();
            // This handler can only veto closing. Setting DialogResult to None keeps the modal
            // form open.
            this.btnSaveConnection.Click += new EventHandler(btnSaveConnection_Click);
        }

        private void PlaceDefaultDestination()
        {
            //Re-use the defult destination from KCF
            lblDefaultDestination.Parent = grpConnection;
            // Sits one row below the operating-time label, 12 pixels under its bottom edge. For
            // example, 172 + 13 + 12 puts it at 197.
            lblDefaultDestination.Left = lblOperatingTime.Left;
            lblDefaultDestination.Top = lblOperatingTime.Top + lblOperatingTime.Height + 12;
            cboDefaultDestination.Parent = grpConnection;
            cboDefaultDestination.Left = chkOperatingTime.Left;
            cboDefaultDestination.Top = lblDefaultDestination.Top;
            // Tab order continues right after the operating-time end picker.
            cboDefaultDestination.TabIndex = timeOperatingTo.TabIndex + 1;

            //No need to configure destination mappings for the PRINOLOR source plug-in.  Hide tabpage.
            tabMessageSource.TabPages.Remove(tabDestMappings);
        }

        private void btnSaveConnection_Click(object sender, System.EventArgs e)
        {
            if (DefaultDestinationHasXMLType())
            {
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Returns true, after warning the user, when the chosen default destination has an XML
        /// type root element. No selection or a negative id passes.
        /// </summary>
        private bool DefaultDestinationHasXMLType()
        {
            if (cboDefaultDestination.SelectedItem == null) return false;

            // Int32.Parse throws if the combo value is not an integer.
            int selectedDestId = Int32.Parse(GetComboValue(cboDefaultDestination.SelectedItem));
            if (selectedDestId >= 0)
            {
                foreach (DestinationConfig dest in _configuration.Destinations)
                {
                    if (dest.Id == selectedDestId)
                    {
                        if (!String.IsNullOrEmpty(dest.XmlTypeRootElement))
                        {
                            MessageBox.Show("The default destination must not have a XML type",
                                BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Rebuilds the list from scratch. Each item's Name is set to its text so ContainsKey can
        /// detect duplicates.
        /// </summary>
        private void LoadQueues(List<string> list)
        {
            lvQueues.Items.Clear();

            ListViewItem lvi;
            foreach (string s in list)
            {
                lvi = lvQueues.Items.Add(s);
                lvi.Name = s;
            }
        }

        private void btnAddQueue_Click(object sender, EventArgs e)
        {
            frmAddQueue form = new frmAddQueue();
            // Users are fetched from the URL currently typed, not the saved one. The wait message
            // is hidden on both the success and failure paths.
            WaitForm.ShowMessage(this, Resources.MessageLoadingQueues);
            try
            {
                UserListUser[] users = tcsiHelper.LoadPrinolorUsers(txtTwsUrl.Text);
                form.Users = users;
                WaitForm.HideMessage();
            }
            catch (Exception ex)
            {
                WaitForm.HideMessage();
                MessageBox.Show(Resources.MessageUnableToRetreiveUserList,
                    BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                _logger.Error("Unable to retreive user list from PRINOLOR.", ex);

                return;
            }
            DialogResult result = form.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Queues already in the list are skipped.
                foreach (ListViewItem item in form.lvQueues.SelectedItems)
                {
                    if (!lvQueues.Items.ContainsKey(item.Name))
                    {
                        // A ListViewItem can belong to only one ListView, so it is removed from
                        // the picker before being added here.
                        form.lvQueues.Items.Remove(item);
                        lvQueues.Items.Add(item);
                    }
                }
                // Marked dirty on OK even when nothing new was added.
                _changeManager.SetDirty();
            }
            // Clearing DialogResult keeps this editor open after the picker returns.
            this.DialogResult = DialogResult.None;
        }

        private void btnRemoveQueue_Click(object sender, EventArgs e)
        {
            if (lvQueues.SelectedItems.Count > 0 &&
                MessageBox.Show(Resources.MessageConfirmRemoveQueue,
                BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (ListViewItem item in lvQueues.SelectedItems)
                {
                    lvQueues.Items.Remove(item);
                }
                // Rebuilding from item text makes every item's Name equal its text again,
                // including items moved in from the picker.
                List<string> queueIds = GetQueues(lvQueues);
                LoadQueues(queueIds);
                _changeManager.SetDirty();
            }
        }

        private void SetupListViewQueues()
        {
            lvQueues.View = View.Details;
            lvQueues.MultiSelect = true;
            lvQueues.FullRowSelect = true;
            // A single column, 295 wide inside the 300-pixel list.
            lvQueues.Columns.Add(Resources.LvQueuesColumn1Text, 295);
        }

        private List<string> GetQueues(ListView lv)
        {
            List<string> list = new List<string>();
            foreach (ListViewItem item in lv.Items)
            {
                list.Add(item.Text);
            }
            return list;
        }

        protected override void ChildLocalize()
        {
            grpPRINOLORQueues.Text = Resources.grpPRINOLORQueuesConnection;
            lblQueues.Text = Resources.lblQueues;
            btnAddQueue.Text = Resources.btnAddQueue;
            btnRemoveQueue.Text = Resources.btnRemoveQueue;
            lblTimeBasePRINOLOR.Text = Resources.lblTimeBasePRINOLOR;
            toolTip1.SetToolTip(this.cboTimeBaseInPRINOLOR, Resources.Hint_cmbTimeBaseInPRINOLOR);
        }

        protected override void ChildInitConfig()
        {
            // Any stored value other than "UTC", including null, selects Local. The indices follow
            // the Items order: Local, UTC.
            cboTimeBaseInPRINOLOR.SelectedIndex = (_connectionConfig.TimeBasePRINOLOR == "UTC") ? 1 : 0;
            SetupListViewQueues();
            LoadQueues(_connectionConfig.QueueList);
        }

        /// <summary>
        /// For the two queue errors, moves the user to the Source tab and the Add button. Other
        /// results are left to the base form.
        /// </summary>
        protected override bool ChildIsValidForm(Brand.ConfigValidation.eConnectionConfigValidationResult result)
        {
            if (result == Brand.ConfigValidation.eConnectionConfigValidationResult.NoPrinolorQueueDefined ||
                result == Brand.ConfigValidation.eConnectionConfigValidationResult.InvalidPrinolorUsersInDefinedQueues)
            {
                tabMessageSource.SelectedTab = tabSrc;
                btnAddQueue.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }

        protected override void ChildPrepareConfiguration()
        {
            // Queue ids are saved in display order.
            _connectionConfig.QueueList = GetQueues(lvQueues);
            // Stores the item text, either "Local" or "UTC". ChildInitConfig always sets a
            // selection, and the DropDownList style allows no free text.
            _connectionConfig.TimeBasePRINOLOR = cboTimeBaseInPRINOLOR.SelectedItem.ToString();
        }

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
            this.dataGridViewColumn1 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn2 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn3 = new System.Windows.Forms.DataGridViewColumn();
            this.grpPRINOLORQueues = new System.Windows.Forms.GroupBox();
            this.lvQueues = new System.Windows.Forms.ListView();
            this.lblQueues = new System.Windows.Forms.Label();
            this.btnRemoveQueue = new System.Windows.Forms.Button();
            this.btnAddQueue = new System.Windows.Forms.Button();
            this.lblTimeBasePRINOLOR = new System.Windows.Forms.Label();
            this.cboTimeBaseInPRINOLOR = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numConfirmationTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPollingInterval)).BeginInit();
            this.tabSrc.SuspendLayout();
            this.tabMessageSource.SuspendLayout();
            this.tabDestMappings.SuspendLayout();
            this.grpConnection.SuspendLayout();
            this.grpPRINOLORQueues.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTestConn
            // 
            this.btnTestConn.Text = "&Test connection";
            // 
            // lblToTime
            // 
            this.lblToTime.Location = new System.Drawing.Point(417, 172);
            // 
            // timeOperatingFrom
            // 
            this.timeOperatingFrom.AccessibleDescription = "&From";
            this.timeOperatingFrom.CustomFormat = "HH:mm";
            this.timeOperatingFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeOperatingFrom.Location = new System.Drawing.Point(271, 168);
            this.timeOperatingFrom.ShowUpDown = true;
            // 
            // numConfirmationTimeout
            // 
            this.numConfirmationTimeout.AccessibleName = "Max &import timeminutes";
            this.numConfirmationTimeout.Location = new System.Drawing.Point(191, 140);
            this.numConfirmationTimeout.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.numConfirmationTimeout.Visible = true;
            // 
            // numPollingInterval
            // 
            this.numPollingInterval.AccessibleName = "&Poll intervalseconds";
            this.numPollingInterval.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // lblConfirmationTimeoutSec
            // 
            this.lblConfirmationTimeoutSec.Location = new System.Drawing.Point(254, 142);
            this.lblConfirmationTimeoutSec.Size = new System.Drawing.Size(43, 13);
            this.lblConfirmationTimeoutSec.Text = "minutes";
            this.lblConfirmationTimeoutSec.Visible = true;
            // 
            // lblConfTimeout
            // 
            this.lblConfTimeout.Location = new System.Drawing.Point(11, 142);
            this.lblConfTimeout.Size = new System.Drawing.Size(80, 13);
            this.lblConfTimeout.Text = "Max &import time";
            this.lblConfTimeout.Visible = true;
            // 
            // tabSrc
            // 
            this.tabSrc.Controls.Add(this.grpPRINOLORQueues);
            this.tabSrc.Text = "Source";
            this.tabSrc.Controls.SetChildIndex(this.grpConnection, 0);
            this.tabSrc.Controls.SetChildIndex(this.grpPRINOLORQueues, 0);
            // 
            // tabDestMappings
            // 
            this.tabDestMappings.Text = "Destination mappings";
            // 
            // txtTwsUrl
            // 
            this.txtTwsUrl.Text = "http://localhost:25082";
            // 
            // grpConnection
            // 
            this.grpConnection.AccessibleDescription = "Connection settings";
            this.grpConnection.Controls.Add(this.cboTimeBaseInPRINOLOR);
            this.grpConnection.Controls.Add(this.lblTimeBasePRINOLOR);
            this.grpConnection.Size = new System.Drawing.Size(815, 278);
            this.grpConnection.Text = "Connection settings";
            this.grpConnection.Controls.SetChildIndex(this.btnTestConn, 0);
            this.grpConnection.Controls.SetChildIndex(this.txtTwsUrl, 0);
            this.grpConnection.Controls.SetChildIndex(this.txtConnectorName, 0);
            this.grpConnection.Controls.SetChildIndex(this.timeOperatingTo, 0);
            this.grpConnection.Controls.SetChildIndex(this.timeOperatingFrom, 0);
            this.grpConnection.Controls.SetChildIndex(this.chkOperatingTime, 0);
            this.grpConnection.Controls.SetChildIndex(this.lblOperatingTime, 0);
            this.grpConnection.Controls.SetChildIndex(this.lblToTime, 0);
            this.grpConnection.Controls.SetChildIndex(this.lblConfTimeout, 0);
            this.grpConnection.Controls.SetChildIndex(this.lblConfirmationTimeoutSec, 0);
            this.grpConnection.Controls.SetChildIndex(this.numPollingInterval, 0);
            this.grpConnection.Controls.SetChildIndex(this.numConfirmationTimeout, 0);
            this.grpConnection.Controls.SetChildIndex(this.lblTimeBasePRINOLOR, 0);
            this.grpConnection.Controls.SetChildIndex(this.cboTimeBaseInPRINOLOR, 0);
            // 
            // lblOperatingTime
            // 
            this.lblOperatingTime.Location = new System.Drawing.Point(11, 172);
            this.lblOperatingTime.Size = new System.Drawing.Size(75, 13);
            this.lblOperatingTime.Text = "&Operating time";
            // 
            // chkOperatingTime
            // 
            this.chkOperatingTime.AccessibleDescription = "&Operating time";
            this.chkOperatingTime.Location = new System.Drawing.Point(191, 172);
            // 
            // lblDefaultDestination
            // 
            this.lblDefaultDestination.Size = new System.Drawing.Size(95, 13);
            this.lblDefaultDestination.Text = "&Default destination";
            // 
            // btnSaveConnection
            // 
            this.btnSaveConnection.Text = "&OK";
            // 
            // timeOperatingTo
            // 
            this.timeOperatingTo.AccessibleDescription = "&To";
            this.timeOperatingTo.CustomFormat = "HH:mm";
            this.timeOperatingTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeOperatingTo.Location = new System.Drawing.Point(480, 168);
            this.timeOperatingTo.ShowUpDown = true;
            // 
            // btnCancelConnection
            // 
            this.btnCancelConnection.Text = "&Cancel";
            // 
            // btnHelp
            // 
            this.btnHelp.Text = "&Help";
            // 
            // dataGridViewColumn1
            // 
            this.dataGridViewColumn1.HeaderText = "Destination name";
            this.dataGridViewColumn1.Name = "dataGridViewColumn1";
            this.dataGridViewColumn1.ReadOnly = true;
            this.dataGridViewColumn1.Width = 180;
            // 
            // dataGridViewColumn2
            // 
            this.dataGridViewColumn2.HeaderText = "Address filter";
            this.dataGridViewColumn2.Name = "dataGridViewColumn2";
            this.dataGridViewColumn2.ReadOnly = true;
            this.dataGridViewColumn2.Width = 180;
            // 
            // dataGridViewColumn3
            // 
            this.dataGridViewColumn3.HeaderText = "Service filter";
            this.dataGridViewColumn3.Name = "dataGridViewColumn3";
            this.dataGridViewColumn3.ReadOnly = true;
            this.dataGridViewColumn3.Width = 308;
            // 
            // grpPRINOLORQueues
            // 
            this.grpPRINOLORQueues.Controls.Add(this.lvQueues);
            this.grpPRINOLORQueues.Controls.Add(this.lblQueues);
            this.grpPRINOLORQueues.Controls.Add(this.btnRemoveQueue);
            this.grpPRINOLORQueues.Controls.Add(this.btnAddQueue);
            this.grpPRINOLORQueues.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpPRINOLORQueues.Location = new System.Drawing.Point(15, 307);
            this.grpPRINOLORQueues.Name = "grpPRINOLORQueues";
            this.grpPRINOLORQueues.Size = new System.Drawing.Size(815, 201);
            this.grpPRINOLORQueues.TabIndex = 50;
            this.grpPRINOLORQueues.TabStop = false;
            this.grpPRINOLORQueues.Text = "#PRINOLOR Queues";
            // 
            // lvQueues
            // 
            this.lvQueues.Location = new System.Drawing.Point(191, 35);
            this.lvQueues.Name = "lvQueues";
            this.lvQueues.Size = new System.Drawing.Size(300, 140);
            this.lvQueues.TabIndex = 60;
            this.lvQueues.UseCompatibleStateImageBehavior = false;
            // 
            // lblQueues
            // 
            this.lblQueues.AutoSize = true;
            this.lblQueues.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblQueues.Location = new System.Drawing.Point(11, 35);
            this.lblQueues.Name = "lblQueues";
            this.lblQueues.Size = new System.Drawing.Size(107, 13);
            this.lblQueues.TabIndex = 55;
            this.lblQueues.Text = "#PRINOLOR Queues to Poll";
            // 
            // btnRemoveQueue
            // 
            this.btnRemoveQueue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRemoveQueue.Location = new System.Drawing.Point(502, 64);
            this.btnRemoveQueue.Name = "btnRemoveQueue";
            this.btnRemoveQueue.Size = new System.Drawing.Size(152, 23);
            this.btnRemoveQueue.TabIndex = 70;
            this.btnRemoveQueue.Text = "#Remove Queue";
            this.btnRemoveQueue.UseVisualStyleBackColor = true;
            this.btnRemoveQueue.Click += new System.EventHandler(this.btnRemoveQueue_Click);
            // 
            // btnAddQueue
            // 
            this.btnAddQueue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddQueue.Location = new System.Drawing.Point(502, 35);
            this.btnAddQueue.Name = "btnAddQueue";
            this.btnAddQueue.Size = new System.Drawing.Size(152, 23);
            this.btnAddQueue.TabIndex = 65;
            this.btnAddQueue.Text = "#Add Queue";
            this.btnAddQueue.UseVisualStyleBackColor = true;
            this.btnAddQueue.Click += new System.EventHandler(this.btnAddQueue_Click);
            // 
            // lblTimeBasePRINOLOR
            // 
            this.lblTimeBasePRINOLOR.AutoSize = true;
            this.lblTimeBasePRINOLOR.Location = new System.Drawing.Point(9, 240);
            this.lblTimeBasePRINOLOR.Name = "lblTimeBasePRINOLOR";
            this.lblTimeBasePRINOLOR.Size = new System.Drawing.Size(99, 13);
            this.lblTimeBasePRINOLOR.TabIndex = 81;
            this.lblTimeBasePRINOLOR.Text = "#Time Base in PRINOLOR";
            // 
            // cboTimeBaseInPRINOLOR
            // 
            this.cboTimeBaseInPRINOLOR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeBaseInPRINOLOR.FormattingEnabled = true;
            this.cboTimeBaseInPRINOLOR.Items.AddRange(new object[] {
            "Local",
            "UTC"});
            this.cboTimeBaseInPRINOLOR.Location = new System.Drawing.Point(191, 237);
            this.cboTimeBaseInPRINOLOR.Name = "cboTimeBaseInPRINOLOR";
            this.cboTimeBaseInPRINOLOR.Size = new System.Drawing.Size(121, 21);
            this.cboTimeBaseInPRINOLOR.TabIndex = 82;
            // 
            // frmEditPrinolorConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(887, 716);
            this.Name = "frmEditPrinolorConnection";
            this.Text = "frmEditPrinolorConnection";
            ((System.ComponentModel.ISupportInitialize)(this.numConfirmationTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPollingInterval)).EndInit();
            this.tabSrc.ResumeLayout(false);
            this.tabMessageSource.ResumeLayout(false);
            this.tabDestMappings.ResumeLayout(false);
            this.tabDestMappings.PerformLayout();
            this.grpConnection.ResumeLayout(false);
            this.grpConnection.PerformLayout();
            this.grpPRINOLORQueues.ResumeLayout(false);
            this.grpPRINOLORQueues.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

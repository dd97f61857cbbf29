/*
 * Shows a dialog listing every licensed feature with its type, the number of licences the current
 * configuration needs, and the result of checking them against the licence server. The constructor
 * builds the rows and fills the Needed column through CalculateLicenseNeeded. Clicking OK connects
 * once through InitLicenseConnection and requests each needed count; closing the form hands those
 * licences back by requesting zero. Cells are found by keys formed from the feature name plus the
 * column name, and the colour of the Verified cell records which rows were requested, so these
 * parts must stay in step.
 */
namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Galtarix.ASBU.ACLicClnt;
    using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
    using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
    using Galtarix.PRINOLOR.ImportConnector.Config.Properties;

    public class frmLicenseCheck : Form
    {
        protected Button btnClose;
        protected Button btnOK;
        private ConfigInfo _configuration;
        /// <summary>
        /// Set only after a licence connection's Init succeeds; FormClosing releases licences only
        /// when it is true.
        /// </summary>
        private bool bLicenseInitialized;
        private IContainer components;
        private Hashtable featureTable;
        private LicClientClusteredConnection _licClusteredClientConnection;
        private ListView listView1;
        /// <summary>
        /// Collects per-feature request errors from the last OK click; btnDetails shows this text.
        /// </summary>
        private StringBuilder requestErrors;
        protected Button btnDetails;

        /// <summary>
        /// The values give the column order, because the constructor adds columns in enum order;
        /// Verified is therefore index 3, which btnOK_Click resizes by number.
        /// </summary>
        private enum eColumnHeader
        {
            Name = 0,
            Type = 1,
            Needed = 2,
            Verified = 3
        }

        public frmLicenseCheck(ConfigInfo configuration)
        {
            this.featureTable = new Hashtable();
            this.requestErrors = new StringBuilder();
            this._configuration = configuration;
            // Runs before InitializeComponent and before any licence request, on every
            // construction of the form.
            KICBinaryResolver.InitializeAssemblyLoader();
            this.InitializeComponent();
            foreach (eColumnHeader header in Enum.GetValues(typeof(eColumnHeader)))
            {
                ColumnHeader column = new ColumnHeader {
                    Name = header.ToString()
                };
                switch (header)
                {
                    case eColumnHeader.Name:
                        column.Text = Resources.txtHeaderLicenseName;
                        break;

                    case eColumnHeader.Type:
                        column.Text = Resources.txtHeaderLicenseType;
                        break;

                    case eColumnHeader.Needed:
                        column.Text = Resources.txtHeaderLicenseNeeded;
                        break;

                    default:
                        column.Text = Resources.txtHeaderLicenseVerified;
                        break;
                }
                if (header == eColumnHeader.Needed)
                {
                    column.TextAlign = HorizontalAlignment.Center;
                }
                this.listView1.Columns.Add(column);
            }
            // Adds one row per feature value, tagged with the enum so later code can read it back.
            // Each sub-item's Name is the feature name plus the column name, such as
            // "EmailNeeded", and every later lookup uses that name as its key.
            foreach (eKICEDFeatures features in Enum.GetValues(typeof(eKICEDFeatures)))
            {
                ListViewItem item = new ListViewItem(Util.GetEnumDescription(features));
                item.Name = features.ToString();
                item.Tag = features;
                this.listView1.Items.Add(item);
                // Only VRS is labelled per plug-in station; every other feature is labelled per
                // connector station.
                string str = "per Message Connector station";
                if (features == eKICEDFeatures.VRS)
                {
                    str = "per KC Plug-In station";
                }
                ListViewItem.ListViewSubItem item2 = new ListViewItem.ListViewSubItem(item, str);
                item2.Name = features.ToString() + eColumnHeader.Type.ToString();
                item.SubItems.Add(item2);
                // Needed starts at "0"; CalculateLicenseNeeded increments this text, and
                // btnOK_Click parses it back.
                item2 = new ListViewItem.ListViewSubItem(item, "0");
                item2.Name = features.ToString() + eColumnHeader.Needed.ToString();
                item.SubItems.Add(item2);
                item2 = new ListViewItem.ListViewSubItem(item, "");
                item2.Name = features.ToString() + eColumnHeader.Verified.ToString();
                item.SubItems.Add(item2);
            }
            this.listView1.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            this.listView1.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            this.LocalizeForm();
            this.CalculateLicenseNeeded();
        }

        /// <summary>
        /// Shows the errors collected by the last OK click; the button is enabled only after at
        /// least one request has failed.
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.requestErrors.ToString(), BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Requests licences for every row whose Needed count is positive. The error text is reset
        /// and Details is disabled first, so the dialog reflects only the latest attempt.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            object obj2 = new object();
            Monitor.Enter(obj2);
            this.Cursor = Cursors.WaitCursor;
            this.requestErrors = new StringBuilder();
            this.btnDetails.Enabled = false;
            try
            {
                // InitLicenseConnection catches and logs its own errors and leaves the flag false,
                // so this line runs either way; any exception raised by the calls that follow goes
                // to the outer catch.
                this.InitLicenseConnection();
                // In evaluation mode no per-feature request is made. If the background check
                // passes, every row is marked "Evaluation" in green; if it throws, its message is
                // shown and the rows stay unchanged.
                if (this._licClusteredClientConnection.IsEvaluationMode())
                {
                    try
                    {
                        this._licClusteredClientConnection.CheckForBackgroundException();
                        MessageBox.Show(Resources.txtEvalLicense, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        foreach (ListViewItem item in this.listView1.Items)
                        {
                            // Sub-item colours are ignored unless the item style is switched off,
                            // so this must come before the ForeColor changes.
                            item.UseItemStyleForSubItems = false;
                            eKICEDFeatures tag = (eKICEDFeatures) item.Tag;
                            item.SubItems[tag.ToString() + eColumnHeader.Verified.ToString()].ForeColor = Color.Green;
                            item.SubItems[tag.ToString() + eColumnHeader.Verified.ToString()].Text = "Evaluation";
                        }
                        this.listView1.Columns[3].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    foreach (ListViewItem item2 in this.listView1.Items)
                    {
                        item2.UseItemStyleForSubItems = false;
                        eKICEDFeatures features2 = (eKICEDFeatures) item2.Tag;
                        int result = 0;
                        // A Needed text that does not parse skips the row without touching its
                        // Verified cell.
                        if (int.TryParse(item2.SubItems[features2.ToString() + eColumnHeader.Needed.ToString()].Text, out result))
                        {
                            int plnUsedFloating = 0;
                            try
                            {
                                // Rows needing zero are marked "skipped" in black. FormClosing
                                // skips the release for black cells, so requested rows must get
                                // another colour.
                                if (result <= 0)
                                {
                                    item2.SubItems[features2.ToString() + eColumnHeader.Verified.ToString()].ForeColor = Color.Black;
                                    item2.SubItems[features2.ToString() + eColumnHeader.Verified.ToString()].Text = "skipped";
                                }
                                else
                                {
                                    // Asks the server for result licences of this feature, passing
                                    // the enum value as the feature number.
                                    this._licClusteredClientConnection.RequestClusteredFeatureLicenses((int) features2, result, ref plnUsedFloating);
                                    item2.SubItems[features2.ToString() + eColumnHeader.Verified.ToString()].ForeColor = Color.Green;
                                    item2.SubItems[features2.ToString() + eColumnHeader.Verified.ToString()].Text = "OK";
                                }
                            }
                            catch (Exception exception2)
                            {
                                // Each failure adds the feature description, the message and a
                                // blank line to the Details text, and marks the row "Failed" in
                                // red. The loop then continues with the next row.
                                this.requestErrors.Append(Util.GetEnumDescription(features2));
                                this.requestErrors.Append(":\n\r");
                                this.requestErrors.Append(exception2.Message);
                                this.requestErrors.Append("\n\r\n\r");
                                item2.SubItems[features2.ToString() + eColumnHeader.Verified.ToString()].ForeColor = Color.Red;
                                item2.SubItems[features2.ToString() + eColumnHeader.Verified.ToString()].Text = "Failed";
                                this.btnDetails.Enabled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exception3)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exception3.Message, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.Cursor = Cursors.Default;
            Monitor.Exit(obj2);
        }

        /// <summary>
        /// Counts licences per feature across hosts. Active connections are grouped by the host of
        /// their TwsUrl, each host's feature lists are merged, and each feature in a host's merged
        /// list adds one to that feature's Needed cell. For example, connections on host A needing
        /// [Email] and [Email], plus one on host B needing [Email], merge to A:[Email] and
        /// B:[Email], so Email Needed becomes 2.
        /// </summary>
        private void CalculateLicenseNeeded()
        {
            Hashtable hashtable = new Hashtable();
            foreach (ConnectionConfig config in this._configuration.Connections)
            {
                if (config.IsActive)
                {
                    string host = string.Empty;
                    try
                    {
                        // If the URL cannot be parsed, the error is logged and host keeps its
                        // initial value, so all such connections fall under one shared key.
                        host = new Uri(config.TwsUrl).Host;
                    }
                    catch (Exception exception)
                    {
                        string message = config.TwsUrl + " " + exception.Message;
                        LogRegistry.GetLoggerInstance().LogError(base.GetType(), message);
                    }
                    System.Collections.Generic.List<eKICEDFeatures> list = config.LiceneNeeded();
                    // On a repeated host only features not yet present are added. The first list
                    // for a host is stored by reference and grows in place.
                    if (hashtable.ContainsKey(host))
                    {
                        System.Collections.Generic.List<eKICEDFeatures> list2 = hashtable[host] as System.Collections.Generic.List<eKICEDFeatures>;
                        foreach (eKICEDFeatures features in list)
                        {
                            if (!list2.Contains(features))
                            {
                                list2.Add(features);
                            }
                        }
                    }
                    else
                    {
                        hashtable.Add(host, list);
                    }
                }
            }
            foreach (string str2 in hashtable.Keys)
            {
                System.Collections.Generic.List<eKICEDFeatures> list3 = hashtable[str2] as System.Collections.Generic.List<eKICEDFeatures>;
                foreach (eKICEDFeatures features2 in list3)
                {
                    foreach (ListViewItem item in this.listView1.Items)
                    {
                        // Scans every row for the matching tag, then looks up the Needed sub-item
                        // by its composed name and increments it as text.
                        if ((item.Tag != null) && (((eKICEDFeatures) item.Tag) == features2))
                        {
                            ListViewItem.ListViewSubItem subItem = item.SubItems[features2.ToString() + eColumnHeader.Needed.ToString()];
                            int result = 0;
                            if ((subItem != null) && int.TryParse(subItem.Text, out result))
                            {
                                result++;
                                subItem.Text = result.ToString();
                            }
                        }
                    }
                }
            }
            // VRS is set to exactly 1, not counted, as soon as any destination uses VRS
            // processing; the break stops at the first such destination.
            foreach (DestinationConfig config2 in this._configuration.Destinations)
            {
                if (config2.VrsProcessing != eVRSProcessing.None)
                {
                    ListViewItem item2 = this.listView1.Items[eKICEDFeatures.VRS.ToString()];
                    ListViewItem.ListViewSubItem item3 = item2.SubItems[eKICEDFeatures.VRS.ToString() + eColumnHeader.Needed.ToString()];
                    item3.Text = "1";
                    break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hands licences back by requesting a count of 0 for every tagged row whose Verified cell
        /// is not black, which includes rows marked failed. Nothing is released in evaluation mode
        /// or when no connection was made. Release errors are only logged, so a failed release does
        /// not stop the form from closing.
        /// </summary>
        private void frmLicenseCheck_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.bLicenseInitialized && !this._licClusteredClientConnection.IsEvaluationMode())
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (ListViewItem item in this.listView1.Items)
                {
                    int plnUsedFloating = 0;
                    if (item.Tag != null)
                    {
                        eKICEDFeatures tag = (eKICEDFeatures) item.Tag;
                        if (item.SubItems[tag.ToString() + eColumnHeader.Verified.ToString()].ForeColor != Color.Black)
                        {
                            try
                            {
                                LogRegistry.GetLoggerInstance().LogInfo(base.GetType(), "releasing license for feature " + tag.ToString());
                                this._licClusteredClientConnection.RequestClusteredFeatureLicenses((int) tag, 0, ref plnUsedFloating);
                            }
                            catch (Exception exception)
                            {
                                LogRegistry.GetLoggerInstance().LogError(base.GetType(), exception.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the controls; LocalizeForm later replaces the title and the OK and Close texts,
        /// while btnDetails keeps the text set here. btnClose is the CancelButton, so Esc activates
        /// it, and when the form is shown as a dialog its DialogResult closes the form and raises
        /// FormClosing. Only OK and Details have click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.btnDetails = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(590, 0x126);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnClose.TabIndex = 0x2a;
            this.btnClose.Text = "#Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(0x1d9, 0x126);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(0x6f, 0x17);
            this.btnOK.TabIndex = 0x29;
            this.btnOK.Text = "#OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.HoverSelection = true;
            this.listView1.Location = new System.Drawing.Point(12, 12);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(0x28d, 0x114);
            this.listView1.TabIndex = 0x2b;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.btnDetails.Enabled = false;
            this.btnDetails.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDetails.Location = new System.Drawing.Point(0x16c, 0x126);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(0x67, 0x17);
            this.btnDetails.TabIndex = 0x2c;
            this.btnDetails.Text = "Error &Details";
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.btnClose;
            base.ClientSize = new System.Drawing.Size(0x2a5, 0x141);
            base.Controls.Add(this.btnDetails);
            base.Controls.Add(this.listView1);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnOK);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmLicenseCheck";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmLicenseCheck";
            base.FormClosing += new FormClosingEventHandler(this.frmLicenseCheck_FormClosing);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Connects once per form. It tries the machine name first and, if construction or Init
        /// throws, retries with the host name that DNS returns for "localhost". The flag is set
        /// only when one of the Init calls returns; a second failure is logged and the flag stays
        /// false, so the next OK click tries again.
        /// </summary>
        private void InitLicenseConnection()
        {
            if (!this.bLicenseInitialized)
            {
                try
                {
                    LogRegistry.GetLoggerInstance().LogInfo(base.GetType(), "Initializing license for " + Environment.MachineName);
                    try
                    {
                        this._licClusteredClientConnection = new LicClientClusteredConnection(Environment.MachineName);
                        this._licClusteredClientConnection.Init();
                    }
                    catch (Exception exception)
                    {
                        LogRegistry.GetLoggerInstance().LogError(base.GetType(), "Failed to initialize license.", exception);
                        LogRegistry.GetLoggerInstance().LogInfo(base.GetType(), "Retrying with FQDN " + Dns.GetHostEntry("localhost").HostName);
                        this._licClusteredClientConnection = new LicClientClusteredConnection(Dns.GetHostEntry("localhost").HostName);
                        this._licClusteredClientConnection.Init();
                    }
                    LogRegistry.GetLoggerInstance().LogInfo(base.GetType(), "Initializing license successs ...");
                    this.bLicenseInitialized = true;
                }
                catch (Exception exception2)
                {
                    LogRegistry.GetLoggerInstance().LogError(base.GetType(), exception2.Message);
                }
            }
        }

        /// <summary>
        /// Replaces the title and the OK and Close texts with resource strings; OK takes its text
        /// from the btnTestLicense resource.
        /// </summary>
        private void LocalizeForm()
        {
            this.Text = Resources.frmLicenseCheck;
            this.btnOK.Text = Resources.btnTestLicense;
            this.btnClose.Text = Resources.btnClose;
        }
    }
}

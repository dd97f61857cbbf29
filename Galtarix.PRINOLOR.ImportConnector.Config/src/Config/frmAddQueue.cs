/*
 * A modal picker that lists the user IDs from Users as queues in a single-column, multi-select
 * list view. The owner must fill Users before the form loads, otherwise the list stays empty and
 * no wait message appears. The filter button reloads the list, keeping only IDs that start with
 * the typed text. OK and Cancel only set DialogResult; the selection stays in lvQueues, which,
 * like txtSearchUser and Users, is internal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.tws_fax;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public partial class frmAddQueue : Form
    {
        private ILog _logger = LogManager.GetLogger(typeof(frmAddQueue));
        /// <summary>
        /// Supplied by the owner; null means nothing is listed.
        /// </summary>
        internal UserListUser[] Users;

        public frmAddQueue()
        {
            InitializeComponent();
            LocalizeForm();
        }

        private void fmrAddQueue_Load(object sender, EventArgs e)
        {
            lvQueues.View = View.Details;
            lvQueues.MultiSelect = true;
            lvQueues.FullRowSelect = true;
            // One column only; each row holds just the user ID.
            lvQueues.Columns.Add(Resources.LvQueuesColumn1Text, lvQueues.Width - 5);
            LocalizeForm();
            LoadUsers("");
        }

        private void LoadUsers(string filter)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "LoadUsers");
            LogRegistry.GetLoggerInstance().LogDebug(this.GetType(), "Filter={0}", filter);

            lvQueues.Items.Clear();
            if (Users == null)
            {
                return;
            }
            // Shown only when there is data to list, and hidden once the items are in place.
            WaitForm.ShowMessage(this, Resources.MessageLoadingQueues);
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (UserListUser user in Users)
            {
                // StartsWith(string) is case- and culture-sensitive: filter "ab" keeps "abc" but
                // not "Abc" or "xab"; an empty filter keeps every user.
                if (string.IsNullOrEmpty(filter) || user.UserId.StartsWith(filter))
                {
                    ListViewItem itm = new ListViewItem(user.UserId);
                    // Name set to the ID so items can also be found by key.
                    itm.Name = user.UserId;
                    items.Add(itm);
                }
            }
            // Items are collected first and added in one AddRange inside BeginUpdate/EndUpdate, so
            // the list redraws once.
            lvQueues.BeginUpdate();
            lvQueues.Items.AddRange(items.ToArray());
            lvQueues.EndUpdate();
            WaitForm.HideMessage();

            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "LoadUsers");
        }

        private void LocalizeForm()
        {
            this.Text = Resources.AddQueueTitle;
            lblAddQueueHeader.Text = Resources.lblAddQueueHeader;
            btnOK.Text = Resources.btnOKQueues;
            btnCancel.Text = Resources.btnCancelQueues;
            btnFilterQueues.Text = Resources.btnFilterQueues;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form; Escape does the same as Cancel because
            // btnCancel is the CancelButton.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            LoadUsers(txtSearchUser.Text);
        }
    }
}

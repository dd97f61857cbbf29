/*
 * Implements a two-column list view whose second cell, on the selected row, is edited in place
 * through a menu button, a text box or a combo box laid over that cell. A single left click, or
 * Right or Space on a selected row, puts the button at the cell's right edge. Each menu entry
 * either writes a fixed or formatted text into the cell at once, or opens the text box with preset
 * text for more typing. An edit starts by raising BeforeLabelEdit and setting m_bEditing, and it
 * ends in DoFinishEditting. DoFinishEditting hides the editors, writes m_strEdditing into row
 * m_nCurrentRow, and raises AfterLabelEdit and then ItemValidating.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
        /// <summary>
        /// This type supports the XML Capture SDK infrastructure and 
        /// is not intended to be used directly from your code.
        /// </summary>
        public class FieldMappingListView : ListView
    {
        #region private properties
        #pragma warning disable 0414
        /// <summary>
        /// True between BeforeLabelEdit and the end of the edit; while it is set, keys skip the
        /// menu handling in ProcessCmdKey, combo text changes run auto-complete and id-15
        /// notifications reposition the combo.
        /// </summary>
        private bool m_bEditing;
        /// <summary>
        /// Text that DoFinishEditting commits; the key handlers refresh it on each KeyDown and the
        /// Leave handlers refresh it just before finishing.
        /// </summary>
        private string m_strEdditing;
        /// <summary>
        /// Set by Return and Escape after they have finished the edit, so the editor's following
        /// Leave does not finish a second time; that Leave clears it again.
        /// </summary>
        private bool m_bSkipControlLeaveEvent;
        /// <summary>
        /// Row that a finished edit is written into; it is set whenever the menu button or an
        /// editor is placed over a row.
        /// </summary>
        private int m_nCurrentRow;
        /// <summary>
        /// True when the last combo key was Backspace or Delete, so removing a completed suffix
        /// does not complete it again at once.
        /// </summary>
        private bool m_bSkipAutoComplete;
        #pragma warning restore 0414
        /// <summary>
        /// Candidates for combo auto-complete and the drop-down list; AddItemsToCombo casts them to
        /// string, so each element must be a string.
        /// </summary>
        private ArrayList m_oComboItems = new ArrayList();

        private ComboBox cmbBox = new ComboBox();
        private Button menuButton = new Button();
        private ContextMenu contextMenu = new ContextMenu();
        private TextBox textBox = new TextBox();
        private ColumnHeader colIndexField = new ColumnHeader();
        private ColumnHeader colValue = new ColumnHeader();
                              
        #endregion

        #region constructor
        public FieldMappingListView()
        {
            // Routes window messages to OnNotifyMessage, which keeps the combo over its cell
            // during an edit.
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
            this.FullRowSelect = true;
            // Keeps the Columns collection order equal to the display order; GetCellRec and
            // GetCollumnAt add up widths by collection index and would misplace the editors if
            // columns could move.
            this.AllowColumnReorder = false;
            this.View = View.Details;
            InitColumnHeaders();
            InitComboBox();
            InitContextMenu();
            // The editors are children of the list, so their bounds use the same client
            // coordinates that GetItemRect returns.
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.cmbBox, this.menuButton, this.textBox });
		}
        #endregion

        #region public members
        /// <summary>
        /// InputText combobox TextChanged event
        /// </summary>
        public event EventHandler ComboTextChanged;
        /// <summary>
        /// ListViewItem Validating event. Happens after AfterLabelEdit.
        /// </summary>
        public event EventHandler ItemValidating;

        public void SetContextMenuButtonImae(Image image)
        {
            this.menuButton.Image = image;
        }

        public void SetColumnText(MappingComlumnEnum column, string text)
        {
            // The enum's numeric value is used directly as an index into Columns.
            Columns[(int) column].Text = text;
        }

        public void AddIndexField(string name, string value)
        {
            ListViewItem oItem = this.Items.Add(name);
            oItem.SubItems.Add(value);

            // The new item itself, not the list, is the sender seen by ItemValidating handlers.
            OnItemValidating(oItem);
        }

        public void AddComboRange(object[] oArray)
        {
            // Only the backing list grows; the combo picks up new entries when AddItemsToCombo
            // refills it while it is empty.
            this.m_oComboItems.AddRange(oArray);
        }

        public void AddMenuClearItem(string menuItemText)
        {
            MenuItem oItem = new MenuItem(menuItemText);

            this.contextMenu.MenuItems.Add(oItem);
			// The click handler puts this empty tag into the text box and then finishes the edit.
			oItem.Tag = "";
            oItem.Click += new EventHandler(OnContextMenuClearClick);
        }

        public void UpdateMenu( string menuItemText, string[] values, string fieldMask)
        {
            MenuItem oMenuItem = null;
            int nIndex = -1;

            // Only the first top-level item with matching text is replaced; with no match the menu
            // stays unchanged.
            foreach (MenuItem mi in contextMenu.MenuItems)
            {
                if (mi.Text == menuItemText)
                {
                    oMenuItem = mi;
                    nIndex = mi.Index;
                    // Removing during the foreach works only because the loop breaks right after.
                    contextMenu.MenuItems.Remove(mi);
                    break;
                }
            }

            if (oMenuItem != null)
            {
                // Rebuilding at the old index keeps the menu position; the old submenu and its
                // handlers go with the removed item.
                AddMenuItem(nIndex, oMenuItem.Text, values, fieldMask);
            }
        }

        public void AddMenuItem(string menuItemText, string fieldMask)
        {
            MenuItem oMenuItem = new MenuItem(menuItemText);

            this.contextMenu.MenuItems.Add(oMenuItem);
            // A click puts this mask text into the text box and leaves the edit open for typing.
            oMenuItem.Tag = fieldMask;
            oMenuItem.Click += new EventHandler(OnContextMenuConstantClick);
        }

        private void AddMenuItem(int index, string menuItemText, string[]fieldNames, string fieldMask)
        {
            MenuItem oMenuItem = new MenuItem(menuItemText);
 
            // -1 appends; an index passed from UpdateMenu reinserts the item at its old position.
            if (index > -1 )
            {
                this.contextMenu.MenuItems.Add(index, oMenuItem);
            }
            else
            {
                this.contextMenu.MenuItems.Add(oMenuItem);
            }

            foreach (string fieldName in fieldNames)
            {
                MenuItem oItem = new MenuItem(fieldName);
                oMenuItem.MenuItems.Add(oItem);
                oItem.Text = fieldName;
                // The tag is the mask with the field name inserted, so mask "[{0}]" and field
                // "Name" give "[Name]"; a mask that is not a valid format string makes
                // string.Format throw.
                oItem.Tag = string.Format(fieldMask, fieldName);
                // A click writes this tag into the cell and ends the edit at once.
                oItem.Click += new EventHandler(OnContextMenuClick);
            }
        }
        public void AddMenuItem(string menuItemText, string[] fieldNames, string fieldMask)
        {
            AddMenuItem(-1, menuItemText, fieldNames, fieldMask);
        }
        #endregion

        #region private members
        private void InitComboBox()
        {
            this.cmbBox.Leave += new System.EventHandler(OnComboLeave);
            this.cmbBox.TextChanged += new System.EventHandler(OnComboTextChanged);
            this.cmbBox.DropDown += new System.EventHandler(OnComboDropDown);
            this.cmbBox.KeyDown += new System.Windows.Forms.KeyEventHandler(OnComboKeyDown);
            // The DropDown style allows free typing as well as picking from the list.
            this.cmbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbBox.Hide();
        }

        private void InitColumnHeaders()
        {
            this.colIndexField.Text = "$Index Field";
            this.colValue.Text = "$Value";
            // the two columns (MappingComlumnEnum) the items and the in-place editors use
            this.colIndexField.Width = 200;
            this.colValue.Width = 360;
            this.Columns.AddRange(new ColumnHeader[] { this.colIndexField, this.colValue });
        }

        private void InitContextMenu()
        {
            this.menuButton.Click += new EventHandler(OnMenuButtonClick);
            this.textBox.KeyDown += new KeyEventHandler(OnTextBoxKeyDown);
            this.textBox.Leave += new EventHandler(OnTextBoxLeave);

            this.menuButton.Hide();
            this.textBox.Hide();
        }

        /// <summary>
        /// Adds column widths until the running right edge reaches nX and returns that column's
        /// index. With widths 200 and 360, x 150 and x 200 give 0, x 201 gives 1, and x 600, past
        /// every column, gives Columns.Count, which is 2.
        /// </summary>
        private int GetCollumnAt(int nX)
        {
            int nPos = 0;
            int i = 0;

            foreach (ColumnHeader ch in Columns)
            {
                int nWidth = ch.Width;

                if (nPos + nWidth >= nX)
                {
                    break;
                }

                nPos += nWidth;
                i++;
            }

            return i;
        }

        /// <summary>
        /// nX is a column index and nY a row index. The left edge is the width of the preceding
        /// columns plus the row's Left, which already reflects horizontal scrolling. The top is
        /// raised by half the amount the combo is taller than the row. For column 1 with widths 200
        /// and 360, a row at Left 0, Top 40 and Height 17, and a combo 21 high, the result is (199,
        /// 38, 360, 17).
        /// </summary>
        private Rectangle GetCellRec(int nX, int nY)
        {
            int nLeft = 0;

            for (int i = 0; i < nX; ++i)
            {
                nLeft += Columns[i].Width;
            }

            Rectangle rClient = GetItemRect(nY);
            int nDiffHeight = this.cmbBox.Height - rClient.Height;

            return new Rectangle(nLeft - 1 + rClient.Left, rClient.Top - nDiffHeight / 2,
                                                            Columns[nX].Width, rClient.Height);
        }

        private void RaiseLabelEditEvent(string strText, bool bBefore)
        {
            // Both phases report m_nCurrentRow, so that field must be set before either one is
            // raised.
            LabelEditEventArgs oEventArgs = new LabelEditEventArgs(m_nCurrentRow, strText);
 
            if (bBefore)
            {
                OnBeforeLabelEdit(oEventArgs);
                m_bEditing = true;
            }
            else
            {
                 // Column 1 of the row gets the text before AfterLabelEdit is raised, so handlers
                 // see the value already in place; m_bEditing is cleared only after both events.
                 Items[m_nCurrentRow].SubItems[1].Text = strText;
                 OnAfterLabelEdit(oEventArgs);
                 OnItemValidating(Items[m_nCurrentRow]);
                 m_bEditing = false;
            }
        }

        /// <summary>
        /// Completes only when exactly one candidate starts with the typed text, using
        /// case-sensitive StartsWith under the current culture; counting stops at two because more
        /// matches change nothing.
        /// </summary>
        private void DoAutoComplete(ComboBox oCombo)
        {
            string strText = oCombo.Text;
            string strName = string.Empty;
            int nPos = 0;

            foreach (object value in m_oComboItems)
            {
                string item = value.ToString();

                if (item.StartsWith(strText))
                {
                    nPos++;
                    strName = item;
                }
                
                if (nPos == 2)
                {
                    break;
                }
            }

            // With "Hostname" and "Batchname" as candidates, typing "Host" gives one match, so the
            // text becomes "Hostname" and characters 4 to 7 are selected, and the next keystroke
            // replaces the added part. An empty text matches every candidate, so it completes only
            // with a single-entry list.
            if (nPos == 1)
            {
                oCombo.Text = strName;
                oCombo.Select();
                oCombo.Select(strText.Length, strName.Length - strText.Length);
            }
        }

        private void OnItemValidating(ListViewItem oItem)
        {
            if (this.ItemValidating != null)
            {
                this.ItemValidating(oItem, EventArgs.Empty);
            }
        }

        private void SetComboBoxPos()
        {
            if (!m_bEditing)
            {
                return;
            }

            Rectangle r;

            // A negative value means the selected row is scrolled above the first visible row, so
            // the combo is moved just outside the control with zero size instead. With no
            // selection, SelectedIndices[0] throws, and OnNotifyMessage absorbs that.
            int visibleRow = this.SelectedIndices[0] - this.TopItem.Index;
            if (visibleRow >= 0)
            {
                r = this.GetCellRec(1, this.SelectedIndices[0]);
                this.cmbBox.Bounds = r;
            }
            else
            {
                this.cmbBox.Bounds = new System.Drawing.Rectangle(this.Width+1, this.Height+1, 0, 0); ;
            }
        }

        /// <summary>
        /// Callers set m_strEdditing first, as the key and Leave handlers do, because that is the
        /// text committed to row m_nCurrentRow.
        /// </summary>
        private void DoFinishEditting()
        {
            if (this.cmbBox.Visible)
            {
                this.cmbBox.Hide();
            }
            
            menuButton.Hide();
            textBox.Hide();
            RaiseLabelEditEvent(m_strEdditing, false);
            // Focus returns to the list so keyboard navigation continues from the edited row.
            this.Select();
        }

        private void AddItemsToCombo()
        {
            // The combo is filled only while empty, so repeated drop-downs do not duplicate
            // entries; CreateCombo clears it to force a refill.
            if (this.cmbBox.Items.Count == 0)
            {
                this.cmbBox.Items.AddRange((string[])this.m_oComboItems.ToArray(typeof(string)));
            }
        }
        #endregion
        #region event handlers
        private void OnMenuButtonClick(object sender, EventArgs e)
        {
            // The menu opens 20 pixels below the button's top-left corner, just under the
            // 19-pixel-high button.
            this.contextMenu.Show(menuButton, new Point(0, 20));
        }
        private void OnContextMenuConstantClick(object sender, EventArgs e)
    	{
    		CreateTextBox();
    		this.textBox.Text = ((MenuItem)sender).Tag.ToString();
    		//check if the menuitems contains own format coded between curly brackets
    		int pos = this.textBox.Text.IndexOf(":")+1;
    		if (pos > 0)
    		{
    			this.textBox.Select(pos, this.textBox.Text.Length - pos - 1);
    		}
    		// Only the button is hidden; the text box stays open until Return, Escape or Leave
    		// ends the edit.
    		this.menuButton.Hide();
		}

        private void OnContextMenuClearClick(object sender, EventArgs e)
        {
			CreateTextBox();
			this.textBox.Text = ((MenuItem)sender).Tag.ToString();
			this.textBox.Select(6,4);
			this.menuButton.Hide();
            // Unlike the constant items, this entry closes the edit right after setting the text.
            this.DoFinishEditting();
		}

        private void OnContextMenuClick(object sender, EventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            CreateTextBox();
            this.textBox.Text = item.Tag.ToString();
            this.DoFinishEditting();
        }

        private void OnTextBoxLeave(object sender, EventArgs e)
        {
           // A Leave that follows Return or Escape concerns an edit that is already finished, so
           // it only resets the flag.
           if (!m_bSkipControlLeaveEvent)
            {
                m_strEdditing = textBox.Text;
                DoFinishEditting();
            }
           else
           {
               m_bSkipControlLeaveEvent = false;
           }
        }

        private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown fires before the key's character is inserted, so this is the text as it
            // stood before this key; Return and Escape add no character.
            m_strEdditing = textBox.Text;
            EnsureVisible(m_nCurrentRow);
            // Pending messages are processed so the list scrolls and repaints before the key is
            // handled.
            Application.DoEvents();
            
            switch (e.KeyData)
            {
                case Keys.Return:
                    // The flag stops the Leave caused by focusing the list from committing a
                    // second time.
                    m_bSkipControlLeaveEvent = true;
                    DoFinishEditting();
                    this.Select();
                    e.Handled = true;
                    break;

				case Keys.Escape:
					// Escape commits the cell's current text, so the row keeps its value; the text
					// is read from the selected item rather than from m_nCurrentRow.
					m_strEdditing = this.SelectedItems[0].SubItems[1].Text;
					m_bSkipControlLeaveEvent = true;
					DoFinishEditting();
					this.Select();
					e.Handled = true;
					break;
            }
        }

        private void OnComboKeyDown(object sender, KeyEventArgs e)
        {
            m_strEdditing = cmbBox.Text;
            EnsureVisible(this.m_nCurrentRow);
            Application.DoEvents();

            // Set before the switch so that OnComboTextChanged, raised when the deletion is
            // applied, skips auto-complete.
            m_bSkipAutoComplete = (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete);

            switch (e.KeyData)
            {
                case Keys.Return:
                    m_bSkipControlLeaveEvent = true;
                    DoFinishEditting();
                    this.Select();
                    e.Handled = true;
                    break;

                case Keys.Escape:
                    m_strEdditing = this.SelectedItems[0].SubItems[1].Text;
                    m_bSkipControlLeaveEvent = true;
                    DoFinishEditting();
                    this.Select();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// combo box OnTextChanged event handler
        /// </summary>
        private void OnComboTextChanged(object sender, EventArgs e)
        {
            // Text set while no edit is open, such as CreateCombo filling the combo before
            // BeforeLabelEdit sets m_bEditing, neither completes nor reaches ComboTextChanged.
            if (!m_bEditing)
            {
                return;
            }

            if (!m_bSkipAutoComplete)
            {
                DoAutoComplete(cmbBox);
            }

            if (ComboTextChanged != null)
            {
                ComboTextChanged(this, e);
            }
        }

        /// <summary>
        /// combo box OnLeave event handler
        /// </summary>
        private void OnComboLeave(object sender, EventArgs e)
        {
            if (!m_bSkipControlLeaveEvent)
            {
                m_strEdditing = cmbBox.Text;
                DoFinishEditting();
            }
            else
            {
                m_bSkipControlLeaveEvent = false;
            }
        }

        /// <summary>
        /// combo box OnDropdown event handler
        /// </summary>
        private void OnComboDropDown(object sender, EventArgs e)
        {
            AddItemsToCombo();
        }
        #endregion overrides
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only a single left click on a selected row shows the menu button; double clicks go
            // to the base list view unchanged.
            if ( SelectedIndices.Count > 0 &&
                 e.Button == MouseButtons.Left &&
                 e.Clicks == 1)
            {
                CreateContextMenu();   
            }
            base.OnMouseUp(e);
        }

        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            // While an editor is open, keys go straight to base processing, so arrows, Space and
            // Escape act inside the editor instead of on the menu button.
            if(m_bEditing)
            {
                return base.ProcessCmdKey(ref m, keyData);
            }
            
            // Up and Down move the selection off the row the button was placed on, so the button
            // is hidden.
            if (keyData == Keys.Up || keyData == Keys.Down)
            {
                this.menuButton.Hide();
            }
            
            if ( keyData == Keys.Right || keyData == Keys.Space)
            {
                if (SelectedIndices.Count > 0)
                {
                    CreateContextMenu();
                    // The menu is opened directly, so keyboard users need no click on the button.
                    OnMenuButtonClick(null, null);
                }
            }
            if (keyData == Keys.Escape)
            {
                this.menuButton.Hide();
            }
            return base.ProcessCmdKey(ref m, keyData);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
            }
            finally
            {
                base.OnMouseDown(e);
            }
        }

        private void CreateContextMenu()
        {
            int nColIndex = 1;
            ListViewItem oItem = SelectedItems[0];

            Rectangle rCell = GetCellRec(nColIndex, oItem.Index);

            string strValue = oItem.SubItems[nColIndex].Text;

            int nCmbHeight = this.cmbBox.Height;
            int nCellHeight = rCell.Height;
            // The button is 20 by 19 and sticks out 3 pixels past the cell's right edge: for a
            // cell starting at x 199 with width 360, it spans x 542 to 562.
            rCell = new Rectangle(rCell.Left + rCell.Width - 17, rCell.Top, 20, 19);

            this.menuButton.Bounds = rCell;
            this.m_nCurrentRow = SelectedIndices[0];
			this.menuButton.Show();
        }

        private void CreateTextBox()
        {
            int nColIndex = 1;

            // With no selection, the last row is selected; if the list has no rows,
            // SelectedItems[0] below throws.
            if (SelectedItems.Count == 0)
            {
                if (Items.Count > 0)
                {
                    Items[Items.Count - 1].Selected = true;
                }
            }

            ListViewItem oItem = SelectedItems[0];

            Rectangle rCell = GetCellRec(nColIndex, oItem.Index);
            string strValue = oItem.SubItems[nColIndex].Text;

            this.textBox.Text = strValue;
            this.textBox.Bounds = rCell;
            this.m_nCurrentRow = SelectedIndices[0];
            this.textBox.Show();
            // m_bEditing becomes true here, which enables the editing paths in ProcessCmdKey,
            // OnComboTextChanged and OnNotifyMessage.
            RaiseLabelEditEvent(this.textBox.Text, true);
            this.textBox.Select();
        }

        private void CreateCombo()
        {
            int nColIndex = 1;

            if (SelectedItems.Count == 0)
            {
                if (Items.Count > 0)
                {
                    Items[Items.Count - 1].Selected = true;
                }
            }

            ListViewItem oItem = SelectedItems[0];

            Rectangle rCell = GetCellRec(nColIndex, oItem.Index);
            string strValue = oItem.SubItems[nColIndex].Text;

            // Clearing Items makes the next drop-down reload the candidates through
            // AddItemsToCombo.
            cmbBox.Items.Clear();
            cmbBox.Text = strValue;
            cmbBox.Bounds = rCell;
            this.m_nCurrentRow = SelectedIndices[0];
            this.cmbBox.Show();
            RaiseLabelEditEvent(this.cmbBox.Text, true);
            this.cmbBox.Select();
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            // Sorting toggles only for a clickable column 0 header with at least two rows; from
            // None, the first click gives Ascending.
            if ( this.Items.Count >= 2)
            {
                if ((e.Column == 0) && (this.HeaderStyle == ColumnHeaderStyle.Clickable))
                {
                    if ( this.Sorting == SortOrder.Ascending)
                    {
                        this.Sorting = SortOrder.Descending;
                    }
                    else
                    {
                        this.Sorting = SortOrder.Ascending;
                    }
                }
            }
            base.OnColumnClick(e);
        }

        protected override void OnNotifyMessage(Message oMsg)
        {
            try
            {
                // Id-15 notifications during an edit reposition the combo. Any exception there,
                // such as reading SelectedIndices[0] with nothing selected, is swallowed so that
                // the base handler still runs.
                if (15 == oMsg.Msg)
                {
                    if (m_bEditing)
                    {
                        SetComboBoxPos();
                    }
                }
            }
            catch (Exception oExc)
            {
            }
            finally
            {
                base.OnNotifyMessage(oMsg);
            }
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Focusing the list takes focus away from an open editor, so that editor's Leave
            // handler runs.
            this.Select();
            base.OnSelectedIndexChanged(e);
        }
        protected override void OnLeave(EventArgs e)
        {
            // The editors are hidden directly rather than through DoFinishEditting, so nothing is
            // written to the row here.
            this.menuButton.Visible = false;
            this.textBox.Visible = false;
            this.cmbBox.Visible = false;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}

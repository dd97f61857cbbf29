// Stand-in for DevExpress.XtraVerticalGrid: a property grid that lists category rows and their editor
// rows (caption | value of the SelectedObject's property named FieldName) and edits a value with the
// row's repository item (spin edit, image combo), writing it back to SelectedObject.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public enum HitInfoTypeEnum { None, ValueCell, RowEdge, HeaderCell, Row, Empty }

    public enum TreeButtonStyle { Default, OfficeSmall, ExplorerBar, TreeView }

    public class VGridHitInfo
    {
        internal VGridHitInfo(HitInfoTypeEnum type, BaseRow row)
        {
            HitInfoType = type;
            Row = row;
        }

        public HitInfoTypeEnum HitInfoType { get; private set; }
        public BaseRow Row { get; private set; }
    }

    public class VGridOptionsBehavior
    {
        public bool CopyToClipboardWithRowHeaders { get; set; } = true;
        public bool ResizeRowHeaders { get; set; } = true;
        public bool UseTabKey { get; set; } = true;
    }

    public class DefaultEditorCollection
    {
        private readonly Dictionary<Type, RepositoryItem> _editors = new Dictionary<Type, RepositoryItem>();

        public void Add(Type type, RepositoryItem item)
        {
            _editors[type] = item;
        }

        internal RepositoryItem Find(Type type)
        {
            RepositoryItem item;
            return type != null && _editors.TryGetValue(type, out item) ? item : null;
        }
    }

    public class PropertyGridControl : ScrollableControl, ISupportInitialize
    {
        private const int RowHeight = 20;
        private object _selectedObject;
        private Control _editor;
        private RepositoryItem _editorItem;
        private EditorRow _editorRow;

        public PropertyGridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            TabStop = true;
            AutoScroll = true;
        }

        public bool AutoGenerateRows { get; set; } = true;
        public DefaultEditorCollection DefaultEditors { get; } = new DefaultEditorCollection();
        public VGridRows Rows { get; } = new VGridRows();
        public BaseRow FocusedRow { get; private set; }
        public TreeButtonStyle TreeButtonStyle { get; set; }
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ToolTipController ToolTipController { get; set; }

        public object SelectedObject
        {
            get { return _selectedObject; }
            set
            {
                HideEditor();
                _selectedObject = value;
                if (AutoGenerateRows && Rows.Count == 0 && value != null)
                {
                    foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(value))
                    {
                        if (property.IsBrowsable)
                        {
                            EditorRow row = new EditorRow(property.Name);
                            row.Properties.Caption = property.DisplayName;
                            Rows.Add(row);
                        }
                    }
                }
                Invalidate();
            }
        }

        public event CellValueChangedEventHandler CellValueChanged;
        public event GetCustomRowCellStyleEventHandler RecordCellStyle;
        public event CancelEventHandler ShowingEditor;

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Value of the row's property on SelectedObject (a single record: recordIndex 0).</summary>
        public object GetCellValue(BaseRow row, int recordIndex)
        {
            PropertyDescriptor property = FindProperty(row);
            return property == null ? null : property.GetValue(_selectedObject);
        }

        public VGridHitInfo CalcHitInfo(Point point)
        {
            Point p = new Point(point.X - AutoScrollPosition.X, point.Y - AutoScrollPosition.Y);
            foreach (KeyValuePair<BaseRow, Rectangle> entry in BuildLayout())
            {
                if (entry.Value.Contains(p))
                {
                    if (entry.Key is CategoryRow)
                    {
                        return new VGridHitInfo(HitInfoTypeEnum.HeaderCell, entry.Key);
                    }
                    if (entry.Value.Bottom - p.Y <= 2)
                    {
                        return new VGridHitInfo(HitInfoTypeEnum.RowEdge, entry.Key);
                    }
                    return new VGridHitInfo(p.X >= CaptionWidth ? HitInfoTypeEnum.ValueCell : HitInfoTypeEnum.HeaderCell, entry.Key);
                }
            }
            return new VGridHitInfo(HitInfoTypeEnum.None, null);
        }

        /// <summary>Writes the open editor's value to SelectedObject and raises CellValueChanged when it differs.</summary>
        public void PostEditor()
        {
            if (_editor == null)
            {
                return;
            }
            PropertyDescriptor property = FindProperty(_editorRow);
            object value;
            try
            {
                value = _editorItem != null ? _editorItem.GetEditorValue(_editor) : Convert.ChangeType(_editor.Text, property.PropertyType);
            }
            catch (FormatException)
            {
                return;
            }
            if (property != null && value != null && !Equals(value, property.GetValue(_selectedObject)))
            {
                property.SetValue(_selectedObject, value);
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(_editorRow));
            }
            Invalidate();
        }

        public void CloseEditor()
        {
            PostEditor();
            HideEditor();
        }

        /// <summary>Re-reads every value from SelectedObject; an open editor is dropped unposted.</summary>
        public override void Refresh()
        {
            HideEditor();
            base.Refresh();
        }

        private int CaptionWidth
        {
            get { return ClientSize.Width * 9 / 20; }
        }

        private PropertyDescriptor FindProperty(BaseRow row)
        {
            if (row == null || _selectedObject == null || row.Properties.FieldName == null)
            {
                return null;
            }
            return TypeDescriptor.GetProperties(_selectedObject)[row.Properties.FieldName];
        }

        private List<KeyValuePair<BaseRow, Rectangle>> BuildLayout()
        {
            List<KeyValuePair<BaseRow, Rectangle>> layout = new List<KeyValuePair<BaseRow, Rectangle>>();
            int y = 0;
            AddRows(Rows, layout, ref y);
            Size min = new Size(0, y);
            if (AutoScrollMinSize != min)
            {
                AutoScrollMinSize = min;
            }
            return layout;
        }

        private void AddRows(VGridRows rows, List<KeyValuePair<BaseRow, Rectangle>> layout, ref int y)
        {
            foreach (BaseRow row in rows)
            {
                layout.Add(new KeyValuePair<BaseRow, Rectangle>(row, new Rectangle(0, y, ClientSize.Width, RowHeight)));
                y += RowHeight;
                CategoryRow category = row as CategoryRow;
                if (category != null)
                {
                    AddRows(category.ChildRows, layout, ref y);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            g.Clear(SystemColors.Window);
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            int split = CaptionWidth;
            foreach (KeyValuePair<BaseRow, Rectangle> entry in BuildLayout())
            {
                Rectangle bounds = entry.Value;
                BaseRow row = entry.Key;
                if (row is CategoryRow)
                {
                    g.FillRectangle(SystemBrushes.ControlLight, bounds);
                    using (Font bold = new Font(Font, FontStyle.Bold))
                    {
                        TextRenderer.DrawText(g, row.Properties.Caption, bold, Rectangle.Inflate(bounds, -4, 0), SystemColors.ControlText,
                            TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                    continue;
                }
                EditorRow editorRow = row as EditorRow;
                bool enabled = editorRow == null || editorRow.Enabled;
                Rectangle caption = new Rectangle(bounds.X, bounds.Y, split, bounds.Height);
                Rectangle value = new Rectangle(split, bounds.Y, bounds.Width - split, bounds.Height);
                bool focused = row == FocusedRow;
                g.FillRectangle(focused ? (Focused ? SystemBrushes.Highlight : SystemBrushes.ControlDark) : SystemBrushes.Control, caption);
                Color fore = !enabled ? SystemColors.GrayText : focused ? SystemColors.HighlightText : SystemColors.ControlText;
                TextRenderer.DrawText(g, row.Properties.Caption, Font, Rectangle.Inflate(caption, -12, 0), fore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                AppearanceObject appearance = new AppearanceObject { Font = Font };
                RecordCellStyle?.Invoke(this, new GetCustomRowCellStyleEventArgs(row, 0, appearance));
                object cellValue = GetCellValue(row, 0);
                RepositoryItem item = row.Properties.RowEdit ?? DefaultEditors.Find(FindProperty(row)?.PropertyType);
                string text = item != null ? item.GetDisplayText(cellValue) : cellValue == null ? "" : cellValue.ToString();
                TextRenderer.DrawText(g, text, appearance.Font, Rectangle.Inflate(value, -4, 0), enabled ? SystemColors.WindowText : SystemColors.GrayText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                g.DrawLine(SystemPens.ControlLight, bounds.X, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                g.DrawLine(SystemPens.ControlLight, split, bounds.Y, split, bounds.Bottom);
            }
            g.ResetTransform();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            CloseEditor();
            Focus();
            VGridHitInfo hit = CalcHitInfo(e.Location);
            EditorRow row = hit.Row as EditorRow;
            if (row == null || !row.OptionsRow.AllowFocus)
            {
                return;
            }
            FocusedRow = row;
            Invalidate();
            if (hit.HitInfoType == HitInfoTypeEnum.ValueCell || hit.HitInfoType == HitInfoTypeEnum.RowEdge)
            {
                ShowEditor();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (ToolTipController != null)
            {
                ToolTipController.ProcessMouse(this, e.Location, CalcHitInfo(e.Location).Row);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ToolTipController?.Hide(this);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.Enter || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.F2)
            {
                ShowEditor();
                return;
            }
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
            {
                return;
            }
            List<KeyValuePair<BaseRow, Rectangle>> layout = BuildLayout();
            int index = layout.FindIndex(entry => entry.Key == FocusedRow);
            int step = e.KeyCode == Keys.Down ? 1 : -1;
            for (int i = index + step; i >= 0 && i < layout.Count; i += step)
            {
                EditorRow row = layout[i].Key as EditorRow;
                if (row != null && row.OptionsRow.AllowFocus)
                {
                    FocusedRow = row;
                    Invalidate();
                    return;
                }
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        /// <summary>Opens the row's editor over its value cell unless ShowingEditor cancels.</summary>
        private void ShowEditor()
        {
            EditorRow row = FocusedRow as EditorRow;
            PropertyDescriptor property = FindProperty(row);
            if (row == null || property == null)
            {
                return;
            }
            CancelEventArgs cancel = new CancelEventArgs();
            ShowingEditor?.Invoke(this, cancel);
            if (cancel.Cancel)
            {
                return;
            }
            foreach (KeyValuePair<BaseRow, Rectangle> entry in BuildLayout())
            {
                if (entry.Key != row)
                {
                    continue;
                }
                _editorItem = row.Properties.RowEdit ?? DefaultEditors.Find(property.PropertyType);
                object value = property.GetValue(_selectedObject);
                Control editor = _editorItem != null ? _editorItem.CreateEditor(value, property.PropertyType) : new TextBox { Text = Convert.ToString(value) };
                editor.Bounds = new Rectangle(CaptionWidth + AutoScrollPosition.X, entry.Value.Y + AutoScrollPosition.Y, entry.Value.Width - CaptionWidth, RowHeight);
                editor.KeyDown += Editor_KeyDown;
                editor.Leave += delegate { CloseEditor(); };
                _editorRow = row;
                _editor = editor;
                Controls.Add(editor);
                editor.Focus();
                return;
            }
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CloseEditor();
                Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                HideEditor();
                Focus();
            }
        }

        private void HideEditor()
        {
            Control editor = _editor;
            _editor = null;
            _editorItem = null;
            if (editor != null)
            {
                Controls.Remove(editor);
                editor.Dispose();
                Invalidate();
            }
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public RepositoryItem RowEdit { get; set; }
    }

    public class VGridRows : Collection<BaseRow>
    {
        /// <summary>The row with this field name (searching category children when recursive), or null.</summary>
        public BaseRow GetRowByFieldName(string fieldName, bool recursive)
        {
            foreach (BaseRow row in this)
            {
                if (row.Properties.FieldName == fieldName)
                {
                    return row;
                }
                CategoryRow category = row as CategoryRow;
                BaseRow found = recursive && category != null ? category.ChildRows.GetRowByFieldName(fieldName, true) : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public abstract class BaseRow
    {
        public RowProperties Properties { get; } = new RowProperties();
    }

    public class CategoryRow : BaseRow
    {
        public CategoryRow(string caption)
        {
            Properties.Caption = caption;
        }

        public VGridRows ChildRows { get; } = new VGridRows();
    }

    public class VGridOptionsRow
    {
        public bool AllowFocus { get; set; } = true;
    }

    public class EditorRow : BaseRow
    {
        public EditorRow(string fieldName)
        {
            Properties.FieldName = fieldName;
        }

        public bool Enabled { get; set; } = true;
        public VGridOptionsRow OptionsRow { get; } = new VGridOptionsRow();
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CellValueChangedEventArgs : EventArgs
    {
        internal CellValueChangedEventArgs(BaseRow row)
        {
            Row = row;
        }

        public BaseRow Row { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class GetCustomRowCellStyleEventArgs : EventArgs
    {
        internal GetCustomRowCellStyleEventArgs(BaseRow row, int recordIndex, AppearanceObject appearance)
        {
            Row = row;
            RecordIndex = recordIndex;
            Appearance = appearance;
        }

        public BaseRow Row { get; private set; }
        public int RecordIndex { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void GetCustomRowCellStyleEventHandler(object sender, GetCustomRowCellStyleEventArgs e);
}

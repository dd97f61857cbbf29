// Stand-in for DevExpress.XtraGrid: a painted grid bound to a list (row handle = list index), with
// unbound columns filled through CustomUnboundColumnData, an editable check column, and master-detail
// levels: a master row expands to a detail view (a copy of the level template) listing the collection
// found in the row's property named by the level's RelationName.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class ViewOperationEventArgs : EventArgs
    {
        internal ViewOperationEventArgs(BaseView view)
        {
            View = view;
        }

        public BaseView View { get; private set; }
    }

    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);

    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        /// <summary>A node with a relation name already present replaces the earlier one.</summary>
        public GridLevelNode Add(string relationName, BaseView template)
        {
            GridLevelNode node = new GridLevelNode { RelationName = relationName, LevelTemplate = template };
            Add(node);
            return node;
        }

        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (GridLevelNode node in nodes)
            {
                Add(node);
            }
        }

        protected override void InsertItem(int index, GridLevelNode item)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].RelationName == item.RelationName)
                {
                    SetItem(i, item);
                    return;
                }
            }
            base.InsertItem(index, item);
        }
    }

    public class GridLevelTree
    {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                Add(view);
            }
        }
    }

    public class GridControl : ScrollableControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        internal const int RowHeight = 20;
        private const int ButtonSize = 9;
        private object _dataSource;
        private BaseView _mainView;
        private BaseView _focusedView;
        private GridColumn _resizing;
        private int _resizeStart;
        private int _resizeWidth;

        public GridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            TabStop = true;
            AutoScroll = true;
        }

        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; RefreshDataSource(); }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                }
                if (_focusedView == null || _focusedView.GridControl != this)
                {
                    _focusedView = value;
                }
                Invalidate();
            }
        }

        /// <summary>The view that has the focus; changing it raises LostFocus/GotFocus while the control is focused.</summary>
        public BaseView FocusedView
        {
            get { return _focusedView ?? _mainView; }
            set
            {
                BaseView previous = FocusedView;
                if (value == previous)
                {
                    return;
                }
                _focusedView = value;
                if (Focused)
                {
                    previous?.RaiseLostFocus();
                    value?.RaiseGotFocus();
                }
                Invalidate();
            }
        }

        public event ViewOperationEventHandler ViewRegistered;

        public void BeginInit() { }

        public void EndInit() { Invalidate(); }

        /// <summary>Re-reads the list: detail views of rows that left the list are dropped.</summary>
        public void RefreshDataSource()
        {
            GridView main = _mainView as GridView;
            if (main != null)
            {
                main.DropStaleDetails();
            }
            Invalidate();
        }

        internal IList List
        {
            get { return _dataSource as IList; }
        }

        internal void RaiseViewRegistered(BaseView view)
        {
            ViewRegistered?.Invoke(this, new ViewOperationEventArgs(view));
        }

        // ---- layout -------------------------------------------------------------------------

        internal class RowBox
        {
            public GridView View;
            public int Row;
            public Rectangle Bounds;
            public Rectangle Button;
            public List<KeyValuePair<GridColumn, Rectangle>> Cells = new List<KeyValuePair<GridColumn, Rectangle>>();
        }

        internal class HeaderBox
        {
            public GridView View;
            public List<KeyValuePair<GridColumn, Rectangle>> Cells = new List<KeyValuePair<GridColumn, Rectangle>>();
        }

        /// <summary>Header and row bounds of the main view and every expanded detail, in content coordinates.</summary>
        private List<object> BuildLayout()
        {
            List<object> boxes = new List<object>();
            int y = 0;
            int width = 0;
            GridView main = _mainView as GridView;
            if (main != null)
            {
                LayoutView(main, 0, ref y, ref width, boxes);
            }
            Size min = new Size(width, y);
            if (AutoScrollMinSize != min)
            {
                AutoScrollMinSize = min;
            }
            return boxes;
        }

        private void LayoutView(GridView view, int x, ref int y, ref int width, List<object> boxes)
        {
            List<GridColumn> columns = view.VisibleColumns();
            HeaderBox header = new HeaderBox { View = view };
            int cx = x;
            foreach (GridColumn column in columns)
            {
                header.Cells.Add(new KeyValuePair<GridColumn, Rectangle>(column, new Rectangle(cx, y, column.Width, RowHeight)));
                cx += column.Width;
            }
            width = Math.Max(width, cx);
            boxes.Add(header);
            y += RowHeight;
            bool master = view.HasDetailLevel;
            for (int r = 0; r < view.RowCount; r++)
            {
                RowBox box = new RowBox { View = view, Row = r, Bounds = new Rectangle(x, y, cx - x, RowHeight) };
                foreach (KeyValuePair<GridColumn, Rectangle> cell in header.Cells)
                {
                    box.Cells.Add(new KeyValuePair<GridColumn, Rectangle>(cell.Key, new Rectangle(cell.Value.X, y, cell.Value.Width, RowHeight)));
                }
                if (master && !view.IsMasterRowEmpty(r))
                {
                    box.Button = new Rectangle(x + 4, y + (RowHeight - ButtonSize) / 2, ButtonSize, ButtonSize);
                }
                boxes.Add(box);
                y += RowHeight;
                GridView detail = master ? (GridView)view.GetDetailView(r, 0) : null;
                if (detail != null && detail.RowCount > 0)
                {
                    int indent = view.LevelIndent > 0 ? view.LevelIndent : 20;
                    LayoutView(detail, x + indent, ref y, ref width, boxes);
                    y += 4;
                }
            }
        }

        // ---- painting -----------------------------------------------------------------------

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            GridView main = _mainView as GridView;
            Color empty = main != null && main.Appearance.Empty.Options.UseBackColor ? main.Appearance.Empty.BackColor : SystemColors.AppWorkspace;
            g.Clear(empty);
            List<object> boxes = BuildLayout();
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (object box in boxes)
            {
                HeaderBox header = box as HeaderBox;
                if (header != null)
                {
                    foreach (KeyValuePair<GridColumn, Rectangle> cell in header.Cells)
                    {
                        ControlPaint.DrawButton(g, cell.Value, ButtonState.Normal);
                        TextRenderer.DrawText(g, cell.Key.Caption, Font, Rectangle.Inflate(cell.Value, -3, 0), SystemColors.ControlText,
                            TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                }
                else
                {
                    PaintRow(g, (RowBox)box);
                }
            }
            g.ResetTransform();
        }

        private void PaintRow(Graphics g, RowBox box)
        {
            GridView view = box.View;
            AppearanceObject appearance = new AppearanceObject { BackColor = SystemColors.Window };
            AppearanceObject band = box.Row % 2 == 0 ? view.Appearance.EvenRow : view.Appearance.OddRow;
            bool banded = box.Row % 2 == 0 ? view.OptionsView.EnableAppearanceEvenRow : view.OptionsView.EnableAppearanceOddRow;
            if (banded && band.Options.UseBackColor)
            {
                appearance.BackColor = band.BackColor;
            }
            view.RaiseRowStyle(new RowStyleEventArgs(appearance));
            bool focused = view == FocusedView && box.Row == view.FocusedRowHandle;
            Color back = focused ? (Focused ? SystemColors.Highlight : SystemColors.ControlDark) : appearance.BackColor;
            Color fore = focused ? SystemColors.HighlightText : SystemColors.ControlText;
            using (SolidBrush brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, box.Bounds);
            }
            bool first = true;
            foreach (KeyValuePair<GridColumn, Rectangle> cell in box.Cells)
            {
                Rectangle bounds = cell.Value;
                GridCellInfo info = new GridCellInfo { CellButtonRect = first ? box.Button : Rectangle.Empty };
                view.RaiseCustomDrawCell(new RowCellCustomDrawEventArgs(info, cell.Key, box.Row));
                if (first && view.HasDetailLevel)
                {
                    if (!info.CellButtonRect.IsEmpty)
                    {
                        g.FillRectangle(Brushes.White, info.CellButtonRect);
                        g.DrawRectangle(Pens.Gray, info.CellButtonRect);
                        int mid = info.CellButtonRect.Y + ButtonSize / 2;
                        g.DrawLine(Pens.Black, info.CellButtonRect.X + 2, mid, info.CellButtonRect.Right - 2, mid);
                        if (view.GetDetailView(box.Row, 0) == null)
                        {
                            int center = info.CellButtonRect.X + ButtonSize / 2;
                            g.DrawLine(Pens.Black, center, info.CellButtonRect.Y + 2, center, info.CellButtonRect.Bottom - 2);
                        }
                    }
                    bounds = new Rectangle(bounds.X + 16, bounds.Y, Math.Max(0, bounds.Width - 16), bounds.Height);
                }
                first = false;
                object value = view.GetCellValue(box.Row, cell.Key);
                if (value is bool)
                {
                    Rectangle check = new Rectangle(bounds.X + (bounds.Width - 13) / 2, bounds.Y + (bounds.Height - 13) / 2, 13, 13);
                    ControlPaint.DrawCheckBox(g, check, ((bool)value ? ButtonState.Checked : ButtonState.Normal)
                        | (cell.Key.OptionsColumn.AllowEdit ? ButtonState.Flat : ButtonState.Inactive));
                }
                else
                {
                    Font font = cell.Key.AppearanceCell.Options.UseFont ? cell.Key.AppearanceCell.Font : Font;
                    TextRenderer.DrawText(g, value == null ? "" : value.ToString(), font, Rectangle.Inflate(bounds, -3, 0), fore,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
                g.DrawLine(SystemPens.ControlLight, cell.Value.Right - 1, cell.Value.Y, cell.Value.Right - 1, cell.Value.Bottom - 1);
            }
            g.DrawLine(SystemPens.ControlLight, box.Bounds.X, box.Bounds.Bottom - 1, box.Bounds.Right, box.Bounds.Bottom - 1);
        }

        // ---- mouse and keyboard ---------------------------------------------------------------

        private object HitTest(Point client, out GridColumn column, out bool onEdge)
        {
            Point p = new Point(client.X - AutoScrollPosition.X, client.Y - AutoScrollPosition.Y);
            column = null;
            onEdge = false;
            foreach (object box in BuildLayout())
            {
                HeaderBox header = box as HeaderBox;
                List<KeyValuePair<GridColumn, Rectangle>> cells = header != null ? header.Cells : ((RowBox)box).Cells;
                foreach (KeyValuePair<GridColumn, Rectangle> cell in cells)
                {
                    if (cell.Value.Contains(p))
                    {
                        column = cell.Key;
                        onEdge = cell.Value.Right - p.X <= 4;
                        if (header != null)
                        {
                            _resizeStart = p.X;
                        }
                        return box;
                    }
                }
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            GridColumn column;
            bool onEdge;
            object hit = HitTest(e.Location, out column, out onEdge);
            if (hit is HeaderBox)
            {
                if (onEdge)
                {
                    _resizing = column;
                    _resizeWidth = column.Width;
                }
                return;
            }
            RowBox box = hit as RowBox;
            if (box == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            FocusRow(box.View, box.Row, column);
            Point p = new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
            if (!box.Button.IsEmpty && Rectangle.Inflate(box.Button, 3, 3).Contains(p))
            {
                box.View.SetMasterRowExpanded(box.Row, box.View.GetDetailView(box.Row, 0) == null);
            }
            else if (e.Clicks == 1 && column != null && column.OptionsColumn.AllowEdit && box.View.GetCellValue(box.Row, column) is bool)
            {
                box.View.ToggleCell(box.Row, column);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_resizing != null)
            {
                int x = e.X - AutoScrollPosition.X;
                _resizing.Width = Math.Max(10, _resizeWidth + x - _resizeStart);
                Invalidate();
                return;
            }
            GridColumn column;
            bool onEdge;
            Cursor = HitTest(e.Location, out column, out onEdge) is HeaderBox && onEdge ? Cursors.VSplit : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_resizing != null)
            {
                GridColumn column = _resizing;
                _resizing = null;
                column.View.RaiseColumnWidthChanged(new ColumnEventArgs(column));
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            GridColumn column;
            bool onEdge;
            RowBox box = HitTest(e.Location, out column, out onEdge) as RowBox;
            if (box != null && e.Button == MouseButtons.Left)
            {
                Point p = new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
                if (box.Button.IsEmpty || !Rectangle.Inflate(box.Button, 3, 3).Contains(p))
                {
                    FocusRow(box.View, box.Row, column);
                    box.View.RaiseDoubleClick();
                }
            }
        }

        private void FocusRow(GridView view, int row, GridColumn column)
        {
            view.FocusedRowHandle = row;
            if (column != null)
            {
                view.FocusedColumn = column;
            }
            FocusedView = view;
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.Space || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            GridView view = FocusedView as GridView;
            if (view == null || view.RowCount == 0)
            {
                return;
            }
            int row = view.FocusedRowHandle;
            if (e.KeyCode == Keys.Down && row < view.RowCount - 1)
            {
                view.FocusedRowHandle = row + 1;
            }
            else if (e.KeyCode == Keys.Up && row > 0)
            {
                view.FocusedRowHandle = row - 1;
            }
            else if (e.KeyCode == Keys.Space && view.FocusedColumn != null && view.FocusedColumn.OptionsColumn.AllowEdit
                && view.GetCellValue(row, view.FocusedColumn) is bool)
            {
                view.ToggleCell(row, view.FocusedColumn);
            }
            view.MakeRowVisible(view.FocusedRowHandle, false);
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            FocusedView?.RaiseGotFocus();
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            FocusedView?.RaiseLostFocus();
            Invalidate();
        }

        internal void ScrollRowIntoView(GridView view, int row)
        {
            foreach (object box in BuildLayout())
            {
                RowBox rowBox = box as RowBox;
                if (rowBox != null && rowBox.View == view && rowBox.Row == row)
                {
                    int top = -AutoScrollPosition.Y;
                    if (rowBox.Bounds.Top < top || rowBox.Bounds.Bottom > top + ClientSize.Height)
                    {
                        AutoScrollPosition = new Point(-AutoScrollPosition.X, Math.Max(0, rowBox.Bounds.Bottom - ClientSize.Height));
                    }
                    return;
                }
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    }

    public class GridColumn : Component
    {
        public AppearanceObject AppearanceCell { get; private set; } = new AppearanceObject();
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; private set; } = new OptionsColumn();
        public ColumnSortMode SortMode { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public ColumnView View { get; internal set; }

        public int VisibleWidth
        {
            get { return Visible ? Width : 0; }
        }

        public int AbsoluteIndex
        {
            get { return View == null ? -1 : ((GridView)View).Columns.IndexOf(this); }
        }

        internal GridColumn CopyFor(ColumnView view)
        {
            return new GridColumn
            {
                AppearanceCell = AppearanceCell, Caption = Caption, FieldName = FieldName, Name = Name, OptionsColumn = OptionsColumn,
                SortMode = SortMode, UnboundType = UnboundType, Visible = Visible, VisibleIndex = VisibleIndex, Width = Width, View = view
            };
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView _view;

        internal GridColumnCollection(ColumnView view)
        {
            _view = view;
        }

        /// <summary>The column whose FieldName is given, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn column in this)
                {
                    if (column.FieldName == fieldName)
                    {
                        return column;
                    }
                }
                return null;
            }
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = _view;
            base.InsertItem(index, item);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never, ActiveFilterString }

    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn column, int rowHandle, int listSourceRowIndex, bool isGetData)
        {
            Column = column;
            RowHandle = rowHandle;
            ListSourceRowIndex = listSourceRowIndex;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; private set; }
        public bool IsGetData { get; private set; }
        public int RowHandle { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Value { get; set; }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        internal CellValueChangedEventArgs(GridColumn column, int rowHandle, object value)
        {
            Column = column;
            RowHandle = rowHandle;
            Value = value;
        }

        public GridColumn Column { get; private set; }
        public int RowHandle { get; private set; }
        public object Value { get; private set; }
    }

    public class ColumnEventArgs : EventArgs
    {
        internal ColumnEventArgs(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; private set; }
    }

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        internal RowCellCustomDrawEventArgs(object cell, GridColumn column, int rowHandle)
        {
            Cell = cell;
            Column = column;
            RowHandle = rowHandle;
        }

        public object Cell { get; private set; }
        public GridColumn Column { get; private set; }
        public int RowHandle { get; private set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public BaseView ParentView { get; internal set; }

        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        public event EventHandler DoubleClick;

        public void BeginInit() { }

        public void EndInit() { }

        internal void RaiseGotFocus() { GotFocus?.Invoke(this, EventArgs.Empty); }

        internal void RaiseLostFocus() { LostFocus?.Invoke(this, EventArgs.Empty); }

        internal void RaiseDoubleClick() { DoubleClick?.Invoke(this, EventArgs.Empty); }

        /// <summary>Copies name, owner and event handlers to a detail view made from this template.</summary>
        internal virtual void CopyTo(BaseView copy)
        {
            copy.Name = Name;
            copy.GridControl = GridControl;
            copy.GotFocus = GotFocus;
            copy.LostFocus = LostFocus;
            copy.DoubleClick = DoubleClick;
        }
    }

    public abstract class ColumnView : BaseView
    {
        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; private set; }
        public bool FocusedRowModified { get; set; }

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CellValueChangedEventHandler CellValueChanged;
        public event ColumnEventHandler ColumnWidthChanged;
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        internal abstract IList List { get; }

        public object GetRow(int rowHandle)
        {
            IList list = List;
            return list != null && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
        }

        /// <summary>Cell edits are written to the row at once, so there is never an open editor to commit.</summary>
        public void CloseEditor()
        {
        }

        /// <summary>A bound column reads the row's property named FieldName; an unbound one asks CustomUnboundColumnData.</summary>
        internal object GetCellValue(int rowHandle, GridColumn column)
        {
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, rowHandle, rowHandle, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            object row = GetRow(rowHandle);
            PropertyDescriptor property = row == null || column.FieldName == null ? null : TypeDescriptor.GetProperties(row)[column.FieldName];
            return property == null ? null : property.GetValue(row);
        }

        internal void ToggleCell(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[column.FieldName];
            if (property == null || property.IsReadOnly)
            {
                return;
            }
            bool value = !(bool)property.GetValue(row);
            property.SetValue(row, value);
            FocusedRowModified = true;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(column, rowHandle, value));
            GridControl?.Invalidate();
        }

        internal void RaiseColumnWidthChanged(ColumnEventArgs e) { ColumnWidthChanged?.Invoke(this, e); }

        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { CustomDrawCell?.Invoke(this, e); }

        internal override void CopyTo(BaseView copy)
        {
            base.CopyTo(copy);
            ColumnView view = (ColumnView)copy;
            foreach (GridColumn column in Columns)
            {
                view.Columns.Add(column.CopyFor(view));
            }
            view.CustomUnboundColumnData = CustomUnboundColumnData;
            view.CellValueChanged = CellValueChanged;
            view.ColumnWidthChanged = ColumnWidthChanged;
            view.CustomDrawCell = CustomDrawCell;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }

    public class RowStyleEventArgs : EventArgs
    {
        internal RowStyleEventArgs(AppearanceObject appearance)
        {
            Appearance = appearance;
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class CustomMasterRowEventArgs : EventArgs
    {
        internal CustomMasterRowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);

    public class GridViewAppearances
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool UseTabKey { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    public class GridView : ColumnView
    {
        private int _focusedRow;
        private GridColumn _focusedColumn;
        private GridView _template;
        private object _sourceRow;
        private readonly Dictionary<object, GridView> _details = new Dictionary<object, GridView>();

        public bool ActiveFilterEnabled { get; set; } = true;
        public GridViewAppearances Appearance { get; private set; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; private set; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; private set; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; private set; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection { get; private set; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; private set; } = new GridOptionsView();
        /// <summary>The column last clicked; the first visible column until then.</summary>
        public GridColumn FocusedColumn
        {
            get
            {
                List<GridColumn> visible = VisibleColumns();
                return _focusedColumn ?? (visible.Count > 0 ? visible[0] : null);
            }
            set { _focusedColumn = value; }
        }
        public int LevelIndent { get; set; }

        public event RowStyleEventHandler RowStyle;
        public event CustomMasterRowEventHandler MasterRowExpanded;

        /// <summary>The main view lists the control's DataSource; a detail view the master row's relation list.</summary>
        internal override IList List
        {
            get
            {
                if (_template == null)
                {
                    return GridControl == null ? null : GridControl.List;
                }
                GridView parent = (GridView)ParentView;
                return parent.RelationList(parent.IndexOfRow(_sourceRow));
            }
        }

        public int RowCount
        {
            get { IList list = List; return list == null ? 0 : list.Count; }
        }

        /// <summary>Index of the master row in the parent view (detail views only).</summary>
        public int SourceRowHandle
        {
            get { return ParentView == null ? GridControl.InvalidRowHandle : ((GridView)ParentView).IndexOfRow(_sourceRow); }
        }

        public int FocusedRowHandle
        {
            get
            {
                int count = RowCount;
                return count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(_focusedRow, count - 1));
            }
            set
            {
                _focusedRow = value;
                GridControl?.Invalidate();
            }
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public int GetFocusedDataSourceRowIndex()
        {
            int row = FocusedRowHandle;
            return row == GridControl.InvalidRowHandle ? -1 : row;
        }

        public void RefreshData()
        {
            DropStaleDetails();
            GridControl?.Invalidate();
        }

        public bool UpdateCurrentRow()
        {
            FocusedRowModified = false;
            return true;
        }

        public void MakeRowVisible(int rowHandle, bool invisible)
        {
            GridControl?.ScrollRowIntoView(this, rowHandle);
        }

        internal bool HasDetailLevel
        {
            get { return _template == null && GridControl != null && GridControl.LevelTree.Nodes.Count > 0 && GridControl.MainView == this; }
        }

        public bool IsMasterRowEmpty(int rowHandle)
        {
            IList list = RelationList(rowHandle);
            return list == null || list.Count == 0;
        }

        /// <summary>The detail view of an expanded master row, else null.</summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex)
        {
            object row = GetRow(rowHandle);
            GridView detail;
            return relationIndex == 0 && row != null && _details.TryGetValue(row, out detail) ? detail : null;
        }

        public void ExpandMasterRow(int rowHandle)
        {
            SetMasterRowExpanded(rowHandle, true);
        }

        public void CollapseMasterRow(int rowHandle)
        {
            SetMasterRowExpanded(rowHandle, false);
        }

        /// <summary>
        /// Expanding makes a detail view from the level template (a row without detail rows stays collapsed),
        /// registers it and raises MasterRowExpanded; collapsing drops it.
        /// </summary>
        public void SetMasterRowExpanded(int rowHandle, bool expanded)
        {
            object row = GetRow(rowHandle);
            if (row == null || !HasDetailLevel || expanded == (GetDetailView(rowHandle, 0) != null))
            {
                return;
            }
            if (!expanded)
            {
                RemoveDetail(row);
                return;
            }
            if (IsMasterRowEmpty(rowHandle))
            {
                return;
            }
            GridView template = (GridView)GridControl.LevelTree.Nodes[0].LevelTemplate;
            GridView detail = new GridView();
            template.CopyTo(detail);
            detail._template = template;
            detail._sourceRow = row;
            detail.ParentView = this;
            detail.GridControl = GridControl;
            _details[row] = detail;
            GridControl.RaiseViewRegistered(detail);
            MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs(rowHandle));
            GridControl.Invalidate();
        }

        internal void DropStaleDetails()
        {
            List<object> stale = new List<object>();
            foreach (KeyValuePair<object, GridView> pair in _details)
            {
                if (IndexOfRow(pair.Key) < 0)
                {
                    stale.Add(pair.Key);
                }
            }
            foreach (object row in stale)
            {
                RemoveDetail(row);
            }
        }

        private void RemoveDetail(object row)
        {
            GridView detail = _details[row];
            _details.Remove(row);
            if (GridControl != null && GridControl.FocusedView == detail)
            {
                GridControl.FocusedView = this;
            }
            GridControl?.Invalidate();
        }

        internal int IndexOfRow(object row)
        {
            IList list = List;
            for (int i = 0; list != null && i < list.Count; i++)
            {
                if (ReferenceEquals(list[i], row))
                {
                    return i;
                }
            }
            return GridControl.InvalidRowHandle;
        }

        internal IList RelationList(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null || GridControl == null || GridControl.LevelTree.Nodes.Count == 0)
            {
                return null;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[GridControl.LevelTree.Nodes[0].RelationName];
            return property == null ? null : property.GetValue(row) as IList;
        }

        internal List<GridColumn> VisibleColumns()
        {
            List<GridColumn> columns = new List<GridColumn>();
            foreach (GridColumn column in Columns)
            {
                if (column.Visible)
                {
                    columns.Add(column);
                }
            }
            columns.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            return columns;
        }

        internal void RaiseRowStyle(RowStyleEventArgs e) { RowStyle?.Invoke(this, e); }

        internal override void CopyTo(BaseView copy)
        {
            base.CopyTo(copy);
            GridView view = (GridView)copy;
            view.ActiveFilterEnabled = ActiveFilterEnabled;
            view.Appearance = Appearance;
            view.FocusRectStyle = FocusRectStyle;
            view.OptionsCustomization = OptionsCustomization;
            view.OptionsDetail = OptionsDetail;
            view.OptionsMenu = OptionsMenu;
            view.OptionsNavigation = OptionsNavigation;
            view.OptionsSelection = OptionsSelection;
            view.OptionsView = OptionsView;
            view.LevelIndent = LevelIndent;
            view.RowStyle = RowStyle;
            view.MasterRowExpanded = MasterRowExpanded;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridCellInfo
    {
        public Rectangle CellButtonRect { get; set; }
    }
}

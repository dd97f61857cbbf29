// Stand-in for the DevExpress WinForms helper namespaces the configuration GUI uses (DevExpress.Utils,
// .Utils.Drawing, .LookAndFeel, .Data, .XtraEditors.Controls, .XtraEditors.Repository): appearances,
// the tool-tip controller, enums and the repository items (spin edit, image combo) of the property grid.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HKeyPrefix { None, Show, Hide }

    public enum ToolTipIconType { None, Information, Warning, Error }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HKeyPrefix HotkeyPrefix { get; set; }
    }

    public class AppearanceObject
    {
        private Font _font = Control.DefaultFont;

        /// <summary>Never null: assigning null falls back to the default font.</summary>
        public Font Font
        {
            get { return _font; }
            set { _font = value ?? Control.DefaultFont; }
        }

        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        internal ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
        {
            SelectedControl = control;
            ControlMousePosition = position;
        }

        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text, ToolTipIconType iconType)
        {
            Object = obj;
            Text = text;
            IconType = iconType;
        }

        internal object Object { get; private set; }
        internal string Text { get; private set; }
        internal ToolTipIconType IconType { get; private set; }
        public Point ToolTipPosition { get; set; }
    }

    /// <summary>
    /// Controls that name this controller call <see cref="ProcessMouse"/> while the mouse moves over them;
    /// the handler of GetActiveObjectInfo decides the text, which a plain WinForms tool tip shows.
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private object _shownObject;
        private string _shownText;

        public ToolTipController(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        internal void ProcessMouse(Control control, Point position, object hoveredObject)
        {
            ToolTipControllerGetActiveObjectInfoEventArgs e = new ToolTipControllerGetActiveObjectInfoEventArgs(control, position);
            GetActiveObjectInfo?.Invoke(this, e);
            if (e.Info == null || string.IsNullOrEmpty(e.Info.Text))
            {
                Hide(control);
                return;
            }
            if (_shownObject == hoveredObject && _shownText == e.Info.Text)
            {
                return;
            }
            _shownObject = hoveredObject;
            _shownText = e.Info.Text;
            Point at = e.Info.ToolTipPosition.IsEmpty ? position : control.PointToClient(e.Info.ToolTipPosition);
            _toolTip.Show(e.Info.Text, control, at.X + 12, at.Y + 18, 5000);
        }

        internal void Hide(Control control)
        {
            if (_shownText != null)
            {
                _toolTip.Hide(control);
                _shownObject = null;
                _shownText = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal, Hot, Pressed, Disabled, Selected }

    public class ObjectInfoArgs
    {
        public ObjectState State { get; set; }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Flat;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; set; }
        public object Value { get; private set; }
    }

    public class ImageComboBoxItemCollection : List<ImageComboBoxItem>
    {
        /// <summary>One item per value of the enum: Value is the value, Description its name.</summary>
        public void AddEnum(Type enumType)
        {
            foreach (object value in Enum.GetValues(enumType))
            {
                Add(new ImageComboBoxItem(value.ToString(), value));
            }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;

    /// <summary>Editor settings for a cell; the property grid asks it for an editor control and its value.</summary>
    public abstract class RepositoryItem
    {
        internal abstract Control CreateEditor(object value, Type valueType);

        internal abstract object GetEditorValue(Control editor);

        internal virtual string GetDisplayText(object value)
        {
            return value == null ? string.Empty : value.ToString();
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public bool IsFloatValue { get; set; } = true;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public string EditMask { get; set; }

        internal override Control CreateEditor(object value, Type valueType)
        {
            NumericUpDown spin = new NumericUpDown();
            spin.DecimalPlaces = IsFloatValue ? 2 : 0;
            // Min = Max = 0 means no range was set.
            spin.Minimum = MinValue < MaxValue ? MinValue : decimal.MinValue;
            spin.Maximum = MinValue < MaxValue ? MaxValue : decimal.MaxValue;
            decimal current = value == null ? spin.Minimum : Convert.ToDecimal(value);
            spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, current));
            spin.Tag = valueType;
            return spin;
        }

        internal override object GetEditorValue(Control editor)
        {
            NumericUpDown spin = (NumericUpDown)editor;
            Type valueType = spin.Tag as Type ?? typeof(decimal);
            return Convert.ChangeType(spin.Value, valueType);
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItem
    {
        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();

        /// <summary>Raised when the user picks another item, before the value is posted.</summary>
        public event EventHandler EditValueChanged;

        internal override Control CreateEditor(object value, Type valueType)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (ImageComboBoxItem item in Items)
            {
                combo.Items.Add(item.Description);
            }
            combo.SelectedIndex = IndexOf(value);
            combo.SelectionChangeCommitted += delegate { EditValueChanged?.Invoke(combo, EventArgs.Empty); };
            return combo;
        }

        internal override object GetEditorValue(Control editor)
        {
            int index = ((ComboBox)editor).SelectedIndex;
            return index < 0 ? null : Items[index].Value;
        }

        internal override string GetDisplayText(object value)
        {
            int index = IndexOf(value);
            return index < 0 ? base.GetDisplayText(value) : Items[index].Description;
        }

        private int IndexOf(object value)
        {
            return Items.FindIndex(item => Equals(item.Value, value));
        }
    }
}

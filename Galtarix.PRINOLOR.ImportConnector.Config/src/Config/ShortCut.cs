using System;
using System.Windows.Forms;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public delegate void ShorcutDelegate();

    /// <summary>
    /// Alt key shortcut of a navigation item, taken from the '&amp;' mark of its caption
    /// ("&amp;Add" gives Alt+A).
    /// </summary>
    public class ShortCut
    {
        public object Item;
        public Keys KeyCode;
        public bool Alt;
        public bool Control;
        public bool Shift;
        public ShorcutDelegate Function;

        /// <summary>
        /// Null when the caption marks no letter or digit.
        /// </summary>
        public static ShortCut CreateShortCut(string caption, ShorcutDelegate function, object item)
        {
            if (string.IsNullOrEmpty(caption))
                return null;
            int index = caption.IndexOf('&');
            while (index >= 0 && index + 1 < caption.Length && caption[index + 1] == '&')
                index = caption.IndexOf('&', index + 2);
            if (index < 0 || index + 1 >= caption.Length || !char.IsLetterOrDigit(caption[index + 1]))
                return null;

            ShortCut shortCut = new ShortCut();
            shortCut.KeyCode = (Keys)Enum.Parse(typeof(Keys), char.IsDigit(caption[index + 1])
                ? "D" + caption[index + 1] : char.ToUpperInvariant(caption[index + 1]).ToString());
            shortCut.Alt = true;
            shortCut.Function = function;
            shortCut.Item = item;
            return shortCut;
        }
    }

    /// <summary>
    /// Columns of a FieldMappingListView.
    /// </summary>
    public enum MappingComlumnEnum
    {
        Field = 0,
        Value = 1
    }

    /// <summary>
    /// A form that takes over a changed configuration.
    /// </summary>
    public interface IUpdateConnection
    {
        void Update(ConfigInfo configuration);
    }
}

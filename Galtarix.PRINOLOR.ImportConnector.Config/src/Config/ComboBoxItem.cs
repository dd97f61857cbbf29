/*
 * Pairs a display label with a typed value for a list control; ToString shows the label, or an
 * empty string when it is null.
 */
namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class ComboBoxItem<T>
    {
        public string Label { get; set; }
        public T Value { get; set; }

        public ComboBoxItem(string label, T value)
        {
            Value = value;
            Label = label;
        }

        public override string ToString()
        {
            return Label == null ? string.Empty : Label;
        }
    }
}

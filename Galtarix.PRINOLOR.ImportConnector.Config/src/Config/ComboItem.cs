/*
 * Pairs a key with a display value; only the value drives the text shown and equality.
 */
namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    class ComboItem
    {
        public string Key;
        public string Value;

        public ComboItem(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public override string ToString()
        {
            if (Value == null)
                return string.Empty;
            else
                return Value.ToString();
        }

        /// <summary>
        /// Equal to a string or a ComboItem whose Value matches by ordinal, case-sensitive string
        /// ==; Key plays no part, and null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is string)
            {
                return ((string)obj) == Value;
            }
            else if (obj is ComboItem)
            {
                return ((ComboItem)obj).Value == Value;
            }
            return false;
        }
    }
}

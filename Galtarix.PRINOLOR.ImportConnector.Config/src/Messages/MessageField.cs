namespace Galtarix.PRINOLOR.ImportConnector.Messages
{
    /// <summary>
    /// Name/value pair; the parameterless constructor leaves both fields null.
    /// </summary>
    public class MessageField
    {
        public string Name;
        public string Value;

        public MessageField() { }

        public MessageField(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }
}

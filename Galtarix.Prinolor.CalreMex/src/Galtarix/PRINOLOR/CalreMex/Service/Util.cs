using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Galtarix.Prinolor.CalreMex.Service
{
    /// <summary>
    /// Pipe messages as XML on one line: the pipe protocol reads one line per message.
    /// </summary>
    public static class Util
    {
        public static string Serialize(object o)
        {
            StringWriter text = new StringWriter();
            XmlWriterSettings settings = new XmlWriterSettings { OmitXmlDeclaration = true, Indent = false, NewLineHandling = NewLineHandling.Entitize };
            using (XmlWriter writer = XmlWriter.Create(text, settings))
            {
                new XmlSerializer(o.GetType()).Serialize(writer, o);
            }
            return text.ToString();
        }

        public static T Deserialize<T>(string s)
        {
            using (StringReader reader = new StringReader(s))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}

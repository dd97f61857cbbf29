/*
 * Converts objects to and from XML text with XmlSerializer. Deserializing turns the string into
 * UTF-8 bytes and reads them back through a StreamReader and an XmlTextReader whose XmlResolver is
 * null, so external DTDs and entities are not fetched. Serializing writes UTF-8 XML indented by
 * two spaces, either into a caller's stream or into memory that is then read back as a string.
 */
using System;
using System.Text;
using System.Xml;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class Serializer
    {
        /// <summary>
        /// nameSpace is the default XML namespace the root and its members are expected in. The
        /// other overload uses the type's own mapping.
        /// </summary>
        public object Deserialize(string xmlData, Type type, string nameSpace)
        {
            object obj;
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(type, nameSpace);
            // Malformed XML surfaces as an InvalidOperationException from Deserialize.
            byte[] data = System.Text.Encoding.UTF8.GetBytes(xmlData);
            System.IO.MemoryStream msDescFile = new System.IO.MemoryStream(data);
            System.IO.StreamReader strReader = new System.IO.StreamReader(msDescFile);
            System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(strReader);
            xmlReader.XmlResolver = null;
            obj = serializer.Deserialize(xmlReader);
            msDescFile.Close();
            return obj;
        }

        public object Deserialize(string xmlData, Type type)
        {
            object obj;
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(type);
            byte[] data = System.Text.Encoding.UTF8.GetBytes(xmlData);
            System.IO.MemoryStream msDescFile = new System.IO.MemoryStream(data);
            System.IO.StreamReader strReader = new System.IO.StreamReader(msDescFile);
            System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(strReader);
            xmlReader.XmlResolver = null;
            obj = serializer.Deserialize(xmlReader);
            msDescFile.Close();
            return obj;
        }

        /// <summary>
        /// Closing the XmlTextWriter also closes the stream passed in, so the caller cannot keep
        /// writing to it afterwards.
        /// </summary>
        public void Serialize(System.IO.Stream stream, object instance, Type type)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(type);
            using (System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(stream, System.Text.Encoding.UTF8))
            {
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;
                serializer.Serialize(writer, instance);
                writer.Flush();
                writer.Close();
            }
        }

        public string Serialize(object instance, Type type)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(type);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(stream, System.Text.Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.Indentation = 2;

            // An XmlSchema is written with its own Namespaces, so its declared prefixes appear in
            // the output rather than generated ones.
            if (type == typeof(System.Xml.Schema.XmlSchema))
            {
                System.Xml.Schema.XmlSchema schema = (System.Xml.Schema.XmlSchema)instance;
                serializer.Serialize(writer, instance, schema.Namespaces);
            }
            else
            {
                serializer.Serialize(writer, instance);
            }

            // Rewinds the memory stream so the reader starts at the first written byte.
            stream.Position = 0;
            System.IO.StreamReader reader = new System.IO.StreamReader(stream);
            string strXML = reader.ReadToEnd();
            writer.Close();
            reader.Close();
            stream.Close();

            return strXML;
        }
    }
}

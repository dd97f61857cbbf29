using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Xml;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// Small helpers of the configuration tool.
    /// </summary>
    internal static class Util
    {
        /// <summary>
        /// Text of the value's [Description], else its name.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            if (field != null)
            {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes.Length > 0)
                    return attributes[0].Description;
            }
            return value.ToString();
        }

        /// <summary>
        /// Deletes the folder with its content. Returns null when done (or nothing to delete), else the error text.
        /// </summary>
        public static string DeleteDirectory(string path)
        {
            try
            {
                if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
                    Directory.Delete(path, true);
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Copies every public read/write property of source to target (same type).
        /// </summary>
        public static void CopyTo(object source, object target)
        {
            foreach (PropertyInfo property in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    property.SetValue(target, property.GetValue(source, null), null);
            }
        }

        /// <summary>
        /// True when a public read/write property differs between the two objects.
        /// </summary>
        public static bool HasChanged(object original, object current)
        {
            foreach (PropertyInfo property in original.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0
                    && !Equals(property.GetValue(original, null), property.GetValue(current, null)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Indented XML; text that is no XML comes back as it is.
        /// </summary>
        public static string FormatXml(string xml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                StringWriter writer = new StringWriter();
                XmlTextWriter xmlWriter = new XmlTextWriter(writer);
                xmlWriter.Formatting = Formatting.Indented;
                doc.WriteTo(xmlWriter);
                xmlWriter.Flush();
                return writer.ToString();
            }
            catch (XmlException)
            {
                return xml;
            }
        }

        public static bool IsAdminUser(WindowsIdentity identity)
        {
            return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}

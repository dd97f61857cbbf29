using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Reflection;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public static class VRSSettingsProcessor
    {
        public static string BuildLegacySettingsString(VRSParameters param, bool XmlFormat)
        {
            /*
             
<propertySet>
  <propertySetValues>
    <shortProperty name="angle">
      <value>999</value>
    </shortProperty>
  </propertySetValues>
</propertySet>

             */

            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.AppendChild(doc.CreateElement("propertySet"));
            XmlNode propertySetNode = root.AppendChild(doc.CreateElement("propertySetValues"));


            var legacySettingBuilder = new StringBuilder();
            legacySettingBuilder.Append("@");
            System.Reflection.PropertyInfo[] properties = param.GetType().GetProperties();
            foreach (PropertyInfo propInfo in properties)
            {
                object value = null;
                object[] attributes = propInfo.GetCustomAttributes(typeof(VRSParameterAttribute), false);
                VRSParameterAttribute vrsAttr = (VRSParameterAttribute)attributes[0];

                if (AppendProperty(propInfo, vrsAttr, param, out value))
                {
                    if (value != null)
                    {
                        if (XmlFormat)
                        {
                            // Convert.ToInt32 turns bools into 1 or 0 and enums into their number.
                            // Values outside the Int32 range throw OverflowException.
                            AppendXmlNodeProperty(propertySetNode, vrsAttr.Name, System.Convert.ToInt32(value).ToString());
                        }
                        else
                        {
                            AppendLegacyProperty(legacySettingBuilder, vrsAttr.Name, System.Convert.ToInt32(value).ToString());
                        }
                    }
                }
            }
            if (XmlFormat)
            {
                return (doc.InnerXml);
            }
            else
            {
                return (legacySettingBuilder.ToString());
            }
        }

        private static void AppendXmlNodeProperty(XmlNode node, string propName, string propValue)
        {
            XmlDocument doc = node.OwnerDocument;
            XmlNode propNode = doc.CreateElement("shortProperty");
            XmlAttribute attr = propNode.Attributes.Append(doc.CreateAttribute("name"));
            attr.Value = propName;
            XmlNode valueNode = doc.CreateElement("value");
            valueNode.InnerText = System.Convert.ToInt32(propValue).ToString();

            propNode.AppendChild(valueNode);
            node.AppendChild(propNode);
        }

        private static void AppendLegacyProperty(StringBuilder builder, string name, string value)
        {
            // Only the first pair follows "@" directly; later pairs are preceded by a comma.
            if (!builder.ToString().Equals("@")) builder.Append(",");
            builder.Append(name);
            builder.Append("=");
            builder.Append(value);
        }

        /// <summary>
        /// Always returns true, so every non-null property value is written.
        /// </summary>
        private static bool AppendProperty(PropertyInfo propInfo, VRSParameterAttribute vrsParamAttribute, VRSParameters param, out object value)
        {
            value = null;
            value = propInfo.GetGetMethod().Invoke(param, null);
            return (true);
        }
    }
}

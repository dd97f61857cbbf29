using StyleVision2011Design;
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// Writes a StyleVision 2011 design file that opens the source schema with its sample XML,
    /// as Mapforce2011Creator does for the mapping project.
    /// </summary>
    public class StyleVision2011Creator
    {
        public string SourceSchema { get; set; }
        public string SourceXml { get; set; }

        public bool Save(string filePath)
        {
            if (string.IsNullOrEmpty(SourceSchema))
            {
                throw new Exception("Source schema file not defined");
            }
            if (string.IsNullOrEmpty(SourceXml))
            {
                throw new Exception("Source xml file not specified");
            }

            structure design = new structure();
            design.version = "11";
            design.xsltversion = "1";
            xsdschemasource source = design.schemasources.xsdschemasource;
            source.name = "XML";
            source.main = "1";
            source.schemafile = SourceSchema;
            source.workingxmlfile = SourceXml;
            // The getters create the empty sections a design file holds.
            object[] sections = { design.parameters, design.modules, design.flags, design.scripts,
                                  design.globalstyles, design.mainparts };

            XmlSerializer serializer = new XmlSerializer(design.GetType());
            using (XmlTextWriter tw = new XmlTextWriter(filePath, Encoding.UTF8))
            {
                serializer.Serialize(tw, design);
                tw.Close();
            }
            return true;
        }
    }
}

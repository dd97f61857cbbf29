/*
 * Builds a MapForce 2011 mapping design with one source and one target XML component and
 * serializes it to a file. The constructor creates the root mapping component through Initialize
 * and adds two empty child components. Callers then set the four path properties before calling
 * Save. Save checks the paths, fills child 0 from the source files and child 1 from the target
 * files, and reads each sample file's root element name. It then writes the whole object tree with
 * XmlSerializer as UTF-8.
 */
using Mapforce2011Design;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class Mapforce2011Creator
    {
        /// <summary>
        /// Root of the serialized design; created once by Initialize and reused by every Save,
        /// which overwrites the fields of the same two child components rather than adding new
        /// ones.
        /// </summary>
        mapping _mapping;

        public string SourceSchema { get; set; }
        public string SourceXml { get; set; }
        public string TargetSchema { get; set; }
        public string TargetXml { get; set; }

        public Mapforce2011Creator(string name)
        {
            // Must run first: it creates the structure and children objects that the loop below
            // adds into.
            Initialize(name);

            component[] components = new component[] { new component(), new component() };

            for (int i = 0; i < components.Length; i++)
            {
                // Order matters: Save treats index 0 as the source component and index 1 as the
                // target.
                _mapping.component.structure.children.componentCollection.Add(components[i]);
            }
        }

        public bool Save(string filePath)
        {
            // Checked in this order, so the first empty path is the one reported; all four must be
            // set, and both XML paths are later loaded from disk.
            if (string.IsNullOrEmpty(SourceSchema))
            {
                throw new Exception("Source schema file not defined");
            }
            if (string.IsNullOrEmpty(SourceXml))
            {
                throw new Exception("Source xml file not specified");
            }
            if (string.IsNullOrEmpty(TargetSchema))
            {
                throw new Exception("Target schema file not defined");
            }
            if (string.IsNullOrEmpty(TargetXml))
            {
                throw new Exception("Target xml file not specified");
            }

            // Source component: uid 3, kind 14 from the xml library, placed at fixed view
            // coordinates.
            _mapping.component.structure.children.componentCollection[0].uid = 3;
            _mapping.component.structure.children.componentCollection[0].view = new view();
            _mapping.component.structure.children.componentCollection[0].view.ltx = -17;
            _mapping.component.structure.children.componentCollection[0].view.lty = 101;
            _mapping.component.structure.children.componentCollection[0].view.rbx = 83;
            _mapping.component.structure.children.componentCollection[0].view.rby = 200;
            _mapping.component.structure.children.componentCollection[0].kind = "14";
            _mapping.component.structure.children.componentCollection[0].library = "xml";
            _mapping.component.structure.children.componentCollection[0].data.document = new document();
            // Only file names are stored, so a schema path such as C:\in\orders.xsd is written as
            // orders.xsd.
            _mapping.component.structure.children.componentCollection[0].data.document.schema = Path.GetFileName(SourceSchema);
            _mapping.component.structure.children.componentCollection[0].data.document.inputinstance = Path.GetFileName(SourceXml);
            _mapping.component.structure.children.componentCollection[0].data.document.outputinstance = Path.GetFileName(SourceXml);
            // Doubled braces in the format emit literal braces, giving a namespace-qualified root:
            // namespace urn:a with root Orders yields {urn:a}Orders.
            _mapping.component.structure.children.componentCollection[0].data.document.instanceroot = string.Format("{{{0}}}{1}", InputSchema.XmlMappingNameSpace, GetRootElement(SourceXml));

            // Target component mirrors the source one with uid 4 and a view placed further to the
            // right.
            _mapping.component.structure.children.componentCollection[1].uid = 4;
            _mapping.component.structure.children.componentCollection[1].view = new view();
            _mapping.component.structure.children.componentCollection[1].view.ltx = 271;
            _mapping.component.structure.children.componentCollection[1].view.lty = 101;
            _mapping.component.structure.children.componentCollection[1].view.rbx = 374;
            _mapping.component.structure.children.componentCollection[1].view.rby = 200;
            _mapping.component.structure.children.componentCollection[1].kind = "14";
            _mapping.component.structure.children.componentCollection[1].library = "xml";
            _mapping.component.structure.children.componentCollection[1].data.document = new document();
            _mapping.component.structure.children.componentCollection[1].data.document.schema = Path.GetFileName(TargetSchema);
            _mapping.component.structure.children.componentCollection[1].data.document.inputinstance = Path.GetFileName(TargetXml);
            _mapping.component.structure.children.componentCollection[1].data.document.outputinstance = Path.GetFileName(TargetXml);
            // Unlike the source, the target root name is stored without a namespace.
            _mapping.component.structure.children.componentCollection[1].data.document.instanceroot = GetRootElement(TargetXml);

            XmlSerializer serializer = new XmlSerializer(_mapping.GetType());

            // XmlTextWriter creates the file at filePath or overwrites an existing one; the method
            // returns true on success, and every failure surfaces as an exception.
            using (XmlTextWriter tw = new XmlTextWriter(filePath, Encoding.UTF8))
            {
                serializer.Serialize(tw, _mapping);
                tw.Close();
            }

            return true;
        }

        /// <summary>
        /// Loads the whole file and returns the root element's local name without any prefix; a
        /// missing or malformed file makes XmlDocument.Load throw, and that exception propagates
        /// out of Save.
        /// </summary>
        private string GetRootElement(string filename)
        {
            XmlDocument document = new XmlDocument();
            document.Load(filename);

            return document.DocumentElement.LocalName;
        }

        /// <summary>
        /// Builds the top-level component with uid 1, the given name and xslt as the selected
        /// language, plus the empty children container the constructor fills.
        /// </summary>
        private void Initialize(string name)
        {
            _mapping = new mapping();
            _mapping.component = new component();
            _mapping.component.blackbox = 0;
            _mapping.component.editable = 1;
            _mapping.component.name = name;
            _mapping.component.uid = 1;

            _mapping.component.properties = new properties();
            _mapping.component.properties.SelectedLanguage = "xslt";

            _mapping.component.structure = new structure();
            _mapping.component.structure.children = new children();
        }
    }
}

/*
 * Holds an address and a list of message parts that are written to XML, plus metadata that XML
 * serialization skips.
 */
using System.Collections.Generic;
using Galtarix.PRINOLOR.ImportConnector.Config;
using System.Xml.Serialization;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
  /// <summary>
  /// These attributes make the two part subtypes known to the XML serializer.
  /// </summary>
  [XmlInclude(typeof(BinaryPart))]
  [XmlInclude(typeof(XmlPart))]
  public class MsgSubdivision
  {
    [XmlIgnore]
    public Dictionary<string, string> MetaInfo;

    [XmlArray("BinaryParts")]
    public List<MessagePart> BinaryParts;

    public string Address { get; set; }
  }
}

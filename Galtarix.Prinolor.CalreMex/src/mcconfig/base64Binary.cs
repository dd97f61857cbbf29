namespace Galtarix.PRINOLOR.ImportConnector.mcconfig {
    /// <summary>
    /// The licence header of the mcconfig service, the same shape as the other services' credentials header.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2001/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute("credentials", Namespace="http://www.obdera.com/XMLSchema/2004/tn", IsNullable=false)]
    public partial class base64Binary : System.Web.Services.Protocols.SoapHeader {
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text { get; set; }
    }
}

namespace Mapforce2011Design {

    /// <summary>
    /// Value of the uid attribute of a MapForce namespace entry.
    /// </summary>
    public enum uid {
        [System.Xml.Serialization.XmlEnumAttribute("http://www.altova.com/mapforce")]
        httpwwwaltovacommapforce,
    }
}

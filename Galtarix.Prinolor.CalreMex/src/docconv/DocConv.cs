#pragma warning disable 1591

namespace Galtarix.PRINOLOR.ImportConnector.docconv {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void CombineCompletedEventHandler(object sender, CombineCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void ConvertCompletedEventHandler(object sender, ConvertCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void unzipCompletedEventHandler(object sender, unzipCompletedEventArgs e);
    

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    public enum CombineOptionsTypeCombineTo {
        
        /// <remarks/>
        PDF,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    public enum ConversionDetailsTypeImageCoding {
        
        /// <remarks/>
        ANY,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T.6")]
        T6,
        
        /// <remarks/>
        JPEG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("JPEG-GRAYSCALE")]
        JPEGGRAYSCALE,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    public enum ConversionDetailsTypeScaleTo {
        
        /// <remarks/>
        DISABLED,
        
        /// <remarks/>
        LETTER,
        
        /// <remarks/>
        LEGAL,
        
        /// <remarks/>
        A3,
        
        /// <remarks/>
        A4,
        
        /// <remarks/>
        A5,
    }
}

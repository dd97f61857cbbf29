#pragma warning disable 1591

// Client of the docconv SOAP service of the message server (document conversion of rendered
// XML), with its request and answer types.
namespace Galtarix.PRINOLOR.ImportConnector.Config.docconv {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="docconvBinding", Namespace="http://www.obdera.com/2005/solution.wsdl")]
    public class docconvService : SoapHttpClientProtocol {

        public docconvService() {
            this.Url = global::Galtarix.PRINOLOR.ImportConnector.Config.Properties.Settings.Default.Galtarix_Prinolor_CalreMexConfig_docconv_docconvService;
        }

        public base64Binary credentials { get; set; }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("ConvertToBinary", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ConvertToBinaryResponse")]
        public ConvertToBinaryResponse Convert([XmlElementAttribute("ConvertToBinary")] ConvertToBinary ConvertToBinary1) {
            return (ConvertToBinaryResponse)this.Invoke("Convert", new object[] { ConvertToBinary1 })[0];
        }
    }

    [XmlTypeAttribute(Namespace="http://www.w3.org/2001/XMLSchema")]
    [XmlRootAttribute("credentials", Namespace="http://www.obdera.com/XMLSchema/2004/tn", IsNullable=false)]
    public partial class base64Binary : SoapHeader {
        [XmlTextAttribute()]
        public string[] Text { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class ConvertToBinary {
        public OptionsType Options { get; set; }
        public ConvertToBinaryContent Content { get; set; }
    }

    public partial class OptionsType {
        public ConversionDetailsType ConversionDetails { get; set; }
        public int Pdf { get; set; }
        public int Tif { get; set; }
        public int WaitTimeSec { get; set; }
        [XmlIgnoreAttribute()]
        public bool WaitTimeSecSpecified { get; set; }
    }

    public partial class ConversionDetailsType {
        public ConversionDetailsTypeImageCoding ImageCoding { get; set; }
        public int ImageResolution { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class ConvertToBinaryContent {
        [XmlElementAttribute(DataType="base64Binary")]
        public byte[] FileContent { get; set; }
        public string FileName { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class ConvertToBinaryResponse {
        public ConvertToBinaryResponseAlternatives Alternatives { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true)]
    public partial class ConvertToBinaryResponseAlternatives {
        public BinaryFileType PDF { get; set; }
        public BinaryFileType TIF { get; set; }
    }

    public partial class BinaryFileType {
        public string FileName { get; set; }
        [XmlElementAttribute(DataType="base64Binary")]
        public byte[] Content { get; set; }
    }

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

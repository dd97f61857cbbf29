#pragma warning disable 1591

// Client of the fax SOAP service of the message server: the list of users (queues).
namespace Galtarix.PRINOLOR.ImportConnector.Config.tws_fax {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="faxBinding", Namespace="http://www.obdera.com/2005/solution.wsdl")]
    public class faxService : SoapHttpClientProtocol {

        private const string NS = "http://www.obdera.com/2005/fax";

        public faxService() {
            this.Url = global::Galtarix.PRINOLOR.ImportConnector.Config.Properties.Settings.Default.PRINOLORImportConnectorConfig_tws_fax_faxService;
        }

        public base64Binary credentials { get; set; }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("GetUserList", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlArrayAttribute("UserList", Namespace=NS)]
        [return: XmlArrayItemAttribute("User", IsNullable=false)]
        public UserListUser[] GetUserList([XmlElementAttribute("GetUserList", Namespace=NS)] GetUserList GetUserList1) {
            return (UserListUser[])this.Invoke("GetUserList", new object[] { GetUserList1 })[0];
        }
    }

    [XmlTypeAttribute(Namespace="http://www.w3.org/2001/XMLSchema")]
    [XmlRootAttribute("credentials", Namespace="http://www.obdera.com/XMLSchema/2004/tn", IsNullable=false)]
    public partial class base64Binary : SoapHeader {
        [XmlTextAttribute()]
        public string[] Text { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/fax")]
    public partial class GetUserList { }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/fax")]
    public partial class UserListUser {
        [XmlElementAttribute(DataType="normalizedString")]
        public string UserId { get; set; }
    }
}

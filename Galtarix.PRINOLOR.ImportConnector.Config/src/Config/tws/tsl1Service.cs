#pragma warning disable 1591

// Client of the tsl (TWS) SOAP service of the message server: the operations the connector and
// its configuration call, with their request and answer types.
namespace Galtarix.PRINOLOR.ImportConnector.Config.tws {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="tsl1Binding", Namespace="http://www.obdera.com/2005/solution.wsdl")]
    public class tsl1Service : SoapHttpClientProtocol {

        private const string NS = "http://www.obdera.com/2005/MicroWorkflows";

        public tsl1Service() {
            this.Url = global::Galtarix.PRINOLOR.ImportConnector.Config.Properties.Settings.Default.Galtarix_Prinolor_CalreMexConfig_tws_tsl1Service;
        }

        public base64Binary credentials { get; set; }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("GetInterfaceProperties", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("InterfaceProperties", Namespace=NS)]
        public InterfaceProperties GetInterfaceProperties([XmlElementAttribute("GetInterfaceProperties", Namespace=NS)] GetInterfaceProperties GetInterfaceProperties1) {
            return (InterfaceProperties)this.Invoke("GetInterfaceProperties", new object[] { GetInterfaceProperties1 })[0];
        }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("TestFolderExport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok TestFolderExport([XmlElementAttribute("TestFolderExport", Namespace=NS)] TestFolderExport TestFolderExport1) {
            return (ok)this.Invoke("TestFolderExport", new object[] { TestFolderExport1 })[0];
        }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("ReceiveMessage", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ReceiveMessageResponse", Namespace=NS)]
        public ReceiveMessageResponse ReceiveMessage([XmlElementAttribute("ReceiveMessage", Namespace=NS)] ReceiveMessage ReceiveMessage1) {
            return (ReceiveMessageResponse)this.Invoke("ReceiveMessage", new object[] { ReceiveMessage1 })[0];
        }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("ViewMessage", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ViewMessageResponse", Namespace=NS)]
        public ViewMessageResponse ViewMessage([XmlElementAttribute("ViewMessage", Namespace=NS)] ViewMessage ViewMessage1) {
            return (ViewMessageResponse)this.Invoke("ViewMessage", new object[] { ViewMessage1 })[0];
        }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("ReadBinaryContent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ReadBinaryContentResponse", Namespace=NS)]
        public ReadBinaryContentResponse ReadBinaryContent([XmlElementAttribute("ReadBinaryContent", Namespace=NS)] ReadBinaryContent ReadBinaryContent1) {
            return (ReadBinaryContentResponse)this.Invoke("ReadBinaryContent", new object[] { ReadBinaryContent1 })[0];
        }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("CloseBinaryReference", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok CloseBinaryReference([XmlElementAttribute("CloseBinaryReference", Namespace=NS)] CloseBinaryReference CloseBinaryReference1) {
            return (ok)this.Invoke("CloseBinaryReference", new object[] { CloseBinaryReference1 })[0];
        }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("ConfirmMessage", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ok", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public ok ConfirmMessage([XmlElementAttribute("ConfirmMessage", Namespace=NS)] ConfirmMessage ConfirmMessage1) {
            return (ok)this.Invoke("ConfirmMessage", new object[] { ConfirmMessage1 })[0];
        }

        [SoapHeaderAttribute("credentials")]
        [SoapDocumentMethodAttribute("ConfirmMessageEx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("ConfirmMessageExResponse", Namespace=NS)]
        public ConfirmMessageExResponse ConfirmMessageEx([XmlElementAttribute("ConfirmMessageEx", Namespace=NS)] ConfirmMessageEx ConfirmMessageEx1) {
            return (ConfirmMessageExResponse)this.Invoke("ConfirmMessageEx", new object[] { ConfirmMessageEx1 })[0];
        }
    }

    [XmlTypeAttribute(Namespace="http://www.w3.org/2001/XMLSchema")]
    [XmlRootAttribute("credentials", Namespace="http://www.obdera.com/XMLSchema/2004/tn", IsNullable=false)]
    public partial class base64Binary : SoapHeader {
        [XmlTextAttribute()]
        public string[] Text { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
    [XmlRootAttribute(Namespace="http://www.obdera.com/XMLSchema/2004/tn", IsNullable=false)]
    public partial class ok {
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class GetInterfaceProperties {
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class InterfaceProperties {
        [XmlElementAttribute(DataType="normalizedString")]
        public string Version { get; set; }
        [XmlElementAttribute("ExtInterfaceProperty")]
        public ExtensionFieldType[] ExtInterfaceProperty { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class ExtensionFieldType {
        [XmlElementAttribute(DataType="normalizedString")]
        public string Name { get; set; }
        public string Value { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class ExtensionType {
        [XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class TestFolderExport {
        public FolderExportType FolderExport { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class FolderExportType {
        [XmlElementAttribute(DataType="normalizedString")]
        public string PathPrefix { get; set; }
        public int ExportFlags { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class AddressType {
        [XmlElementAttribute(DataType="normalizedString")]
        public string Service { get; set; }
        [XmlElementAttribute(DataType="normalizedString")]
        public string Number { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class RecipientType {
        public RecipientTypeType Type { get; set; }
        [XmlIgnoreAttribute()]
        public bool TypeSpecified { get; set; }
        [XmlElementAttribute("Address")]
        public AddressType[] Address { get; set; }
        public string AddressBook { get; set; }
        public string ShortName { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string Company { get; set; }
        public string Department { get; set; }
        public string FreeText { get; set; }
        public string Correlation1 { get; set; }
        public string Correlation2 { get; set; }
        public string Correlation3 { get; set; }
        public string Correlation4 { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class MessageEntryDeliveryType {
        public string Type { get; set; }
        public int Priority { get; set; }
        public string CostCenter { get; set; }
        public bool SuspectedDuplication { get; set; }
        public string ErrorCode { get; set; }
        public string Note { get; set; }
        public string Cost { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class MessageEntryStateType {
        public string Status { get; set; }
        public string Queue { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class MessageEntryRootXmlType {
        [XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class SubdivisionType {
        [XmlElementAttribute("Part")]
        public SubdivisionPartType[] Part { get; set; }
    }

    [XmlTypeAttribute(Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class SubdivisionPartType {
        public string Address { get; set; }
        [XmlElementAttribute("Attachment")]
        public AttachmentType[] Attachment { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class ViewMessageSelectOptions {
        public int IncludeRootXml { get; set; }
        public int IncludeEmbeddedMessages { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class ViewMessageCombinedView {
        public ViewMessageCombinedViewCombineOptionsCombineTo CombineTo { get; set; }
        public ViewMessageCombinedViewCombineOptionsCombineOrder CombineOrder { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class ReceiveMessage {
        [XmlElementAttribute(DataType="normalizedString")]
        public string Queue { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class ReceiveMessageResponse {
        public MessageEntryType MessageEntry { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class ViewMessageResponse {
        public MessageEntryType MessageEntry { get; set; }
        public ViewMessageResponseMessageHeader MessageHeader { get; set; }
        [XmlElementAttribute("Attachment")]
        public AttachmentType[] Attachment { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class ViewMessageResponseMessageHeader {
        [XmlElementAttribute("Recipient")]
        public RecipientType[] Recipient { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class ReadBinaryContent {
        [XmlElementAttribute(DataType="normalizedString")]
        public string BinaryReference { get; set; }
        public int Offset { get; set; }
        public int Size { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class ReadBinaryContentResponse {
        [XmlElementAttribute(DataType="base64Binary")]
        public byte[] Content { get; set; }
        public bool EndOfContent { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class CloseBinaryReference {
        [XmlElementAttribute(DataType="normalizedString")]
        public string BinaryReference { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obdera.com/2005/MicroWorkflows")]
    public partial class ConfirmMessage {
        [XmlElementAttribute(DataType="base64Binary")]
        public byte[] Correlation { get; set; }
        public ConfirmMessageStatus Status { get; set; }
        public int BreakCode { get; set; }
        [XmlIgnoreAttribute()]
        public bool BreakCodeSpecified { get; set; }
        [XmlElementAttribute(DataType="normalizedString")]
        public string Note { get; set; }
        public FolderExportType FolderExport { get; set; }
    }

    public partial class AttachmentType {
        // Set instead of BinaryContent when the content is read with ReadBinaryContent.
        [XmlElementAttribute(DataType="normalizedString")]
        public string BinaryReference { get; set; }
    }
}

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;   
using System.ServiceModel.Channels;
  
namespace Galtarix.PRINOLOR.ImportConnector {
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class GetContentTypeListOutput {
        [MessageBodyMember(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", Order=0)]
        [XmlArrayItem("ContentTypeName", DataType="normalizedString", IsNullable=false)]
        public string[] ContentTypeList;
        
        public GetContentTypeListOutput() {
        }
        
        public GetContentTypeListOutput(string[] ContentTypeList) {
            this.ContentTypeList = ContentTypeList;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments")]
    public class GetContentTypeDescription {
        
        private string contentTypeNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString", Order=0)]
        public string ContentTypeName {
            get {
                return this.contentTypeNameField;
            }
            set {
                this.contentTypeNameField = value;
            }
        }
    }

    [MessageContract(IsWrapped=false)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class GetContentTypeDescriptionInput {
        [MessageHeader(Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        [XmlElement(DataType="base64Binary")]
        public byte[] credentials;
        
        [MessageBodyMember(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", Order=0)]
        public GetContentTypeDescription GetContentTypeDescription;
        
        public GetContentTypeDescriptionInput() {
        }
        
        public GetContentTypeDescriptionInput(byte[] credentials, GetContentTypeDescription GetContentTypeDescription) {
            this.credentials = credentials;
            this.GetContentTypeDescription = GetContentTypeDescription;
        }
    }

    [MessageContract(IsWrapped=false)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class GetContentTypeDescriptionOutput {
        [MessageBodyMember(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", Order=0)]
        public ContentTypeDescription ContentTypeDescription;
        
        public GetContentTypeDescriptionOutput() {
        }
        
        public GetContentTypeDescriptionOutput(ContentTypeDescription ContentTypeDescription) {
            this.ContentTypeDescription = ContentTypeDescription;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments")]
    public class ContentTypeDescription {
        private string contentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
    }
}

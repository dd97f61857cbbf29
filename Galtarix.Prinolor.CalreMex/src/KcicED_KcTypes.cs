using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ServiceModel;

namespace Galtarix.PRINOLOR.ImportConnector
{
    [System.SerializableAttribute()]
    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments")]
    public enum TestConversionErrorsResponseTestResult {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        Fail,
        
        /// <remarks/>
        NotEnoughMsgs,
    }

    public static class KCICED
    {
        public const string NamespaceContract = "http://www.galtarix.com/2011/KIC-ElectronicDocuments";
    }
}

#pragma warning disable 1591

namespace Galtarix.PRINOLOR.ImportConnector {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", ConfigurationName="Galtarix.PRINOLOR.ImportConnector.importPortType")]
    public interface importPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="GetAllStates")]
        [System.ServiceModel.FaultContractAttribute(typeof(result), Action="GetAllStates", Name="result", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetAllStatesOutput GetAllStates(GetAllStatesInput request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(result), Action="GetFeatureLicenseState", Name="result", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        [System.ServiceModel.OperationContractAttribute(Action="GetFeatureLicenseState")]
        GetFeatureLicenseStateOutput GetFeatureLicenseState(GetFeatureLicenseStateInput request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="GetConnectionNames")]
        [System.ServiceModel.FaultContractAttribute(typeof(result), Action="GetConnectionNames", Name="result", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        GetConnectionNamesOutput GetConnectionNames(GetConnectionNamesInput request);
        
        [System.ServiceModel.OperationContractAttribute(Action="GetConnection")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(result), Action="GetConnection", Name="result", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        GetConnectionOutput GetConnection(GetConnectionInput request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(result), Action="GetContentTypeList", Name="result", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        [System.ServiceModel.OperationContractAttribute(Action="GetContentTypeList")]
        GetContentTypeListOutput GetContentTypeList(GetContentTypeListInput request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="GetContentTypeDescription")]
        [System.ServiceModel.FaultContractAttribute(typeof(result), Action="GetContentTypeDescription", Name="result", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        GetContentTypeDescriptionOutput GetContentTypeDescription(GetContentTypeDescriptionInput request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="TestConversionErrors")]
        [System.ServiceModel.FaultContractAttribute(typeof(result), Action="TestConversionErrors", Name="result", Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        TestConversionErrorsOutput TestConversionErrors(TestConversionErrorsInput request);
    }
}

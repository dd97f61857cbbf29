namespace Galtarix.PRINOLOR.ImportConnector
{
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.ServiceModel.Channels;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments")]
    public class TestConversionErrors
    {
        
        private string connectionNameField;
        
        private string minMessageCountField;
        
        private string timeRangeField;
        
        private string percLimitOfConvErrField;
        
        public TestConversionErrors()
        {
            this.connectionNameField = "all";
            this.timeRangeField = "1440";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ConnectionName
        {
            get
            {
                return this.connectionNameField;
            }
            set
            {
                this.connectionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string MinMessageCount
        {
            get
            {
                return this.minMessageCountField;
            }
            set
            {
                this.minMessageCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string TimeRange
        {
            get
            {
                return this.timeRangeField;
            }
            set
            {
                this.timeRangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string PercLimitOfConvErr
        {
            get
            {
                return this.percLimitOfConvErrField;
            }
            set
            {
                this.percLimitOfConvErrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments")]
    public class TestConversionErrorsResponse
    {
        
        private string totalMsgsField;
        
        private string checkedTimeRangeField;
        
        private string numMsgsWithConvErrField;
        
        private string percWithConvErrorField;
        
        private TestConversionErrorsResponseTestResult testResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string TotalMsgs
        {
            get
            {
                return this.totalMsgsField;
            }
            set
            {
                this.totalMsgsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string CheckedTimeRange
        {
            get
            {
                return this.checkedTimeRangeField;
            }
            set
            {
                this.checkedTimeRangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string NumMsgsWithConvErr
        {
            get
            {
                return this.numMsgsWithConvErrField;
            }
            set
            {
                this.numMsgsWithConvErrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string PercWithConvError
        {
            get
            {
                return this.percWithConvErrorField;
            }
            set
            {
                this.percWithConvErrorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TestConversionErrorsResponseTestResult TestResult
        {
            get
            {
                return this.testResultField;
            }
            set
            {
                this.testResultField = value;
            }
        }
    }
    
    [MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class TestConversionErrorsInput
    {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [MessageHeader(Namespace="http://www.obdera.com/XMLSchema/2004/tn")]
        public byte[] credentials;
        
        [MessageBodyMember(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", Order=0)]
        public Galtarix.PRINOLOR.ImportConnector.TestConversionErrors TestConversionErrors;
        
        public TestConversionErrorsInput()
        {
        }
        
        public TestConversionErrorsInput(byte[] credentials, Galtarix.PRINOLOR.ImportConnector.TestConversionErrors TestConversionErrors)
        {
            this.credentials = credentials;
            this.TestConversionErrors = TestConversionErrors;
        }
    }
    
    [MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class TestConversionErrorsOutput
    {
        
        [MessageBodyMember(Namespace="http://www.galtarix.com/2011/KIC-ElectronicDocuments", Order=0)]
        public Galtarix.PRINOLOR.ImportConnector.TestConversionErrorsResponse TestConversionErrorsResponse;
        
        public TestConversionErrorsOutput()
        {
        }
        
        public TestConversionErrorsOutput(Galtarix.PRINOLOR.ImportConnector.TestConversionErrorsResponse TestConversionErrorsResponse)
        {
            this.TestConversionErrorsResponse = TestConversionErrorsResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class importPortTypeClient : System.ServiceModel.ClientBase<Galtarix.PRINOLOR.ImportConnector.importPortType>, Galtarix.PRINOLOR.ImportConnector.importPortType
    {
        public importPortTypeClient()
        {
        }
        
        public importPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public importPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public importPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public importPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetAllStatesOutput Galtarix.PRINOLOR.ImportConnector.importPortType.GetAllStates(GetAllStatesInput request)
        {
            return base.Channel.GetAllStates(request);
        }
        
        public GetAllStatesResponse GetAllStates(byte[] credentials, object GetAllStates1)
        {
            GetAllStatesInput inValue = new GetAllStatesInput();
            inValue.credentials = credentials;
            inValue.GetAllStates = GetAllStates1;
            GetAllStatesOutput retVal = ((Galtarix.PRINOLOR.ImportConnector.importPortType)(this)).GetAllStates(inValue);
            return retVal.GetAllStatesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetFeatureLicenseStateOutput Galtarix.PRINOLOR.ImportConnector.importPortType.GetFeatureLicenseState(GetFeatureLicenseStateInput request)
        {
            return base.Channel.GetFeatureLicenseState(request);
        }
        
        public GetFeatureLicenseStateResponse GetFeatureLicenseState(byte[] credentials, object GetFeatureLicenseState1)
        {
            GetFeatureLicenseStateInput inValue = new GetFeatureLicenseStateInput();
            inValue.credentials = credentials;
            inValue.GetFeatureLicenseState = GetFeatureLicenseState1;
            GetFeatureLicenseStateOutput retVal = ((Galtarix.PRINOLOR.ImportConnector.importPortType)(this)).GetFeatureLicenseState(inValue);
            return retVal.GetFeatureLicenseStateResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetConnectionNamesOutput Galtarix.PRINOLOR.ImportConnector.importPortType.GetConnectionNames(GetConnectionNamesInput request)
        {
            return base.Channel.GetConnectionNames(request);
        }
        
        public string[] GetConnectionNames(byte[] credentials, object GetConnectionNames1)
        {
            GetConnectionNamesInput inValue = new GetConnectionNamesInput();
            inValue.credentials = credentials;
            inValue.GetConnectionNames = GetConnectionNames1;
            GetConnectionNamesOutput retVal = ((Galtarix.PRINOLOR.ImportConnector.importPortType)(this)).GetConnectionNames(inValue);
            return retVal.GetConnectionNamesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetConnectionOutput Galtarix.PRINOLOR.ImportConnector.importPortType.GetConnection(GetConnectionInput request)
        {
            return base.Channel.GetConnection(request);
        }
        
        public GetConnectionResponse GetConnection(byte[] credentials, GetConnection GetConnection1)
        {
            GetConnectionInput inValue = new GetConnectionInput();
            inValue.credentials = credentials;
            inValue.GetConnection = GetConnection1;
            GetConnectionOutput retVal = ((Galtarix.PRINOLOR.ImportConnector.importPortType)(this)).GetConnection(inValue);
            return retVal.GetConnectionResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetContentTypeListOutput Galtarix.PRINOLOR.ImportConnector.importPortType.GetContentTypeList(GetContentTypeListInput request)
        {
            return base.Channel.GetContentTypeList(request);
        }
        
        public string[] GetContentTypeList(byte[] credentials, object GetContentTypeList1)
        {
            GetContentTypeListInput inValue = new GetContentTypeListInput();
            inValue.credentials = credentials;
            inValue.GetContentTypeList = GetContentTypeList1;
            GetContentTypeListOutput retVal = ((Galtarix.PRINOLOR.ImportConnector.importPortType)(this)).GetContentTypeList(inValue);
            return retVal.ContentTypeList;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetContentTypeDescriptionOutput Galtarix.PRINOLOR.ImportConnector.importPortType.GetContentTypeDescription(GetContentTypeDescriptionInput request)
        {
            return base.Channel.GetContentTypeDescription(request);
        }
        
        public ContentTypeDescription GetContentTypeDescription(byte[] credentials, GetContentTypeDescription GetContentTypeDescription1)
        {
            GetContentTypeDescriptionInput inValue = new GetContentTypeDescriptionInput();
            inValue.credentials = credentials;
            inValue.GetContentTypeDescription = GetContentTypeDescription1;
            GetContentTypeDescriptionOutput retVal = ((Galtarix.PRINOLOR.ImportConnector.importPortType)(this)).GetContentTypeDescription(inValue);
            return retVal.ContentTypeDescription;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        TestConversionErrorsOutput Galtarix.PRINOLOR.ImportConnector.importPortType.TestConversionErrors(TestConversionErrorsInput request)
        {
            return base.Channel.TestConversionErrors(request);
        }
        
        public TestConversionErrorsResponse TestConversionErrors(byte[] credentials, TestConversionErrors TestConversionErrors1)
        {
            TestConversionErrorsInput inValue = new TestConversionErrorsInput();
            inValue.credentials = credentials;
            inValue.TestConversionErrors = TestConversionErrors1;
            TestConversionErrorsOutput retVal = ((Galtarix.PRINOLOR.ImportConnector.importPortType)(this)).TestConversionErrors(inValue);
            return retVal.TestConversionErrorsResponse;
        }
    }
}

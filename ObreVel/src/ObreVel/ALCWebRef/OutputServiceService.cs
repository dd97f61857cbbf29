namespace ObreVel.ALCWebRef {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="OutputServiceSoapBinding", Namespace="http://adobe.com/idp/services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Rule))]
    public class OutputServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback resetCacheOperationCompleted;
        
        private System.Threading.SendOrPostCallback generateOutputOperationCompleted;
        
        private System.Threading.SendOrPostCallback generatePDFOutputOperationCompleted;
        
        private System.Threading.SendOrPostCallback generatePDFOutput2OperationCompleted;
        
        private System.Threading.SendOrPostCallback generatePrintedOutputOperationCompleted;
        
        private System.Threading.SendOrPostCallback generatePrintedOutput2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback printOperationCompleted;
        
        private System.Threading.SendOrPostCallback LPRPrintOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendToPrinterOperationCompleted;
        
        private System.Threading.SendOrPostCallback transformPDFOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public OutputServiceService() {
            this.Url = global::ObreVel.Properties.Settings.Default.ObreVel_ALCWebRef_OutputServiceService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        new public string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        new public bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event resetCacheCompletedEventHandler resetCacheCompleted;
        
        public event generateOutputCompletedEventHandler generateOutputCompleted;
        
        public event generatePDFOutputCompletedEventHandler generatePDFOutputCompleted;
        
        public event generatePDFOutput2CompletedEventHandler generatePDFOutput2Completed;
        
        public event generatePrintedOutputCompletedEventHandler generatePrintedOutputCompleted;
        
        public event generatePrintedOutput2CompletedEventHandler generatePrintedOutput2Completed;
        
        public event getResultCompletedEventHandler getResultCompleted;
        
        public event printCompletedEventHandler printCompleted;
        
        public event LPRPrintCompletedEventHandler LPRPrintCompleted;
        
        public event sendToPrinterCompletedEventHandler sendToPrinterCompleted;
        
        public event transformPDFCompletedEventHandler transformPDFCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("resetCache..11.0.0", RequestNamespace="http://adobe.com/idp/services", ResponseNamespace="http://adobe.com/idp/services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void resetCache() {
            this.Invoke("resetCache", new object[0]);
        }
        
        public void resetCacheAsync() {
            this.resetCacheAsync(null);
        }
        
        public void resetCacheAsync(object userState) {
            if ((this.resetCacheOperationCompleted == null)) {
                this.resetCacheOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresetCacheOperationCompleted);
            }
            this.InvokeAsync("resetCache", new object[0], this.resetCacheOperationCompleted, userState);
        }
        
        private void OnresetCacheOperationCompleted(object arg) {
            if ((this.resetCacheCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.resetCacheCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("outResultDoc", IsNullable=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("generateOutput..11.0.0", RequestNamespace="http://adobe.com/idp/services", ResponseNamespace="http://adobe.com/idp/services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BLOB generateOutput(OutputOptionsSpec outputOptionsSpec, RenderOptionsSpec renderOptionsSpec, BLOB inDataDoc) {
            object[] results = this.Invoke("generateOutput", new object[] {
                        outputOptionsSpec,
                        renderOptionsSpec,
                        inDataDoc});
            return ((BLOB)(results[0]));
        }
        
        public void generateOutputAsync(OutputOptionsSpec outputOptionsSpec, RenderOptionsSpec renderOptionsSpec, BLOB inDataDoc) {
            this.generateOutputAsync(outputOptionsSpec, renderOptionsSpec, inDataDoc, null);
        }
        
        public void generateOutputAsync(OutputOptionsSpec outputOptionsSpec, RenderOptionsSpec renderOptionsSpec, BLOB inDataDoc, object userState) {
            if ((this.generateOutputOperationCompleted == null)) {
                this.generateOutputOperationCompleted = new System.Threading.SendOrPostCallback(this.OngenerateOutputOperationCompleted);
            }
            this.InvokeAsync("generateOutput", new object[] {
                        outputOptionsSpec,
                        renderOptionsSpec,
                        inDataDoc}, this.generateOutputOperationCompleted, userState);
        }
        
        private void OngenerateOutputOperationCompleted(object arg) {
            if ((this.generateOutputCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.generateOutputCompleted(this, new generateOutputCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("generatePDFOutputPDFDoc", IsNullable=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("generatePDFOutput..11.0.0", RequestNamespace="http://adobe.com/idp/services", ResponseNamespace="http://adobe.com/idp/services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BLOB generatePDFOutput(TransformationFormat transformationFormat, string form, string contentRoot, PDFOutputOptionsSpec pdfOutputOptionsSpec, RenderOptionsSpec renderOptionsSpec, BLOB inDataDoc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out BLOB generatePDFOutputMetaDataDoc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out BLOB generatePDFOutputResultDoc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out OutputResult generatePDFOutputResult) {
            object[] results = this.Invoke("generatePDFOutput", new object[] {
                        transformationFormat,
                        form,
                        contentRoot,
                        pdfOutputOptionsSpec,
                        renderOptionsSpec,
                        inDataDoc});
            generatePDFOutputMetaDataDoc = ((BLOB)(results[1]));
            generatePDFOutputResultDoc = ((BLOB)(results[2]));
            generatePDFOutputResult = ((OutputResult)(results[3]));
            return ((BLOB)(results[0]));
        }

        public void generatePDFOutputAsync(TransformationFormat transformationFormat, string form, string contentRoot, PDFOutputOptionsSpec pdfOutputOptionsSpec, RenderOptionsSpec renderOptionsSpec, BLOB inDataDoc) {
            this.generatePDFOutputAsync(transformationFormat, form, contentRoot, pdfOutputOptionsSpec, renderOptionsSpec, inDataDoc, null);
        }
        
        public void generatePDFOutputAsync(TransformationFormat transformationFormat, string form, string contentRoot, PDFOutputOptionsSpec pdfOutputOptionsSpec, RenderOptionsSpec renderOptionsSpec, BLOB inDataDoc, object userState) {
            if ((this.generatePDFOutputOperationCompleted == null)) {
                this.generatePDFOutputOperationCompleted = new System.Threading.SendOrPostCallback(this.OngeneratePDFOutputOperationCompleted);
            }
            this.InvokeAsync("generatePDFOutput", new object[] {
                        transformationFormat,
                        form,
                        contentRoot,
                        pdfOutputOptionsSpec,
                        renderOptionsSpec,
                        inDataDoc}, this.generatePDFOutputOperationCompleted, userState);
        }
        
        private void OngeneratePDFOutputOperationCompleted(object arg) {
            if ((this.generatePDFOutputCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.generatePDFOutputCompleted(this, new generatePDFOutputCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("generatePDFOutputPDFDoc", IsNullable=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("generatePDFOutput2..11.0.0", RequestNamespace="http://adobe.com/idp/services", ResponseNamespace="http://adobe.com/idp/services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BLOB generatePDFOutput2(TransformationFormat transformationFormat, string contentRoot, BLOB inFormDoc, PDFOutputOptionsSpec pdfOutputOptionsSpec, RenderOptionsSpec renderOptionsSpec, BLOB inDataDoc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out BLOB generatePDFOutputMetaDataDoc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out OutputResult generatePDFOutputResult) {
            object[] results = this.Invoke("generatePDFOutput2", new object[] {
                        transformationFormat,
                        contentRoot,
                        inFormDoc,
                        pdfOutputOptionsSpec,
                        renderOptionsSpec,
                        inDataDoc});
            generatePDFOutputMetaDataDoc = ((BLOB)(results[1]));
            generatePDFOutputResult = ((OutputResult)(results[2]));
            return ((BLOB)(results[0]));
        }
        
        public void generatePDFOutput2Async(TransformationFormat transformationFormat, string contentRoot, BLOB inFormDoc, PDFOutputOptionsSpec pdfOutputOptionsSpec, RenderOptionsSpec renderOptionsSpec, BLOB inDataDoc) {
            this.generatePDFOutput2Async(transformationFormat, contentRoot, inFormDoc, pdfOutputOptionsSpec, renderOptionsSpec, inDataDoc, null);
        }
        
        public void generatePDFOutput2Async(TransformationFormat transformationFormat, string contentRoot, BLOB inFormDoc, PDFOutputOptionsSpec pdfOutputOptionsSpec, RenderOptionsSpec renderOptionsSpec, BLOB inDataDoc, object userState) {
            if ((this.generatePDFOutput2OperationCompleted == null)) {
                this.generatePDFOutput2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngeneratePDFOutput2OperationCompleted);
            }
            this.InvokeAsync("generatePDFOutput2", new object[] {
                        transformationFormat,
                        contentRoot,
                        inFormDoc,
                        pdfOutputOptionsSpec,
                        renderOptionsSpec,
                        inDataDoc}, this.generatePDFOutput2OperationCompleted, userState);
        }
        
        private void OngeneratePDFOutput2OperationCompleted(object arg) {
            if ((this.generatePDFOutput2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.generatePDFOutput2Completed(this, new generatePDFOutput2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("generatePrintedOutputPrintedDoc", IsNullable=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("generatePrintedOutput..11.0.0", RequestNamespace="http://adobe.com/idp/services", ResponseNamespace="http://adobe.com/idp/services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BLOB generatePrintedOutput(PrintFormat printFormat, string form, string contentRoot, string XDCURI, PrintedOutputOptionsSpec printedOutputOptionsSpec, BLOB inDataDoc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out BLOB generatePrintedOutputMetaDataDoc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out BLOB generatePrintedOutputResultDoc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out OutputResult generatePrintedOutputResult) {
            object[] results = this.Invoke("generatePrintedOutput", new object[] {
                        printFormat,
                        form,
                        contentRoot,
                        XDCURI,
                        printedOutputOptionsSpec,
                        inDataDoc});
            generatePrintedOutputMetaDataDoc = ((BLOB)(results[1]));
            generatePrintedOutputResultDoc = ((BLOB)(results[2]));
            generatePrintedOutputResult = ((OutputResult)(results[3]));
            return ((BLOB)(results[0]));
        }
        
        public void generatePrintedOutputAsync(PrintFormat printFormat, string form, string contentRoot, string XDCURI, PrintedOutputOptionsSpec printedOutputOptionsSpec, BLOB inDataDoc) {
            this.generatePrintedOutputAsync(printFormat, form, contentRoot, XDCURI, printedOutputOptionsSpec, inDataDoc, null);
        }
        
        public void generatePrintedOutputAsync(PrintFormat printFormat, string form, string contentRoot, string XDCURI, PrintedOutputOptionsSpec printedOutputOptionsSpec, BLOB inDataDoc, object userState) {
            if ((this.generatePrintedOutputOperationCompleted == null)) {
                this.generatePrintedOutputOperationCompleted = new System.Threading.SendOrPostCallback(this.OngeneratePrintedOutputOperationCompleted);
            }
            this.InvokeAsync("generatePrintedOutput", new object[] {
                        printFormat,
                        form,
                        contentRoot,
                        XDCURI,
                        printedOutputOptionsSpec,
                        inDataDoc}, this.generatePrintedOutputOperationCompleted, userState);
        }
        
        private void OngeneratePrintedOutputOperationCompleted(object arg) {
            if ((this.generatePrintedOutputCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.generatePrintedOutputCompleted(this, new generatePrintedOutputCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("generatePrintedOutputPrintedDoc", IsNullable=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("generatePrintedOutput2..11.0.0", RequestNamespace="http://adobe.com/idp/services", ResponseNamespace="http://adobe.com/idp/services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BLOB generatePrintedOutput2(PrintFormat printFormat, string contentRoot, BLOB inFormDoc, string XDCURI, PrintedOutputOptionsSpec printedOutputOptionsSpec, BLOB inDataDoc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out BLOB generatePrintedOutputMetaDataDoc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out OutputResult generatePrintedOutputResult) {
            object[] results = this.Invoke("generatePrintedOutput2", new object[] {
                        printFormat,
                        contentRoot,
                        inFormDoc,
                        XDCURI,
                        printedOutputOptionsSpec,
                        inDataDoc});
            generatePrintedOutputMetaDataDoc = ((BLOB)(results[1]));
            generatePrintedOutputResult = ((OutputResult)(results[2]));
            return ((BLOB)(results[0]));
        }
        
        public void generatePrintedOutput2Async(PrintFormat printFormat, string contentRoot, BLOB inFormDoc, string XDCURI, PrintedOutputOptionsSpec printedOutputOptionsSpec, BLOB inDataDoc) {
            this.generatePrintedOutput2Async(printFormat, contentRoot, inFormDoc, XDCURI, printedOutputOptionsSpec, inDataDoc, null);
        }
        
        public void generatePrintedOutput2Async(PrintFormat printFormat, string contentRoot, BLOB inFormDoc, string XDCURI, PrintedOutputOptionsSpec printedOutputOptionsSpec, BLOB inDataDoc, object userState) {
            if ((this.generatePrintedOutput2OperationCompleted == null)) {
                this.generatePrintedOutput2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngeneratePrintedOutput2OperationCompleted);
            }
            this.InvokeAsync("generatePrintedOutput2", new object[] {
                        printFormat,
                        contentRoot,
                        inFormDoc,
                        XDCURI,
                        printedOutputOptionsSpec,
                        inDataDoc}, this.generatePrintedOutput2OperationCompleted, userState);
        }
        
        private void OngeneratePrintedOutput2OperationCompleted(object arg) {
            if ((this.generatePrintedOutput2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.generatePrintedOutput2Completed(this, new generatePrintedOutput2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("outXmlDoc", IsNullable=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getResult..11.0.0", RequestNamespace="http://adobe.com/idp/services", ResponseNamespace="http://adobe.com/idp/services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BLOB getResult(string requestId) {
            object[] results = this.Invoke("getResult", new object[] {
                        requestId});
            return ((BLOB)(results[0]));
        }
        
        public void getResultAsync(string requestId) {
            this.getResultAsync(requestId, null);
        }
        
        public void getResultAsync(string requestId, object userState) {
            if ((this.getResultOperationCompleted == null)) {
                this.getResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetResultOperationCompleted);
            }
            this.InvokeAsync("getResult", new object[] {
                        requestId}, this.getResultOperationCompleted, userState);
        }
        
        private void OngetResultOperationCompleted(object arg) {
            if ((this.getResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getResultCompleted(this, new getResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("print..11.0.0", RequestNamespace="http://adobe.com/idp/services", ResponseNamespace="http://adobe.com/idp/services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void print(BLOB inDataDoc, string printUri) {
            this.Invoke("print", new object[] {
                        inDataDoc,
                        printUri});
        }
        
        public void printAsync(BLOB inDataDoc, string printUri) {
            this.printAsync(inDataDoc, printUri, null);
        }
        
        public void printAsync(BLOB inDataDoc, string printUri, object userState) {
            if ((this.printOperationCompleted == null)) {
                this.printOperationCompleted = new System.Threading.SendOrPostCallback(this.OnprintOperationCompleted);
            }
            this.InvokeAsync("print", new object[] {
                        inDataDoc,
                        printUri}, this.printOperationCompleted, userState);
        }
        
        private void OnprintOperationCompleted(object arg) {
            if ((this.printCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.printCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("LPRPrint..11.0.0", RequestNamespace="http://adobe.com/idp/services", ResponseNamespace="http://adobe.com/idp/services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LPRPrint(BLOB inDataDoc, string lpdURI, string printerQueueName) {
            this.Invoke("LPRPrint", new object[] {
                        inDataDoc,
                        lpdURI,
                        printerQueueName});
        }
        
        public void LPRPrintAsync(BLOB inDataDoc, string lpdURI, string printerQueueName) {
            this.LPRPrintAsync(inDataDoc, lpdURI, printerQueueName, null);
        }
        
        public void LPRPrintAsync(BLOB inDataDoc, string lpdURI, string printerQueueName, object userState) {
            if ((this.LPRPrintOperationCompleted == null)) {
                this.LPRPrintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLPRPrintOperationCompleted);
            }
            this.InvokeAsync("LPRPrint", new object[] {
                        inDataDoc,
                        lpdURI,
                        printerQueueName}, this.LPRPrintOperationCompleted, userState);
        }
        
        private void OnLPRPrintOperationCompleted(object arg) {
            if ((this.LPRPrintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LPRPrintCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("sendToPrinter..11.0.0", RequestNamespace="http://adobe.com/idp/services", ResponseNamespace="http://adobe.com/idp/services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void sendToPrinter(BLOB inDoc, PrinterProtocol printerProtocol, string printServer, string printerName) {
            this.Invoke("sendToPrinter", new object[] {
                        inDoc,
                        printerProtocol,
                        printServer,
                        printerName});
        }
        
        public void sendToPrinterAsync(BLOB inDoc, PrinterProtocol printerProtocol, string printServer, string printerName) {
            this.sendToPrinterAsync(inDoc, printerProtocol, printServer, printerName, null);
        }
        
        public void sendToPrinterAsync(BLOB inDoc, PrinterProtocol printerProtocol, string printServer, string printerName, object userState) {
            if ((this.sendToPrinterOperationCompleted == null)) {
                this.sendToPrinterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendToPrinterOperationCompleted);
            }
            this.InvokeAsync("sendToPrinter", new object[] {
                        inDoc,
                        printerProtocol,
                        printServer,
                        printerName}, this.sendToPrinterOperationCompleted, userState);
        }
        
        private void OnsendToPrinterOperationCompleted(object arg) {
            if ((this.sendToPrinterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendToPrinterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("outPdfDoc", IsNullable=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("transformPDF..11.0.0", RequestNamespace="http://adobe.com/idp/services", ResponseNamespace="http://adobe.com/idp/services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BLOB transformPDF(BLOB inPdfDoc, TransformationFormat transformationFormat, PDFARevisionNumber pdfaRevisionNumber, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pdfaRevisionNumberSpecified, string pdfaAmendment, PDFAConformance pdfaConformance, [System.Xml.Serialization.XmlIgnoreAttribute()] bool pdfaConformanceSpecified) {
            object[] results = this.Invoke("transformPDF", new object[] {
                        inPdfDoc,
                        transformationFormat,
                        pdfaRevisionNumber,
                        pdfaRevisionNumberSpecified,
                        pdfaAmendment,
                        pdfaConformance,
                        pdfaConformanceSpecified});
            return ((BLOB)(results[0]));
        }
        
        public void transformPDFAsync(BLOB inPdfDoc, TransformationFormat transformationFormat, PDFARevisionNumber pdfaRevisionNumber, bool pdfaRevisionNumberSpecified, string pdfaAmendment, PDFAConformance pdfaConformance, bool pdfaConformanceSpecified) {
            this.transformPDFAsync(inPdfDoc, transformationFormat, pdfaRevisionNumber, pdfaRevisionNumberSpecified, pdfaAmendment, pdfaConformance, pdfaConformanceSpecified, null);
        }
        
        public void transformPDFAsync(BLOB inPdfDoc, TransformationFormat transformationFormat, PDFARevisionNumber pdfaRevisionNumber, bool pdfaRevisionNumberSpecified, string pdfaAmendment, PDFAConformance pdfaConformance, bool pdfaConformanceSpecified, object userState) {
            if ((this.transformPDFOperationCompleted == null)) {
                this.transformPDFOperationCompleted = new System.Threading.SendOrPostCallback(this.OntransformPDFOperationCompleted);
            }
            this.InvokeAsync("transformPDF", new object[] {
                        inPdfDoc,
                        transformationFormat,
                        pdfaRevisionNumber,
                        pdfaRevisionNumberSpecified,
                        pdfaAmendment,
                        pdfaConformance,
                        pdfaConformanceSpecified}, this.transformPDFOperationCompleted, userState);
        }
        
        private void OntransformPDFOperationCompleted(object arg) {
            if ((this.transformPDFCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.transformPDFCompleted(this, new transformPDFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        new public void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

using System.Xml.Serialization;


/// <remarks/>
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/2015/KIC/MessageLockStatus")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.vendor.example/2015/KIC/MessageLockStatus", IsNullable=false)]
public class MessageInfo {
    
    private string transferIDField;
    
    private string SourcetransferIDField;
    
    private string correlationField;
    
    private int lockStatusField;
    
    private string lastModifiedField;
    
    private int destinationIdField;
    
    private int connectionIdField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
    public string TransferID {
        get {
            return this.transferIDField;
        }
        set {
            this.transferIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
    public string SourceTransferID {
        get {
            return this.SourcetransferIDField;
        }
        set {
            this.SourcetransferIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
    public string Correlation {
        get {
            return this.correlationField;
        }
        set {
            this.correlationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int LockStatus {
        get {
            return this.lockStatusField;
        }
        set {
            this.lockStatusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
    public string LastModified {
        get {
            return this.lastModifiedField;
        }
        set {
            this.lastModifiedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int DestinationId {
        get {
            return this.destinationIdField;
        }
        set {
            this.destinationIdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int ConnectionId {
        get {
            return this.connectionIdField;
        }
        set {
            this.connectionIdField = value;
        }
    }
}

#pragma warning disable 1591

namespace Galtarix.PRINOLOR.ImportConnector.albin {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetFaxServerPropertiesCompletedEventHandler(object sender, GetFaxServerPropertiesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetFaxUserListCompletedEventHandler(object sender, GetFaxUserListCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetStatusCompletedEventHandler(object sender, GetStatusCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void InputTestCompletedEventHandler(object sender, InputTestCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void InputlistAddCompletedEventHandler(object sender, InputlistAddCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void InputlistResetCompletedEventHandler(object sender, InputlistResetCompletedEventArgs e);
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum WatchedFolderTypeSubfolderProcessing {
        
        /// <remarks/>
        WATCHED,
        
        /// <remarks/>
        SUB,
        
        /// <remarks/>
        BOTH,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum WatchedFolderTypeFileDetectionModeMode {
        
        /// <remarks/>
        TIME,
        
        /// <remarks/>
        TIME_SUBFOLDER,
        
        /// <remarks/>
        TRIGGER_FILE,
        
        /// <remarks/>
        TRIGGER_FOLDER,
        
        /// <remarks/>
        TRIGGER_SUBFOLDER,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum WatchedFolderTypeFileImportModeMultiPageTiffHandling {
        
        /// <remarks/>
        PAGES,
        
        /// <remarks/>
        DOCUMENTS,
        
        /// <remarks/>
        BATCHES,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum ServerInfoTypeType {
        
        /// <remarks/>
        BISCOM,
        
        /// <remarks/>
        RightFax,
        
        /// <remarks/>
        TCOSS,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum MbMailServerTypeProtocol {
        
        /// <remarks/>
        POP3,
        
        /// <remarks/>
        IMAP,
        
        /// <remarks/>
        EWS,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum MbMailServerTypeTsl {
        
        /// <remarks/>
        NO,
        
        /// <remarks/>
        YES,
        
        /// <remarks/>
        STARTTSL,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum MbMailServerTypeMode {
        
        /// <remarks/>
        SingleInstance,
        
        /// <remarks/>
        MultiInstance,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public enum MbStatusTypeStatus {
        
        /// <remarks/>
        UNKNOWN,
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        ERROR,
    }
}

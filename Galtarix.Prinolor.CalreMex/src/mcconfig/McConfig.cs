#pragma warning disable 1591

namespace Galtarix.PRINOLOR.ImportConnector.mcconfig {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void ApplyConfigCompletedEventHandler(object sender, ApplyConfigCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void EnableFeaturesCompletedEventHandler(object sender, EnableFeaturesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void GetConfigStatusCompletedEventHandler(object sender, GetConfigStatusCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void ReadSolutionConfigCompletedEventHandler(object sender, ReadSolutionConfigCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void SaveSolutionConfigCompletedEventHandler(object sender, SaveSolutionConfigCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void SaveSolutionConfigFormCompletedEventHandler(object sender, SaveSolutionConfigFormCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void SaveTempConfigCompletedEventHandler(object sender, SaveTempConfigCompletedEventArgs e);
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    public enum ResultType {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        WARNING,
        
        /// <remarks/>
        ERROR,
    }
}

namespace Galtarix.PRINOLOR.ImportConnector.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Galtarix_CalreMex_RemainingMessages {
            get {
                return ((int)(this["Galtarix_CalreMex_RemainingMessages"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Galtarix_EnableSecurityBoost {
            get {
                return ((bool)(this["Galtarix_EnableSecurityBoost"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Galtarix_FetchAlternativeIfAvailable {
            get {
                return ((bool)(this["Galtarix_FetchAlternativeIfAvailable"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:25086/soap/albin")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Galtarix_Prinolor_CalreMex_albin_albinService {
            get {
                return ((string)(this["Galtarix_Prinolor_CalreMex_albin_albinService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12000")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Galtarix_DocConversion_Timeout_Seconds {
            get {
                return ((int)(this["Galtarix_DocConversion_Timeout_Seconds"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://localhost:25088/soap/doc")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Galtarix_Prinolor_CalreMex_docconv_docconvService {
            get {
                return ((string)(this["Galtarix_Prinolor_CalreMex_docconv_docconvService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://localhost:25088/soap/master")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Galtarix_Prinolor_CalreMex_mcconfig_configService {
            get {
                return ((string)(this["Galtarix_Prinolor_CalreMex_mcconfig_configService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Galtarix_Prinolor_CalreMex_OptimizedPageImport {
            get {
                return ((bool)(this["Galtarix_Prinolor_CalreMex_OptimizedPageImport"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3600")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Galtarix_Scan_Recycle_Timeout {
            get {
                return ((int)(this["Galtarix_Scan_Recycle_Timeout"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://localhost:25086/soap/tsl")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Galtarix_CalreMex_tws_tsl1Service {
            get {
                return ((string)(this["Galtarix_CalreMex_tws_tsl1Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1200")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Galtarix_No_Conversion_Timeout_Seconds {
            get {
                return ((int)(this["Galtarix_No_Conversion_Timeout_Seconds"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8192")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Galtarix_ReadBinaryContentSize_In_KB {
            get {
                return ((int)(this["Galtarix_ReadBinaryContentSize_In_KB"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Galtarix_CalreMex_XmlMapping_Version_2_3 {
            get {
                return ((bool)(this["Galtarix_CalreMex_XmlMapping_Version_2_3"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Galtarix_RejectOnDuplicateBatchName {
            get {
                return ((bool)(this["Galtarix_RejectOnDuplicateBatchName"]));
            }
        }
    }
}

namespace ObreVel.Properties
{
    /// <summary>
    /// Application settings; the LiveCycle output service address is replaced by ALCConverter with
    /// the configured URL before every call.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/soap/services/OutputService")]
        public string ObreVel_ALCWebRef_OutputServiceService
        {
            get { return ((string)(this["ObreVel_ALCWebRef_OutputServiceService"])); }
        }
    }
}

namespace eDocument.Server.Administrator.Properties {
    using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
    
    
    /// <summary>
    /// The web reference's setting: the AdministratorService address the proxy starts with, before
    /// ServiceLocator points it at the configured API.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.3.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/Services/AdministratorService.asmx")]
        public string eDocument_Server_Administrator_eDocument_Server_Services_AdministratorService {
            get {
                return ((string)(this["eDocument_Server_Administrator_eDocument_Server_Services_AdministratorService"]));
            }
        }
    }
}

namespace Logira.Properties {

    /// <summary>
    /// Settings of the JIRA client: the service address, read from applicationSettings in the
    /// host's config file (section Logira.Properties.Settings), with the binding's address as the
    /// default.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public string Logira_ServiceV2_JiraSoapServiceService {
            get {
                return ((string)(this["Logira_ServiceV2_JiraSoapServiceService"]));
            }
        }
    }
}

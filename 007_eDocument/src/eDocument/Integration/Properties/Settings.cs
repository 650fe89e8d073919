/*
 * Gives the integration code read-only access to application-scoped strings kept in the host
 * configuration. Every read goes through the shared Default instance. Its indexer looks up a key
 * that must equal the property name, casts the value to string, and falls back to the declared
 * empty default when the config has no entry. Nothing here can change a value at run time, so a
 * new value means editing the configuration and reloading the process.
 */
namespace eDocument.Integration.Properties {

    /// <summary>
    /// Settings of the integrations (population register, signing portal), read from
    /// applicationSettings in the host's config file (section eDocument.Integration.Properties.Settings).
    /// Unset values are empty; the callers report what is missing.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Built once, when the class is first touched. Synchronized wraps it so that threads
        /// reading settings at the same time all go through one thread-safe wrapper.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Returns the same instance on every call, so all callers share one loaded set of values.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// The indexer key must match the property name exactly. A mismatch compiles fine but makes
        /// the settings base throw when this getter runs.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string eDocument_Integration_Dsf_Proxy_DSFService {
            get {
                return ((string)(this["eDocument_Integration_Dsf_Proxy_DSFService"]));
            }
        }

        /// <summary>
        /// An entry absent from the config yields the empty string from DefaultSettingValue, so a
        /// check for empty is what detects an unset value.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string eDocument_Integration_eSignering_Api {
            get {
                return ((string)(this["eDocument_Integration_eSignering_Api"]));
            }
        }

        /// <summary>
        /// Returned as a plain string. The getter neither splits nor validates it, so its format is
        /// left entirely to the consumer.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string eDocument_Integration_eSignering_pollingQueue {
            get {
                return ((string)(this["eDocument_Integration_eSignering_pollingQueue"]));
            }
        }

        /// <summary>
        /// Returned verbatim. No schedule parsing happens here, so an invalid expression only
        /// surfaces where the string is used.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string eDocument_Integration_eSignering_cronSchedule {
            get {
                return ((string)(this["eDocument_Integration_eSignering_cronSchedule"]));
            }
        }

        /// <summary>
        /// The getter does no trimming or case change, so stray spaces copied into the config reach
        /// the caller unchanged.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string eDocument_Server_Difi_Signering_CertificateThumbprint {
            get {
                return ((string)(this["eDocument_Server_Difi_Signering_CertificateThumbprint"]));
            }
        }

        /// <summary>
        /// Typed as string rather than bool, so this getter never fails on an odd value. Any
        /// conversion, and any failure of it, happens in the reader.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string eDocument_Server_Difi_Signering_IsTest {
            get {
                return ((string)(this["eDocument_Server_Difi_Signering_IsTest"]));
            }
        }

        /// <summary>
        /// Application-scoped like the other keys, so it cannot be overridden per user or saved
        /// back through this class.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FregApiUrl {
            get {
                return ((string)(this["FregApiUrl"]));
            }
        }

        /// <summary>
        /// Empty when unconfigured. The getter passes that on without complaint.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FregAudience {
            get {
                return ((string)(this["FregAudience"]));
            }
        }

        /// <summary>
        /// The key keeps the property's spelling, Thumprint. Renaming one side alone breaks the
        /// lookup.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FregClientcertificateThumprint {
            get {
                return ((string)(this["FregClientcertificateThumprint"]));
            }
        }

        /// <summary>
        /// Read through the same indexer as the rest, with an empty string as its fallback.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FregIssuer {
            get {
                return ((string)(this["FregIssuer"]));
            }
        }

        /// <summary>
        /// Returned as one string. If it holds several values, separating them is left to the
        /// caller.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FregScope {
            get {
                return ((string)(this["FregScope"]));
            }
        }
        /// <summary>
        /// Returned as one string. Any list it encodes is split by whoever reads it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string eDocument_Integration_eSignering_orgs {
            get {
                return ((string)(this["eDocument_Integration_eSignering_orgs"]));
            }
        }
    }
}

/*
 * Exposes the viewer's cache durations in minutes and two display options as read-only application
 * settings. Each property reads its value by name through the ApplicationSettingsBase indexer and
 * casts it to its type.
 */
namespace eDocument.Viewer.Properties {
    
    // The viewer's application settings, read when the site has no eDocument configuration section
    // (the same defaults as that section's).
    public sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the single instance so that concurrent callers lock around the
        /// settings store. All callers share this instance through Default.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Application-scoped, so the property has no setter. A value missing from the config file
        /// falls back to the DefaultSettingValue string, converted to the property's type, so "15"
        /// becomes 15.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public int CacheConsumerContextMinutes {
            get {
                // The indexer key must match the property name exactly. A mismatch makes the
                // lookup throw SettingsPropertyNotFoundException.
                return ((int)(this["CacheConsumerContextMinutes"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int CacheSubscriptionContextMinutes {
            get {
                return ((int)(this["CacheSubscriptionContextMinutes"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public int CachevlaRenTemplateMinutes {
            get {
                return ((int)(this["CachevlaRenTemplateMinutes"]));
            }
        }
        
        /// <summary>
        /// 1740 minutes is 29 hours.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1740")]
        public int CacheZipCodesMinutes {
            get {
                return ((int)(this["CacheZipCodesMinutes"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NamingContainer {
            get {
                return ((string)(this["NamingContainer"]));
            }
        }
        
        /// <summary>
        /// "False" converts to false, so thousand separators stay off unless the configuration sets
        /// this to true.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NumberBoxInsertThousandSeparator {
            get {
                return ((bool)(this["NumberBoxInsertThousandSeparator"]));
            }
        }
    }
}

/*
 * Defines a custom configuration section that System.Configuration fills from XML: a required
 * server element and optional cache and viewer elements. Each typed property reads the base
 * property bag by its element or attribute name and casts the stored value. Each name constant
 * must match both its ConfigurationProperty attribute and its getter, because the attribute is
 * what maps the XML onto that bag. Attributes left out of the XML take their declared defaults.
 */
using System.Configuration;

namespace eDocument.Core.Services
{
    public class Config : ConfigurationSection
    {
        private const string ServerElementName = "server";
        private const string CacheElementName = "cache";
        private const string ViewerElementName = "viewer";

        /// <summary>
        /// Because this is required, loading the section fails with a configuration error when the
        /// server element is absent.
        /// </summary>
        [ConfigurationProperty(ServerElementName, IsRequired = true)]
        public ServerElement Server
        {
            get { return (ServerElement)base[ServerElementName]; }
        }
        
        [ConfigurationProperty(CacheElementName, IsRequired = false)]
        public CacheElement Cache
        {
            get { return (CacheElement) base[CacheElementName]; }
        }

        [ConfigurationProperty(ViewerElementName, IsRequired = false)]
        public ViewerElement Viewer
        {
            get { return (ViewerElement) base[ViewerElementName]; }
        }
        
        /// <summary>
        /// Four integer settings, each with its own default. Core falls back to 5 and the others to
        /// 15, 15 and 5 when their attributes are not given.
        /// </summary>
        public class CacheElement : ConfigurationElement
        {
            private const string CoreAttributeName = "core";
            private const string ConsumerAttributeName = "consumer";
            private const string TemplateAttributeName = "template";
            private const string SubscriptionAttributeName = "subscription";
            
            /// <summary>
            /// This is internal so code elsewhere in the assembly can reuse the same fallback that
            /// the Core attribute uses. For example, a cache element without a core attribute
            /// yields Core equal to 5.
            /// </summary>
            internal const int DefaultCoreCacheMinutes = 5;

            [ConfigurationProperty(CoreAttributeName, IsRequired = false, DefaultValue = DefaultCoreCacheMinutes)]
            public int Core
            {
                get { return (int) base[CoreAttributeName]; }
            }

            [ConfigurationProperty(ConsumerAttributeName, IsRequired = false, DefaultValue = 15)]
            public int Consumer
            {
                get { return (int)base[ConsumerAttributeName]; }
            }

            [ConfigurationProperty(TemplateAttributeName, IsRequired = false, DefaultValue = 15)]
            public int Template
            {
                get { return (int)base[TemplateAttributeName]; }
            }

            [ConfigurationProperty(SubscriptionAttributeName, IsRequired = false, DefaultValue = 5)]
            public int Subscription
            {
                get { return (int)base[SubscriptionAttributeName]; }
            }
        }

        /// <summary>
        /// Groups the connection settings. Url is the only attribute that must be present, and
        /// Username and Password have no declared default.
        /// </summary>
        public class ServerElement : ConfigurationElement
        {
            private const string UrlAttributeName = "url";
            private const string UsernameAttributeName = "username";
            private const string PasswordAttributeName = "password";
            private const string TimeoutMillisecondsAttributeName = "timeoutMilliseconds";
            private const string MatchVersionAttributeName = "matchVersion";
            
            /// <summary>
            /// 30000 milliseconds is 30 seconds. The TimeoutMilliseconds attribute uses this
            /// constant as its default, so both stay in step.
            /// </summary>
            internal const int DefaultTimeoutMilliseconds = 30000;

            [ConfigurationProperty(UrlAttributeName, IsRequired = true)]
            public string Url
            {
                get { return (string) base[UrlAttributeName]; }
            }

            [ConfigurationProperty(UsernameAttributeName, IsRequired = false)]
            public string Username
            {
                get { return (string) base[UsernameAttributeName]; }
            }

            [ConfigurationProperty(PasswordAttributeName, IsRequired = false)]
            public string Password
            {
                get { return (string) base[PasswordAttributeName]; }
            }

            [ConfigurationProperty(TimeoutMillisecondsAttributeName, IsRequired = false,
                DefaultValue = DefaultTimeoutMilliseconds)]
            public int TimeoutMilliseconds
            {
                get { return (int) base[TimeoutMillisecondsAttributeName]; }
            }

            /// <summary>
            /// When the matchVersion attribute is omitted, this reads false.
            /// </summary>
            [ConfigurationProperty(MatchVersionAttributeName, IsRequired = false, DefaultValue = false)]
            public bool MatchVersion
            { 
                get { return (bool) base[MatchVersionAttributeName]; } 
            }
        }

        /// <summary>
        /// Both attributes are optional. Only InsertThousandSeparator declares a default, which is
        /// false.
        /// </summary>
        public class ViewerElement : ConfigurationElement
        {
            private const string NamingContainerAttributeName = "namingContainer";
            private const string InsertThousandSeparatorAttributeName = "insertThousandSeparator";

            [ConfigurationProperty(NamingContainerAttributeName, IsRequired = false)]
            public string NamingContainer
            {
                get { return (string) base[NamingContainerAttributeName]; }
            }

            [ConfigurationProperty(InsertThousandSeparatorAttributeName, IsRequired = false, DefaultValue = false)]
            public bool InsertThousandSeparator
            {
                get { return (bool) base[InsertThousandSeparatorAttributeName]; }
            }
        }
    }
}

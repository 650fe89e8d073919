/*
 * Holds the service-provider settings for SAML login and logout. It keeps one validated Config per
 * key in a static dictionary that all requests share and that is guarded by a lock. Init builds a
 * Config from a caller-supplied action, or from application settings and spMeta, then runs
 * Validate, and only after that stores it under its key. Instance reads the key from the current
 * request's Items, falls back to "fallback", and lazily runs a default Init when nothing is stored
 * yet. Other classes read the settings through Instance on every use, so Init must succeed before
 * any signing or logout code runs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using Common.Logging;
using ComponentSpace.SAML2.Utility;
using ALDEFEN.MinID.Core;

namespace ALDEFEN.MinID
{
    public class Config
    {
        /// <summary>
        /// Key in HttpContext.Items whose string value selects which stored Config Instance returns
        /// for the current request.
        /// </summary>
        public const string RequestItemKey = "aldefen.minid.config.key";

        private static ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Stored Configs by key; every read and write takes lock(_configs) because requests arrive
        /// on many threads.
        /// </summary>
        private static Dictionary<string,Config> _configs = new Dictionary<string, Config>();
        private static Config _fallbackConfig;
        /// <summary>
        /// Raw value as it was set; the public getter maps it to a physical path on each read.
        /// </summary>
        private string _certificateFileName;

        private Config()
        {
        }

        /// <summary>
        /// Used when Init gets no action: entity IDs and assertion consumer URLs come from spMeta,
        /// every other value from Properties.Settings.Default.
        /// </summary>
        private void InitWithLegacySettings()
        {
            this.EventLogFileName = Properties.Settings.Default.EventLogFileName;
            this.EntityID = spMeta.EntityID;
            this.EntityIDFeide = spMeta.EntityIDFeide;
            this.AssertionConsumerService = spMeta.AssertionConsumerService;
            this.AssertionConsumerServiceFeide = spMeta.AssertionConsumerServiceFeide;
            this.CertificateFileName = Properties.Settings.Default.CertificateFileName;
            this.CertificatePassword = Properties.Settings.Default.CertificatePassword;
            this.CertificateThumbprint = Properties.Settings.Default.CertificateThumbprint;
            this.ArtifactResolverUrl = Properties.Settings.Default.ArtifactResolverUrl;
            this.SLRedirectUrl = Properties.Settings.Default.SLRedirectUrl;
            this.SSORedirectUrl = Properties.Settings.Default.SSORedirectUrl;
            this.SLRedirectUrlFeide = Properties.Settings.Default.SLRedirectUrlFeide;
            this.SSORedirectUrlFeide = Properties.Settings.Default.SSORedirectUrlFeide;
            this.SymAlgKey = Properties.Settings.Default.SymAlgKey;
            this.SymAlgIV = Properties.Settings.Default.SymAlgIV;
        }

        public string EntityIDFeide { get; set; }
        public string AssertionConsumerServiceFeide { get; set; }
        public string SymAlgKey { get; set; }
        public string SymAlgIV { get; set; }

        public string EventLogFileName { get; set; }
        public string EntityID { get; set; }
        public string AssertionConsumerService { get; set; }
        public string CertificateFileName
        {
            get
            {
                // Both the "[ENV]" token and each "~/" become the site root's physical path, so
                // with a root of C:\site\ the value "~/certs/sp.pfx" reads as
                // C:\site\certs/sp.pfx; a null value stays null.
                return _certificateFileName?
                    .Replace("[ENV]", HostingEnvironment.MapPath("/"))
                    .Replace("~/", HostingEnvironment.MapPath("/"));
            }
            set
            {
                _certificateFileName = value;
            }
        }
        public string CertificatePassword { get; set; }
        public string CertificateThumbprint { get; set; }
        public string ArtifactResolverUrl { get; set; }
        public string SLRedirectUrl { get; set; }
        public string SSORedirectUrl { get; set; }
        public string SLRedirectUrlFeide { get; set; }
        public string SSORedirectUrlFeide { get; set; }

        /// <summary>
        /// Returns Config for current Http Request.
        /// If a config is not found, a default file configuration will be loaded.
        /// </summary>
        public static Config Instance
        {
            get
            {
                var key = HttpContext.Current.Items[RequestItemKey] as string
                    ?? "fallback";
                Config config;
                lock (_configs) { _configs.TryGetValue(key, out config); }

                if (config == null)
                {
                    // Builds the default config under "fallback", but the retry below still looks
                    // up the original key, so a request key that was never registered ends in the
                    // exception.
                    Init(null, "fallback");
                    lock (_configs) { _configs.TryGetValue(key, out config); }
                }
                if (config == null)
                {
                    throw new Exception($"Config Instance ({key}) is not configured!");
                }
                return config;
            }
        }

        /// <summary>
        /// Looks at the request item "aldefen.minid.config" and the static _fallbackConfig, not at
        /// the _configs dictionary.
        /// </summary>
        public static bool IsInited()
        {
            var config = HttpContext.Current.Items["aldefen.minid.config"] as Config ?? _fallbackConfig;
            return config != null;
        }

        public static void Init(Action<Config> initAction, string key = "fallback")
        {
            // When this guard passes, neither the action nor Validate runs, and nothing is stored
            // for the key that was passed in.
            if (IsInited())
            {
                _log.Debug("Config is already initialized!");
                return;
            }

            var config = new Config();
            if (initAction == null)
            {
                config.InitWithLegacySettings();
            }
            else
            {
                initAction.Invoke(config);
            }
            // Process-wide ComponentSpace setting, applied on every Init that gets past the guard
            // and before validation.
            SAML.MillisecondPrecision = false;
            // Validate throws on the first missing value, so an incomplete Config is never stored
            // and the key keeps whatever it held before.
            config.Validate();

            // Overwrites any Config already stored under the same key.
            lock (_configs) { _configs[key] = config; }
        }

        private void Validate()
        {
            if (string.IsNullOrEmpty(this.EventLogFileName))
                throw new Exception("EventLogFileName not set");
            if (string.IsNullOrEmpty(this.EntityID))
                throw new Exception("EntityId not set");
            if (string.IsNullOrEmpty(this.AssertionConsumerService))
                throw new Exception("AssertionConsumerService not set");
            // A certificate is required one way or the other: either a store thumbprint, or a file
            // name together with its password.
            if (string.IsNullOrEmpty(this.CertificateThumbprint))
            {
                if (string.IsNullOrEmpty(this.CertificateFileName))
                    throw new Exception("CertificateThumbprint is not set, and CertificateFileName not set");
                if (string.IsNullOrEmpty(this.CertificatePassword))
                    throw new Exception("CertificateThumbprint is not set, and CertificatePassword not set");
            }
            if (string.IsNullOrEmpty(this.ArtifactResolverUrl))
                throw new Exception("ArtifactResolverUrl not set");
            if (string.IsNullOrEmpty(this.SLRedirectUrl))
                throw new Exception("SLRedirectUrl not set");
            if (string.IsNullOrEmpty(this.SSORedirectUrl))
                throw new Exception("SSORedirectUrl not set");
            if (string.IsNullOrEmpty(this.SLRedirectUrlFeide))
                throw new Exception("SLRedirectUrl not set");
            if (string.IsNullOrEmpty(this.SSORedirectUrlFeide))
                throw new Exception("SSORedirectUrl not set");
        }
    }
}

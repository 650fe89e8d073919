/*
 * Gives the administrator site one shared settings object. Nearly every property reads appSettings
 * on each access and nothing is cached. The JWT members satisfy IJwtConfigurationSettings, and a
 * few values are fixed in code. Every JWT setter throws NotSupportedException, so settings come
 * only from web.config or from these literals. A value that is present but can't be converted
 * raises ConfigurationException, except IsDebug, which falls back to false.
 */
using System;
using System.Configuration;
using eDocument.Core.Web;

namespace eDocument.Server.Administrator.Common
{
    /// <summary>
    /// Raised when a setting exists but can't be converted to the type its property returns;
    /// missing settings get defaults instead.
    /// </summary>
    public class ConfigurationException : Exception
    {
        public ConfigurationException(string message) : base(message)
        {
        }
    }


    public sealed class ConfigurationSettings : IJwtConfigurationSettings
    {
        /// <summary>
        /// The only instance, since the constructor is private; it holds no fields, so sharing it
        /// shares only the lookups.
        /// </summary>
        public static readonly ConfigurationSettings Instance = new ConfigurationSettings();
                
        public string ApiUrl => 
            ConfigurationManager.AppSettings[Constants.CONFIG_API_URL];

        public int ApiTimeoutMilliseconds
        {
            get
            {
                // A missing key gives 10000000 ms, about 2.8 hours. A present value such as "30s",
                // an empty string or a number past Int32 range makes Convert throw, and that is
                // rethrown as ConfigurationException naming the key.
                object isConfigured = ConfigurationManager.AppSettings[Constants.CONFIG_SERVER_TIMEOUT_MILLISECONDS];
                if (isConfigured != null)
                {
                    try
                    {
                        int value = Convert.ToInt32(isConfigured.ToString());
                        return value;
                    }
                    catch
                    {
                        throw new ConfigurationException("Configuration is not a valid Int32: " + Constants.CONFIG_SERVER_TIMEOUT_MILLISECONDS);
                    }
                }
                else
                {
                    // Allow an internal lasting time of  ~ 3 hours (this includes form designer session timeout)
                    return 10000000;
                }
            }
        }


        /// <summary>
        /// Always true here, so the Mimelio-only fields such as the URL are never hidden.
        /// </summary>
        public bool IsMimelio
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Add support for dll legacy version. 
        /// That is, the server url (that a previous client was configured for) must match the dll version (10.xxx.y).
        /// </summary>
        public bool MatchVersion
        {
            get
            {
                // A missing key means false; Convert.ToBoolean accepts only true or false, in any
                // letter case, so "1" or "yes" becomes ConfigurationException.
                object cnf = ConfigurationManager.AppSettings["eDocument.Server.MatchVersion"];
                if (cnf != null)
                {
                    try
                    {
                        return Convert.ToBoolean(cnf);
                    }
                    catch
                    {
                        throw new ConfigurationException("Invalid parameter: eDocument.Server.MatchVersion");
                    }
                }
                else
                    return false;
            }
        }

     
        private ConfigurationSettings()
        {
        }

        public int JwtTokenLifetimeMinutes
        {
            // Lifetime is fixed at 60 minutes and no configuration key changes it.
            get => 60;
            set => throw new NotSupportedException();
        }

        public string JwtTokenKey
        {
            // Null when the key is missing; unlike the cookie names, no default is supplied here.
            get => ConfigurationManager.AppSettings[Constants.CONFIG_API_JWTTOKEN_KEY];
            set => throw new NotSupportedException();
        }

        public string JwtCookieDomain
        {
            get => ConfigurationManager.AppSettings[Constants.CONFIG_API_COOKIE_DOMAIN];
            set => throw new NotSupportedException();
        }

        public string JwtCookieName
        {
            get => ConfigurationManager.AppSettings["eDocument.Server.Administrator.JwtTokenCookieName"] ?? "token"; // value from web.config else default
            set => throw new NotSupportedException();
        }

        public string JwtAdminCookieName
        {
            get => ConfigurationManager.AppSettings["eDocument.Server.Administrator.JwtTokenAdminCookieName"] ?? "admin-token"; // value from web.config else default
            set => throw new NotSupportedException();
        }

        public bool IsAd
        {
            get => false;
            set => throw new NotSupportedException();
        }

        public string ChangeIdPortenProfileUrl
        {
            get => null;
            set => throw new NotSupportedException();
        }

        public bool IsDebug
        {
            get
            {
                // TryParse leaves isDebug false for a missing key or any text other than true or
                // false, so this getter never throws.
                bool.TryParse(ConfigurationManager.AppSettings[Constants.CONFIG_API_ISDEBUG], out var isDebug);
                return isDebug;
            }
        }
    }
}

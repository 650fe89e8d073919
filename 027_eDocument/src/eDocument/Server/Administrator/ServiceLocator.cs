/*
 * Builds a proxy for the administrator web service, with its address taken from configuration.
 * GetService joins the configured API base, an optional version segment from this assembly's file
 * version, a Services segment and the asmx name. The version text is worked out once and kept in a
 * static field shared by all calls.
 */
using System;
using System.Reflection;
using eDocument.Server.Administrator.Common;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator
{
using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
public class ServiceLocator
    {
        private static string _cachedVersion;
        private ServiceLocator() { }

        public static AdministratorService GetService()
        {
            AdministratorService sc = new AdministratorService();
            sc.Url = ConfigurationSettings.Instance.ApiUrl;
            // Ensures a trailing slash so that the segments added below join cleanly.
            if (!sc.Url.EndsWith("/")) sc.Url += "/";
            if (String.IsNullOrEmpty(_cachedVersion))
            {
                var attribute = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>();
                if (attribute != null && !String.IsNullOrEmpty(attribute.Version))
                {
                    var v = new Version(attribute.Version);
                    if (v.Revision == 0)
                        _cachedVersion = $"{v.Major}.{v.Minor}";
                    else
                        _cachedVersion = $"{v.Major}.{v.Minor}.{v.Build}";
                }
            }
            // With MatchVersion on, a base ending in /api/ becomes /api/3.2/ for version 3.2.1.0.
            if (ConfigurationSettings.Instance.MatchVersion)
                sc.Url = sc.Url + _cachedVersion + "/";
            // Adds the Services segment only when the address does not already end with it.
            if (!sc.Url.EndsWith("Services") && !sc.Url.EndsWith("Services/"))
            {
                sc.Url += "Services/";
            }

            sc.Url += "AdministratorService.asmx";
            // The configured timeout is in milliseconds, the unit the proxy's Timeout takes.
            sc.Timeout = ConfigurationSettings.Instance.ApiTimeoutMilliseconds;
            return sc;
        }
    }
}

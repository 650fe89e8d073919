using System;
using System.Reflection;
using System.Xml.Serialization;

using Brevity;

using eDocument.Core.Services.Service;

namespace eDocument.Core.Services
{
    /// <summary>
    /// Utility class for simplifying creation of clients for the backend services.
    /// </summary>
    public static class ServiceLocator
    {
        /// <summary>
        /// Get an interface to the core service.
        /// </summary>
        /// <param name="url">The base url for services. (e.g. https://belbevex.no/demo/api/)</param>
        /// <param name="matchVersion">True to add version to the path, indicating which version of the service API the client expects.</param>
        /// <returns>The core service client.</returns>
        public static Service.CoreService GetService(string url, bool matchVersion, int? timeoutMilliseconds = null)
        {
            Service.CoreService service = new Service.CoreService();
            // Without a value the client keeps its default timeout.
            if (timeoutMilliseconds.HasValue)
                service.Timeout = timeoutMilliseconds.Value;
            service.Url = GetServiceUrl(url, matchVersion, "CoreService.asmx");
            return service;
        }
        /// <summary>
        /// Get url based on service base url. The service base url should be the prefix before /Services/ (e.g. https://belbevex.no/demo/api/).
        /// </summary>
        /// <param name="url">The service base url.</param>
        /// <param name="matchVersion">Whether to add the version suffix (i.e. 8.4/) to the service base url.</param>
        /// <param name="serviceAsmx">Name of service. (Which asmx web service is this?)</param>
        /// <returns>Full url to the named service.</returns>
        public static string GetServiceUrl(string url, bool matchVersion, string serviceAsmx)
        {
            // Ensures the version or Services segment is joined after a slash, e.g. .../api
            // becomes .../api/.
            url = url.EnsureTrailing("/");
            if (matchVersion)
                url += GetInformationalVersion();
            // The check runs after the version is appended, so a base url already ending in
            // Services gets no second Services segment, e.g. .../api/Services + version gives
            // .../api/Services8.4/Services/.
            if (!url.EndsWith("Services") && !url.EndsWith("Services/"))
            {
                url += "Services/";
            }
            url += serviceAsmx;
            return url;
        }

        private static string _cachedVersion;

        // Note: returns the version WITH a trailing slash.
        private static string GetInformationalVersion()
        {
            // An empty result is never cached, so a missing or empty file version attribute is
            // looked up again on every call and null is appended.
            if (string.IsNullOrEmpty(_cachedVersion))
            {
				AssemblyFileVersionAttribute attribute = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>();
				if (attribute != null && !string.IsNullOrEmpty(attribute.Version))
				{
					Version version = new Version(attribute.Version);
					if (version.Revision == 0)
						_cachedVersion = string.Format("{0}.{1}/", version.Major, version.Minor);
					else
						_cachedVersion = string.Format("{0}.{1}.{2}/", version.Major, version.Minor, version.Build);
				}
            }
            return _cachedVersion;
        }
    }
}

using System;
using System.IO;
using System.Linq;

namespace eDocument.Tests.CoreWeb
{
    /// <summary>
    /// Runs code in an application domain of its own that reads the given configuration file, as a
    /// program reads its .config at start (app settings cannot be changed once read).
    /// </summary>
    internal static class ConfiguredDomain
    {
        /// <summary>
        /// Runs the callback there (the input in its data as "input"), then whileLoaded (if any) while the domain
        /// and its threads live on, and gives back what the callback stored with SetData under the names.
        /// </summary>
        public static object[] Run(string configFile, object input, CrossAppDomainDelegate callback, Action whileLoaded, params string[] names)
        {
            var setup = AppDomain.CurrentDomain.SetupInformation;
            setup.ConfigurationFile = configFile;
            var domain = AppDomain.CreateDomain(Path.GetFileNameWithoutExtension(configFile), null, setup);
            try
            {
                domain.SetData("input", input);
                domain.DoCallBack(callback);
                whileLoaded?.Invoke();
                return names.Select(domain.GetData).ToArray();
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public static object Input => AppDomain.CurrentDomain.GetData("input");

        public static void Set(string name, object value) => AppDomain.CurrentDomain.SetData(name, value);
    }
}

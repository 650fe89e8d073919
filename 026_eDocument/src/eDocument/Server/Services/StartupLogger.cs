/*
 * Writes startup diagnostics to the log: a banner, a check that each configuration setting can be
 * read, every app setting with sensitive-looking values masked, the full names of the given
 * assemblies, and a closing success line. Each method does nothing unless its log level is
 * enabled. The two configuration methods catch their own exceptions instead of letting them
 * propagate.
 */
namespace eDocument.Server.Services
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Reflection;
    using Api.Common;
    using Brevity;
    using global::Common.Logging;

    static class StartupLogger
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(StartupLogger).FullName);

        internal static void Init()
        {
            if (log.IsInfoEnabled)
            {
                log.Info("------------------------------------------------------------------------------");
                log.Info("belbeVex Server Services Startuplogger");
                log.Info("------------------------------------------------------------------------------");
            }
        }

        internal static void VerifyConfigurationSettings(IConfigurationSettings configurationSettings)
        {
            // Verification runs only when Fatal logging is enabled; with it off, no setting is
            // read.
            if (log.IsFatalEnabled)
            {
                try
                {
                    // Each getter is read only to see whether it throws. The first one that fails
                    // skips the rest and is logged as Fatal.
                    object dummy = configurationSettings.PdfTemplateFolder;
                    dummy = configurationSettings.InstanceFolder;
                    dummy = configurationSettings.PreviewFolder;
                    dummy = configurationSettings.TemplateVersionFolder;
                    dummy = configurationSettings.FileSystemDirectoryFolder;
                    dummy = configurationSettings.PostenEpabUrl;
                    dummy = configurationSettings.TemporaryFolder;
                    dummy = configurationSettings.XslFolder;
                    
                    
                    // This is logged at Info, so it may not appear even when Fatal is enabled.
                    log.Info("Configuration settings were successfully verified");
                }
                catch (Exception ex)
                {
                    log.Fatal("Failed to verify configuration settings: " + ex.Message, ex);
                }
            }
        }

        internal static void LogConfigurationProperties()
        {
            // Gated on Warn, yet the values themselves are written at Info.
            if (log.IsWarnEnabled)
            {
                try
                {
                    var settings = ConfigurationManager.AppSettings.AllKeys;
                    foreach (var setting in settings)
                    {
                        // Upper-casing makes the match case-insensitive, and it is a substring
                        // match: keys such as "ApiKey" or "MonkeyCount" are masked because both
                        // contain KEY.
                        var mask = setting.ToUpper();
                        // Only values whose key contains PASSWORD, CONNECTION, KEY, SECRET or TOKEN
                        // are masked. Other values are logged in full.
                        if (mask.Contains("PASSWORD") || mask.Contains("CONNECTION") || mask.Contains("KEY") || mask.Contains("SECRET") || mask.Contains("TOKEN"))
                            log.Info($"ConfigurationSetting {setting} = {ConfigurationManager.AppSettings[setting].Mask()}");
                        else
                            log.Info($"ConfigurationSetting {setting} = {ConfigurationManager.AppSettings[setting]}");
                    }
                    
                }
                catch (Exception ex)
                {
                    // An exception stops the loop, so the settings after the failing one are not
                    // logged.
                    log.Warn("Failed to verify configuration settings: " + ex.Message, ex);
                }
            }
        }

        internal static void LogAssemblyVersions(IEnumerable<Assembly> assemblies)
        {
            // A null sequence is ignored rather than throwing.
            if (assemblies == null) return;
            if (log.IsInfoEnabled)
            {
                foreach (var assembly in assemblies)
                {
                    // FullName includes version, culture and public key token, so each line
                    // identifies the exact assembly loaded.
                    log.Info("Assembly " + assembly.FullName);
                }
            }
        }

        internal static void LogSuccessfullStart()
        {
            if (log.IsInfoEnabled)
            {
                log.Info("belbeVex Server Services successfully initialized");
                log.Info("------------------------------------------------------------------------------");
            }
        }
    }
}

/*
 * Runs startup checks once. It initialises configuration with a fallback when nothing has done so
 * yet, requires five settings to be non-empty, and then writes a startup banner to the event log.
 * IsValidated makes later calls return at once. Because the flag is set only after every check
 * passes, a call that threw runs all the checks again the next time.
 */
using Common.Logging;
using System;
using System.Configuration;
using System.Reflection;

namespace ALDEFEN.MinID.Core
{
    public static class Validator
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static bool IsValidated { get; set; }

        public static void SetupAndValidate()
        {
            if (IsValidated)
                return;

            // This must happen before ValidateSettings, because every check reads Config.Instance.
            if (!Config.IsInited())
            {
                Config.Init(null, "fallback");
            }

            ValidateSettings();
            SetupLogging();
            IsValidated = true;
            log.Info("Startup validation OK");
        }

        private static void ValidateSettings()
        {
            // The checks stop at the first empty setting and throw ConfigurationErrorsException
            // with a message that names that setting.
            if (String.IsNullOrEmpty( Config.Instance.EventLogFileName))
            {
                throw new ConfigurationErrorsException("'EventLogFileName' is not set in web.config.");
            }
            if (String.IsNullOrEmpty(Config.Instance.EntityID))
            {
                throw new ConfigurationErrorsException("'NameId' is not set in aldefen.minid.spmeta.config");
            }
            if (String.IsNullOrEmpty(Config.Instance.AssertionConsumerService))
            {
                throw new ConfigurationErrorsException("'AssertionConsumerUrl' is not set in aldefen.minid.spmeta.config");
            }
            if (String.IsNullOrEmpty(Config.Instance.CertificateFileName))
            {
                throw new ConfigurationErrorsException("'CertificateFileName' is not set in web.config");
            }
            if (String.IsNullOrEmpty(Config.Instance.CertificatePassword))
            {
                throw new ConfigurationErrorsException("'CertificatePassword' is not set in web.config");
            }
        }

        private static void SetupLogging()
        {
            EventLogger.SetupLog4Net();
            EventLogger.Log("********** APPLICATION STARTUP **********");
        }
    }
}

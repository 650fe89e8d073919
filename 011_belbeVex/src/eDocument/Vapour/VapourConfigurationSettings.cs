/*
 * Holds the settings for one Vapour instance. It starts from built-in defaults, which
 * ReadFromConfigFile overwrites from appSettings. Reading runs in a fixed order: tokens, URLs,
 * timeouts, then base path. The first missing or malformed required value throws
 * ArgumentException, and later groups stay unread. Token, URLs and base path are required, while
 * the timeouts and scheduler cron fall back to defaults when blank. Every value read except the
 * tokens is written to the log.
 */
using System;
using System.Configuration;
using Common.Logging;

namespace eDocument.Vapour
{
    /// <summary>
    /// Snapshot of configuration for this Vapour-Instance.
    /// </summary>
    public class VapourConfigurationSettings
    {
        // Defaults
        private const int DEFAULT_PING_INTERVAL_SECONDS = 60;
        /// <summary>
        /// The connection and disconnect timeouts are in seconds, while the reconnect delay below
        /// is in minutes.
        /// </summary>
        private const int DEFAULT_CONNECTION_TIMEOUT_SECONDS = 600;
        private const int DEFAULT_DISCONNECT_TIMEOUT_SECONDS = 600;
        private const int DEFAULT_RECONNECT_AFTER_MINUTES = 5;

        private static readonly ILog Log = LogManager.GetLogger<VapourConfigurationSettings>();

        #region Fields, read from config file.

        /// <summary>
        /// The base path to use.
        /// </summary>
        public string BasePath { get; set; }

        /// <summary>
        /// Seconds between ping messages.
        /// </summary>
        public int PingIntervalSeconds { get; set; }

        /// <summary>
        /// Seconds to wait for the connection to be established.
        /// </summary>
        public int? ConnectionTimeoutSeconds { get; set; }

        /// <summary>
        /// Seconds to wait for the connection to be closed.
        /// </summary>
        public int? DisconnectTimeoutSeconds { get; set; }

        /// <summary>
        /// Cron expression for the scheduler.
        /// </summary>
        public string SchedulerCron { get; set; }

        /// <summary>
        /// Minutes to wait before reconnect.
        /// </summary>
        public int ReconnectAfterMinutes { get; set; }

        /// <summary>
        /// The URL to the vault to use.
        /// </summary>
        public string VaultUrl { get; set; }

        /// <summary>
        /// The URL of the Vapour API to use.
        /// </summary>
        public string ApiUrl { get; set; }

        /// <summary>
        /// Vault token
        /// </summary>
        public string VaultToken { get; set; }

        /// <summary>
        /// Api token
        /// </summary>
        public string ApiToken { get; set; }

        #endregion

        /// <summary>
        /// Constructing the configuration with default values.
        /// </summary>
        public VapourConfigurationSettings()
        {
            // These defaults hold when ReadFromConfigFile is never called; ReadTimeouts applies
            // the same values again for blank keys.
            PingIntervalSeconds = DEFAULT_PING_INTERVAL_SECONDS;
            ConnectionTimeoutSeconds = DEFAULT_CONNECTION_TIMEOUT_SECONDS;
            DisconnectTimeoutSeconds = DEFAULT_DISCONNECT_TIMEOUT_SECONDS;
            ReconnectAfterMinutes = DEFAULT_RECONNECT_AFTER_MINUTES;
        }

        /// <summary>
        /// Reads the tokens from config file
        /// </summary>
        public void ReadFromConfigFile()
        {
            // Order matters: a bad token throws before the URLs, timeouts or base path are read,
            // so those keep their earlier values.
            ReadTokens();
            ReadUrls();
            ReadTimeouts();
            ReadPaths();
        }

        private void ReadPaths()
        {
            // A missing key reads as null and fails the check below, just as an empty or
            // whitespace value does.
            BasePath = ConfigurationSettings.AppSettings["basePath"];

            if (string.IsNullOrWhiteSpace(BasePath))
                throw new ArgumentException("basePath must have a value");

            Log.Info("Setting: BasePath = " + BasePath);
        }

        private void ReadTimeouts()
        {
            // Ping
            int pingIntervalSeconds = DEFAULT_PING_INTERVAL_SECONDS;

            // A missing or blank key keeps the default of 60. int.TryParse sets the variable to 0
            // when parsing fails, so a non-blank value like "abc" yields 0, not 60.
            if (!string.IsNullOrWhiteSpace(ConfigurationSettings.AppSettings["pingIntervalSeconds"]))
                int.TryParse(ConfigurationSettings.AppSettings["pingIntervalSeconds"], out pingIntervalSeconds);

            PingIntervalSeconds = pingIntervalSeconds;
            Log.Info($"Setting: pingIntervalSeconds = {PingIntervalSeconds}");


            // Websocket/Connect timeout
            int connectionTimeoutSeconds = DEFAULT_CONNECTION_TIMEOUT_SECONDS;

            // The same rule applies here: blank keeps 600, and unparsable text gives 0. The
            // property is nullable, but this path always assigns a number.
            if (!string.IsNullOrWhiteSpace(ConfigurationSettings.AppSettings["connectionTimeoutSeconds"]))
                int.TryParse(ConfigurationSettings.AppSettings["connectionTimeoutSeconds"], out connectionTimeoutSeconds);

            ConnectionTimeoutSeconds = connectionTimeoutSeconds;
            Log.Info($"Setting: connectionTimeoutSeconds = {ConnectionTimeoutSeconds}");


            // Websocket/Disconnect timeout
            int disconnectTimeoutSeconds = DEFAULT_DISCONNECT_TIMEOUT_SECONDS;

            if (!string.IsNullOrWhiteSpace(ConfigurationSettings.AppSettings["disconnectTimeoutSeconds"]))
                int.TryParse(ConfigurationSettings.AppSettings["disconnectTimeoutSeconds"], out disconnectTimeoutSeconds);

            DisconnectTimeoutSeconds = disconnectTimeoutSeconds;
            Log.Info($"Setting: disconnectTimeoutSeconds = {DisconnectTimeoutSeconds}");


            // ReconnectAfter
            int reconnectAfterMinutes = DEFAULT_RECONNECT_AFTER_MINUTES;

            // A blank value keeps 5 minutes, and unparsable text gives 0.
            if (!string.IsNullOrWhiteSpace(ConfigurationSettings.AppSettings["reconnectAfterMinutes"]))
                int.TryParse(ConfigurationSettings.AppSettings["reconnectAfterMinutes"], out reconnectAfterMinutes);

            ReconnectAfterMinutes = reconnectAfterMinutes;
            Log.Info($"Setting: reconnectAfterMinutes = {ReconnectAfterMinutes}");

            // -- Scheduler -- //
            string schedulerCron = "0 0 4 * * ?"; // Default value if the config does not set it

            // Any non-blank text replaces the default cron unchecked; it is only logged here.
            if (!string.IsNullOrWhiteSpace(ConfigurationSettings.AppSettings["schedulerCron"]))
                schedulerCron = ConfigurationSettings.AppSettings["schedulerCron"];

            SchedulerCron = schedulerCron;
            Log.Info($"Setting: schedulerCron = {SchedulerCron}");
            // -- Scheduler -- //
        }

        private void ReadUrls()
        {
            ApiUrl = ConfigurationSettings.AppSettings["apiUrl"];
            VaultUrl = ConfigurationSettings.AppSettings["vaultUrl"];


            // Both URLs are checked before either is changed, and a missing apiUrl is reported
            // before vaultUrl.
            if (string.IsNullOrWhiteSpace(ApiUrl))
                throw new ArgumentException("apiUrl must have a value");

            if (string.IsNullOrWhiteSpace(VaultUrl))
                throw new ArgumentException("vaultUrl must have a value");

            // A URL without a trailing slash gets one appended; one already ending in "/" is left
            // unchanged.
            if (!ApiUrl.EndsWith("/"))
                ApiUrl += "/";

            if (!VaultUrl.EndsWith("/"))
                VaultUrl += "/";

            Log.Info("Setting: ApiUrl = " + ApiUrl);
            Log.Info("Setting: VaultUrl = " + VaultUrl);
        }

        private void ReadTokens()
        {
            // The setting holds two GUIDs joined by a single dot.
            string token = ConfigurationSettings.AppSettings["token"];

            if (string.IsNullOrWhiteSpace(token))
                throw new ArgumentException("token must have value", nameof(token));

            // RemoveEmptyEntries drops empty segments. So "a..b" still gives two parts, while
            // "a.b.c" gives three and fails the length check.
            string[] tokens = token.Split(new[] {"."}, StringSplitOptions.RemoveEmptyEntries);

            if (tokens.Length != 2)
                throw new ArgumentException("token must have format <value>.<value>", nameof(token));

            // Both parts must parse before any property is assigned, so a failure leaves both
            // token properties untouched.
            if (!Guid.TryParse(tokens[0], out Guid vaultToken))
                throw new ArgumentException("token must have format <guid>.<guid>, first guid failed", nameof(token));

            if (!Guid.TryParse(tokens[1], out Guid apiToken))
                throw new ArgumentException("token must have format <guid>.<guid>, second guid failed", nameof(token));

            ApiToken = vaultToken.ToString();
            VaultToken = apiToken.ToString();
        }
    }
}

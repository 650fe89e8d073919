/*
 * Supplies the server's configuration as typed properties. Almost all of them read appSettings
 * through ConfigurationManager on each access, and only the IsAd result is cached. Every folder
 * property is BaseFolder plus a fixed subfolder name and a trailing backslash, and throws whenever
 * the base folder key is missing. A missing or malformed key gives, depending on the property, a
 * built-in default, null, false, zero or an exception. DatabaseConnectionString is the only
 * property that can be assigned; each other setter throws NotSupportedException.
 */
using eDocument.Api.Common;
using eDocument.Core.Web;
using System;
using System.Configuration;
using System.DirectoryServices;
using System.Security;
using System.Security.Cryptography;
using System.Web.Configuration;

namespace eDocument.Server.Common
{
	public class ServerConfigurationSettings : IConfigurationSettings, IJwtConfigurationSettings
	{
		/// <summary>
		/// The settings for code that has no container at hand (the template repository's licence
		/// check); every value is read from appSettings, so this instance reads the same as any other.
		/// </summary>
		public static IConfigurationSettings Instance = new ServerConfigurationSettings();

		/// <summary>
		/// Holds the IsAd answer for this instance only; null means the web configuration has not
		/// been read yet.
		/// </summary>
		private bool? _isAd = null;

		/// <summary>
		/// Only the const keys can be used where a compile-time constant is required, such as
		/// switch labels or attribute arguments.
		/// </summary>
		internal static class ConfigKeys
		{
			public const string CONFIG_USE_OIDC = "eDocument.Api.IdPorten.UseOidc";

			public readonly static string CONFIG_PRIRORO_BASE_FOLDER = "eDocument.Server.BaseFolder";

			public readonly static string CONFIG_POSTEN_EPAB_URL = "eDocument.Server.PostenElektroniskPostAdresseBokUrl";
			public const string DEFAULT_POSTEN_EPAB_URL = "https://www.bring.no/radgivning/sende-noe/adressetjenester/postnummer/_/attachment/download/7f0186f6-cf90-4657-8b5b-70707abeb789:676b821de9cff02aaa7a009daf0af8a2a346a1bc/Postnummerregister-ansi.txt";

			public readonly static string CONFIG_UPDATE_PREFILLDATA_ON_SAVE = "eDocument.Server.UpdatePrefillDataOnSave";

			public readonly static string CONFIG_TEMPLATEREPOSITORYSYNC_CRON = "eDocument.Server.TemplateRepositorySyncCron";
			/// <summary>
			/// Six fields, seconds first, with "?" in the day-of-week field.
			/// </summary>
			public const string DEFAULT_TEMPLATEREPOSITORYSYNC_CRON = "0 0 4 * * ?"; // Every day at 04:00
			
			public const string CONFIG_DEFAULTXMLVERSION = "eDocument.Server.DefaultXmlVersion";

			public readonly static string CONFIG_VAULT_URL = "eDocument.Server.VaultUrl";

			/// <summary>
			/// Prefix for the per-customer keys built in TrustedTokenAppKey.
			/// </summary>
			public const string CONFIG_ROOT_KEY = "eDocument.Api.";

			public const string CONFIG_COREMODEL_ENCRYPTIONKEYPATH = "eDocument.Api.ModelKeyPath";

			public readonly static string CONFIG_SMTPHOST = "eDocument.Api.SmtpHost";

			public const string CONFIG_CORS_ORIGINS = "eDocument.Api.CorsOrigins";

			public const string CONFIG_TRUSTED_APP_TOKEN = "eDocument.Api.TrustedAppToken";

			public const string CONFIG_ISDEBUG = "eDocument.Api.IsDebug";

			public const string CONFIG_ALLOW_ANON = "eDocument.Api.AllowAnon";

			public const string CONFIG_MOCK_IDPORTEN = "eDocument.Api.MockIdPorten";

			public const string CONFIG_MOCK_IDPORTEN_URL = "eDocument.Api.MockIdPortenUrl";

			public const string CONFIG_DEFAULT_JWTTOKEN_LIFETIME_MINUTES = "eDocument.Api.JwtTokenLifetimeMinutes";

			public const string CONFIG_BROWSERCACHE_LIFETIME_MINUTES = "eDocument.Api.BrowserCacheMinutes";

			public const string CONFIG_JWTTOKEN_KEY = "eDocument.Api.JwtTokenKey";

			public const string CONFIG_JWTTOKEN_COOKIENAME = "eDocument.Api.JwtTokenCookieName";

			public const string CONFIG_JWTTOKEN_ADMINCOOKIENAME = "eDocument.Api.JwtTokenAdminCookieName";

			public const string CONFIG_COOKIE_DOMAIN = "eDocument.Api.CookieDomain";

			public const string CONFIG_VAULT_TOKEN_KEY = "eDocument.Api.VaultTokenKey";

			public const string CONFIG_USE_DATABASE_SYSTEM_TEXTS = "eDocument.Api.UseDatabaseSystemTexts";
			
			public readonly static string CONFIG_LOGOURL = "eDocument.Api.LogoUrl";
		}

		public string DatabaseConnectionString { get; set; }

		public string BaseFolder
		{
			get
			{
				// Read on every access, so each folder property below reads appSettings again and
				// throws the same missing-configuration exception when the key is absent.
				var baseFolder = ConfigurationManager.AppSettings[ConfigKeys.CONFIG_PRIRORO_BASE_FOLDER];
				if (baseFolder != null)
				{
					var s = baseFolder.ToString();
					try
					{
						// A bare drive such as D: becomes D:\ here; the general case below gives
						// the same result.
						if(s.Length == 2 && s[1] == ':')
						{
							// Root of logical unit
							if (!s.EndsWith("\\")) { s += "\\"; }
							return s;
						}
						
						// Example: D:\data returns D:\data\ and an empty value returns a single
						// backslash. The path is not checked against the disk here.
						if (!s.EndsWith("\\")) { s += "\\"; }
						return s;
					}
					catch
					{
						throw new Exception("Invalid configuration: " + ConfigKeys.CONFIG_PRIRORO_BASE_FOLDER + ". The path specified is invalid or does not exist: " + s);
					}
				}
				else
				{
					throw new Exception("Missing configuration: " + ConfigKeys.CONFIG_PRIRORO_BASE_FOLDER);
				}
			}
		}

		public string TemplateVersionFolder
		{
			get
			{
				// Example: BaseFolder "D:\priroRo\" gives "D:\priroRo\eDocumentTemplateVersion\"; the
				// folder is not created or checked here.
				var templateVersionFolder = BaseFolder + "eDocumentTemplateVersion";
				return templateVersionFolder + "\\";
			}
		}

		public string CoreModelFolder
		{
			get
			{
				var coreModelFolder = BaseFolder + "CoreModel";
				return coreModelFolder + "\\";
			}
		}

		public string PaymentModelFolder
		{
			get
			{
				var paymentModelFolder = BaseFolder + "PaymentModel";
				return paymentModelFolder + "\\";
			}
		}
		public string AttachmentRepositoryFolder
		{
			get
			{
				// GetSignerInfo searches for its XAdES files directly in this folder.
				var attachmentRepositoryFolder = BaseFolder + "AttachmentRepository";
				return attachmentRepositoryFolder + "\\";
			}
		}

		public string PreviewFolder
		{
			get
			{
				var previewFolder = BaseFolder + "eDocumentPreview";
				return previewFolder + "\\";
			}
		}

		public string InstanceFolder
		{
			get
			{
				var previewFolder = BaseFolder + "eDocumentInstance";
				return previewFolder + "\\";
			}
		}

		public string ResourceFolder
		{
			get
			{
				var previewFolder = BaseFolder + "Resource";
				return previewFolder + "\\";
			}
		}

		public string XslFolder
		{
			get
			{
				var previewFolder = BaseFolder + "Xsl";
				return previewFolder + "\\";
			}
		}

		public string FileSystemDirectoryFolder
		{
			get
			{
				var fileSystemDirectoryFolder = BaseFolder + "FileSystemDirectory";
				return fileSystemDirectoryFolder + "\\";
			}
		}

		public string TemporaryFolder
		{
			get
			{
				var temporaryFolder = BaseFolder + "TemporaryFolder";
				return temporaryFolder + "\\";
			}
		}

		public string PdfTemplateFolder
		{
			get
			{
				var temporaryFolder = BaseFolder + "MimelioBlankettFolder";
				return temporaryFolder + "\\";
			}
		}

		public Uri PostenEpabUrl
		{
			get
			{
				// A missing key gives the built-in default address. A present value that does not
				// form an absolute URI, an empty string included, throws with the key and the
				// value in the message.
				var _url = ConfigurationManager.AppSettings[ConfigKeys.CONFIG_POSTEN_EPAB_URL];
				if (_url != null)
				{
					try
					{
						var uri = new Uri(_url.ToString());
						return uri;
					}
					catch
					{
						throw new Exception("Invalid configuration: " + ConfigKeys.CONFIG_POSTEN_EPAB_URL + ". The url specified is not valid: " + _url);
					}
				}
				else
				{
					return new Uri(ConfigKeys.DEFAULT_POSTEN_EPAB_URL);
				}
			}
		}

		public string TemplateRepositorySyncCronExpression
		{
			get
			{
				// The default applies only when the key is absent; an empty value is returned as
				// an empty string.
				return ConfigurationManager.AppSettings[ConfigKeys.CONFIG_TEMPLATEREPOSITORYSYNC_CRON] ?? ConfigKeys.DEFAULT_TEMPLATEREPOSITORYSYNC_CRON;
			}
		}

		public string DefaultXmlVersion
		{
			get
			{
				// Null when the key is absent; no default is applied.
				return ConfigurationManager.AppSettings[ConfigKeys.CONFIG_DEFAULTXMLVERSION];
			}
		}

		public bool UpdatePrefillDataOnSave
		{
			get
			{
				var setting = ConfigurationManager.AppSettings[ConfigKeys.CONFIG_UPDATE_PREFILLDATA_ON_SAVE];
				if (setting != null)
				{
					try
					{
						// Convert.ToBoolean accepts true or false in any case, with surrounding
						// spaces. A value such as "1" or "yes" throws here, and a missing key
						// returns true.
						return Convert.ToBoolean(setting);
					}
					catch
					{
						throw new Exception("Invalid configuration: " + ConfigKeys.CONFIG_UPDATE_PREFILLDATA_ON_SAVE);
					}
				}

				return true;
			}
		}

		public string MasterUrl
		{
			get
			{
				var url = ConfigurationManager.AppSettings["eDocument.Api.MasterUrl"];
				if (string.IsNullOrWhiteSpace(url))
					url = "https://api.formsmaster.example/";
				else if (!url.EndsWith("/")) url += "/";

				return url;
			}
		}

		public string CorsOrigins
		{
			get => ConfigurationManager.AppSettings[ConfigKeys.CONFIG_CORS_ORIGINS];
		}

		public int JwtTokenLifetimeMinutes
		{
			get
			{
				// The literal key equals ConfigKeys.CONFIG_DEFAULT_JWTTOKEN_LIFETIME_MINUTES but
				// does not refer to it. A missing or non-numeric value leaves the out value at 0.
				int.TryParse(ConfigurationManager.AppSettings["eDocument.Api.JwtTokenLifetimeMinutes"], out var value);
				return value;
			}
			// Assigning throws, so the value can only come from appSettings.
			set { throw new NotSupportedException(); }
		}

		public string JwtTokenKey
		{
			get
			{
				return ConfigurationManager.AppSettings["eDocument.Api.JwtTokenKey"];
			}
			set { throw new NotSupportedException(); }
		}

		public string JwtCookieDomain
		{
			get
			{
				return ConfigurationManager.AppSettings["eDocument.Api.CookieDomain"];
			}
			set { throw new NotSupportedException(); }
		}

		public string AllowAnon
		{
			get => ConfigurationManager.AppSettings["eDocument.Api.AllowAnon"];
		}

		public bool UseDatabaseSystemTexts
		{
			get
			{
				// bool.TryParse leaves false for a missing key or text such as "1", so only true
				// in any case turns this on.
				bool.TryParse(ConfigurationManager.AppSettings[ConfigKeys.CONFIG_USE_DATABASE_SYSTEM_TEXTS], out var value);
				return value;
			}
		}

		public bool IsAd
		{
			get
			{
				if (_isAd != null) return _isAd.Value;
				// Reads the authentication mode from the application root's web configuration once
				// per instance. The shared Instance keeps its first answer for as long as that
				// object is used.
				var config = WebConfigurationManager.OpenWebConfiguration("~");
				var authSection = (AuthenticationSection)config.GetSection("system.web/authentication");
				// Any mode other than Windows, such as Forms or None, gives false.
				_isAd = authSection.Mode == AuthenticationMode.Windows;
				return _isAd.Value;
			}
			set { throw new NotSupportedException(); }
		}

		public string ChangeIdPortenProfileUrl
		{
			get { return ConfigurationManager.AppSettings.Get("Garnoto.ChangeIdPortenProfileUrl"); }
			set { throw new NotSupportedException(); }
		}

		public int BrowserCacheLifetimeMinutes {
			get {
				// Falls back to 60 only when the value is missing or not an integer; "0" or a
				// negative number is returned as is.
				if (!int.TryParse(ConfigurationManager.AppSettings[ConfigKeys.CONFIG_BROWSERCACHE_LIFETIME_MINUTES], out var value))
					value = 60;
				return value;
			}
		}

		public string VaultUrl
		{
			get
			{
				return ConfigurationManager.AppSettings[ConfigKeys.CONFIG_VAULT_URL];
			}
			set { throw new NotSupportedException(); }
		}
		
		public string PrefillKey { 
			get {
				return ConfigurationManager.AppSettings["eDocument.Api.Prefill.Key"];
			}
		}
		public string PrefillAudience {
			get {
				return ConfigurationManager.AppSettings["eDocument.Api.Prefill.Audience"];
			}
		}
		public string PrefillIssuer {
			get {
				return ConfigurationManager.AppSettings["eDocument.Api.Prefill.Issuer"];
			}
		}

		public string CaseImapHost
		{
			get
			{
				return ConfigurationManager.AppSettings["eDocument.Api.Case.Imap.Host"];
			}
		}
		public string CaseImapCronSchedule
		{
			get
			{
				return ConfigurationManager.AppSettings["eDocument.Api.Case.Imap.CronSchedule"];
			}
		}
		public int CaseImapPort
		{
			get
			{
				// Convert.ToInt32 returns 0 for a missing key and throws FormatException for
				// non-numeric text, with no key name in the message.
				return Convert.ToInt32(ConfigurationManager.AppSettings["eDocument.Api.Case.Imap.Port"]);
			}
		}
		public bool CaseImapUseSsl
		{
			get
			{
				// Convert.ToBoolean returns false for a missing key and throws on text other than
				// true or false.
				return Convert.ToBoolean(ConfigurationManager.AppSettings["eDocument.Api.Case.Imap.UseSsl"]);
			}
		}
		public bool CaseImapIgnoreCert
		{
			get
			{
				return Convert.ToBoolean(ConfigurationManager.AppSettings["eDocument.Api.Case.Imap.IgnoreCert"]);
			}
		}
		public string CaseImapUsername
		{
			get
			{
				return ConfigurationManager.AppSettings["eDocument.Api.Case.Imap.Username"];
			}
		}
		public string CaseImapPassword
		{
			get
			{
				return ConfigurationManager.AppSettings["eDocument.Api.Case.Imap.Password"];
			}
		}

        public string SmtpHost
        {
            get
            {
                return ConfigurationManager.AppSettings[ConfigKeys.CONFIG_SMTPHOST];
            }
        }

        public string MailFromAddress
        {
            get
            {
                return ConfigurationManager.AppSettings["eDocument.Api.Case.Mail.From.Address"];
            }
        }
        public string MailFromDisplayName
        {
            get
            {
                return ConfigurationManager.AppSettings["eDocument.Api.Case.Mail.From.DisplayName"];
            }
        }
        
        public string InstanceUrl
        {
            get
            {
                return ConfigurationManager.AppSettings["eDocument.Api.InstanceUrl"];
            }
        }

		public bool IsCloud
		{
			get
			{
				var secretKey = ConfigurationManager.AppSettings["eDocument.Api.SecretCloudKey"];
				// Ordinal, case-sensitive equality against the fixed text; a missing key gives
				// false.
				return secretKey == "SECRET_CLOUD_KEY_PLACEHOLDER";
			}
			set => throw new NotSupportedException();
		}

		public RSACryptoServiceProvider CoreModelKey {
			get
			{
				// Both accessors throw, so callers reach the model key only through
				// CoreModelKeyPath.
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public string CoreModelKeyPath {
			get
			{
				return ConfigurationManager.AppSettings[ConfigKeys.CONFIG_COREMODEL_ENCRYPTIONKEYPATH];
			}
			set { throw new NotSupportedException(); }
		}

		public bool IsDebug
		{
			get
			{
				bool.TryParse(ConfigurationManager.AppSettings[ConfigKeys.CONFIG_ISDEBUG], out var value);
				return value;
			}
		}

		public string TrustedAppToken
		{
			get => ConfigurationManager.AppSettings[ConfigKeys.CONFIG_TRUSTED_APP_TOKEN];
		}

		/// <summary>
		/// Decoded again on every access. A missing key makes Convert.FromBase64String throw
		/// ArgumentNullException, and malformed text throws FormatException.
		/// </summary>
		public byte[] VaultTokenKey => Convert.FromBase64String(ConfigurationManager.AppSettings[ConfigKeys.CONFIG_VAULT_TOKEN_KEY]);

		public string MockIdPortenUrl => ConfigurationManager.AppSettings[ConfigKeys.CONFIG_MOCK_IDPORTEN_URL];

		public bool MockIdPorten
		{
			get
			{
				bool.TryParse(ConfigurationManager.AppSettings[ConfigKeys.CONFIG_MOCK_IDPORTEN], out var value);
				return value;
			}
		}

		public string JwtCookieName
		{
			// The fallback applies only when the key is absent; an empty value yields an empty
			// cookie name.
			get { return ConfigurationManager.AppSettings[ConfigKeys.CONFIG_JWTTOKEN_COOKIENAME] ?? "token"; }
			set { throw new NotSupportedException(); }
		}

		public string JwtAdminCookieName
		{
			get { return ConfigurationManager.AppSettings[ConfigKeys.CONFIG_JWTTOKEN_ADMINCOOKIENAME] ?? "admin-token"; }
			set { throw new NotSupportedException(); }
		}

		public bool CreateApiStateTasks
		{
			get
			{
				// Fixed at false whatever the configuration holds.
				return false;
			}
			set { throw new NotSupportedException(); }
		}

		public bool UseOidc
		{
			get
			{
				bool.TryParse(ConfigurationManager.AppSettings[ConfigKeys.CONFIG_USE_OIDC], out var value);
				return value;
			}
			set => throw new NotSupportedException();
		}

		public string TrustedTokenAppKey(string customerUsername, string category)
		{
			// Example: customer "c1" and category "Sms" read the key
			// "eDocument.Api.Customer-c1.TrustedToken.Sms"; a missing key returns null.
			var key = ConfigKeys.CONFIG_ROOT_KEY + "Customer-" + customerUsername + ".TrustedToken." + category;
			return ConfigurationManager.AppSettings[key];
		}

		public bool IsKommuneVaapenImageUrlSet
		{
			get
			{
				// True only for a non-empty value, while KommuneVaapenImageUrl throws only when
				// the key is absent. An empty value therefore makes this false while that getter
				// returns "/".
				return !String.IsNullOrEmpty(ConfigurationManager.AppSettings[ConfigKeys.CONFIG_LOGOURL]);
			}
		}

		public string KommuneVaapenImageUrl
		{
			get
			{
				var url = ConfigurationManager.AppSettings[ConfigKeys.CONFIG_LOGOURL];
				if (url == null)
				{
					throw new Exception("Missing configuration: " + ConfigKeys.CONFIG_LOGOURL);
				}
				else
				{
					var s = url.ToString();
					if (!s.EndsWith("/"))
					{
						s += "/";
					}
					return s;
				}
			}
		}
	}
}

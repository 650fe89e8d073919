/*
 * Exposes typed application settings through one shared instance. Each property reads its key from
 * AppSettings again on every access, with no caching. A missing key throws "Missing
 * configuration", and a value that fails parsing or checks throws "Invalid configuration". The
 * directory and URL values get a trailing separator, so callers can append names directly.
 */
using System;
using System.IO;
using System.Web.Configuration;

namespace eDocument.Server.Mimelio.Common
{
	/// <summary>
	/// An application specific class containing application setting constants and methods used to read/get these.
	/// Also acts as singleton
	/// </summary>
	internal class ConfigurationSettings
	{
		/// <summary>
		/// The private constructor makes the static instance field the only object of this class.
		/// </summary>
		private ConfigurationSettings()
		{
		}

		public static ConfigurationSettings Instance
		{
			get
			{
				return instance;
			}
		}

		public string DatabaseConnectionString
		{
			get
			{
				object o = System.Configuration.ConfigurationManager.AppSettings[Constants.CONFIG_DBCONN];

				if (o != null)
				{
					return o.ToString();
				}
				else
				{
					throw new Exception("Missing configuration: " + Constants.CONFIG_DBCONN);
				}
			}
		}

		public string XftDirectory
		{
			get
			{
				object o = System.Configuration.ConfigurationManager.AppSettings[Constants.CONFIG_XFTDIRECTORY];
				if (o != null)
				{
					string directory = o.ToString();

					try
					{
						// The directory must exist when the property is read, not only when the
						// value is later used.
						bool exists = Directory.Exists(directory);

						if (!exists)
							throw new Exception("Invalid configuration: " + Constants.CONFIG_XFTDIRECTORY + ". The path specified is invalid or does not exist: " + directory);

						// Check if ends with '\'
						if (!directory.EndsWith("\\"))
							directory += "\\";

						// For example, a configured "C:\xft" is returned as "C:\xft\".
						return directory;
					}
					catch
					{
						// Every exception from the try block is replaced by this message,
						// including the one thrown for a missing directory.
						throw new Exception("Invalid configuration: " + Constants.CONFIG_XFTDIRECTORY + ". The path specified is invalid or does not exist: " + directory);
					}
				}
				else
				{
					throw new Exception("Missing configuration: " + Constants.CONFIG_XFTDIRECTORY);
				}
			}
		}

		public Guid MimelioConsumerID
		{
			get
			{
				object o = System.Configuration.ConfigurationManager.AppSettings[Constants.CONFIG_MIMELIOCONSUMERID];
				if (o != null)
				{
					try
					{
						Guid g = new Guid(o.ToString());
						return g;
					}
					catch
					{
						throw new Exception("Invalid configuration: " + Constants.CONFIG_MIMELIOCONSUMERID + ". The ID specified is not a valid Guid.");
					}
				}
				else
				{
					throw new Exception("Missing configuration: " + Constants.CONFIG_MIMELIOCONSUMERID);
				}
			}
		}

		public bool IsKommuneVaapenImageUrlSet
		{
			get
			{
				// This never throws, unlike KommuneVaapenImageUrl, and it treats an empty value as
				// not set. Callers can check it before reading the URL.
				return !String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings[Constants.CONFIG_LOGOURL]);
			}
		}

		public string KommuneVaapenImageUrl
		{
			get
			{
				object o = System.Configuration.ConfigurationManager.AppSettings[Constants.CONFIG_LOGOURL];

				if (o == null)
					throw new Exception("Missing configuration: " + Constants.CONFIG_LOGOURL);

				// An empty value passes the null check and comes back as "/".
				string s = o.ToString();

				if (!s.EndsWith("/"))
					s += "/";

				return s;
			}
		}

		public int PerformImportHour
		{
			get
			{
				object o = System.Configuration.ConfigurationManager.AppSettings[Constants.CONFIG_MIMELIO_PERFORMIMPORTHOUR];
				int value = -1;

				if (o == null)
					throw new Exception("Missing configuration: " + Constants.CONFIG_MIMELIO_PERFORMIMPORTHOUR);

				try
				{
					// "3" gives 3, while "abc" throws and is reported below. There is no range
					// check, so any int value is accepted.
					value = Convert.ToInt32(o);
				}
				catch
				{
					throw new Exception("Invalid configuration: " + Constants.CONFIG_MIMELIO_PERFORMIMPORTHOUR + ": " + (o != null ? o.ToString() : null));
				}

				return value;
			}
		}

		/// <summary>
		/// Static readonly initialisation creates the single instance once, before Instance first
		/// returns it.
		/// </summary>
		private static readonly ConfigurationSettings instance = new ConfigurationSettings();
	}
}

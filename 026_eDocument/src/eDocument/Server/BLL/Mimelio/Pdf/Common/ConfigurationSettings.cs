/*
 * Singleton that supplies the PDF page rectangle (left, bottom, width, height) from appSettings
 * and falls back to built-in defaults when a key is absent. Each property rereads appSettings on
 * every get instead of caching the value. A key that is present but not an integer raises an
 * exception naming that key.
 */
using System;
using System.Configuration;

namespace eDocument.Server.BLL.Mimelio.Pdf.Common
{
	/// <summary>
	/// ConfigurationSettings is a singleton that can be used for accessing the application settings for this package.
	/// </summary>
	internal class ConfigurationSettings
	{
		private ConfigurationSettings()
		{
		}

		/// <summary>
		/// Instance is the single instance to be used for accessing this object.
		/// </summary>
		public static ConfigurationSettings Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// Created eagerly by the static initializer, so Instance never returns null.
		/// </summary>
		private static readonly ConfigurationSettings instance = new ConfigurationSettings();

		/// <summary>
		/// These fallbacks apply only when the matching appSettings key is absent; an empty value
		/// still goes through parsing and throws.
		/// </summary>
		private const int DEFAULT_PAGERECT_BOTTOM = -10;
		private const int DEFAULT_PAGERECT_LEFT = 32;
		private const int DEFAULT_PAGERECT_WIDTH = 555;
		private const int DEFAULT_PAGERECT_HEIGHT = 795;

		public int Bottom
		{
			get
			{
				object value = ConfigurationManager.AppSettings[Constants.CONFIG_PAGERECT_BOTTOM];

				if ( value != null )
				{
					try
					{
						// The value is parsed as int and then cast to short, which wraps values
						// outside -32768..32767; for example, 70000 becomes 4464.
						int valueInt = Convert.ToInt32( value.ToString() );
						return ( short ) valueInt;
					}
					catch
					{
						// Any parse failure, including an empty string or int overflow, is
						// rethrown as a generic Exception naming the key, and the original
						// exception is not kept as the inner exception.
						throw new Exception( "Configuration is not a valid int: " + Constants.CONFIG_PAGERECT_BOTTOM );
					}
				}
				else
				{
					return DEFAULT_PAGERECT_BOTTOM;
				}
			}
		}

		public int Left
		{
			get
			{
				object value = ConfigurationManager.AppSettings[Constants.CONFIG_PAGERECT_LEFT];

				if ( value != null )
				{
					try
					{
						int valueInt = Convert.ToInt32( value.ToString() );
						return ( short ) valueInt;
					}
					catch
					{
						throw new Exception( "Configuration is not a valid int: " + Constants.CONFIG_PAGERECT_LEFT );
					}
				}
				else
				{
					return DEFAULT_PAGERECT_LEFT;
				}
			}
		}

		public int Width
		{
			get
			{
				object value = ConfigurationManager.AppSettings[Constants.CONFIG_PAGERECT_WIDTH];

				if ( value != null )
				{
					try
					{
						int valueInt = Convert.ToInt32( value.ToString() );
						return ( short ) valueInt;
					}
					catch
					{
						throw new Exception( "Configuration is not a valid int: " + Constants.CONFIG_PAGERECT_WIDTH );
					}
				}
				else
				{
					return DEFAULT_PAGERECT_WIDTH;
				}
			}
		}

		public int Height
		{
			get
			{
				object value = ConfigurationManager.AppSettings[Constants.CONFIG_PAGERECT_HEIGHT];

				if ( value != null )
				{
					try
					{
						int valueInt = Convert.ToInt32( value.ToString() );
						return ( short ) valueInt;
					}
					catch
					{
						throw new Exception( "Configuration is not a valid int: " + Constants.CONFIG_PAGERECT_HEIGHT );
					}
				}
				else
				{
					return DEFAULT_PAGERECT_HEIGHT;
				}
			}
		}
	}
}

/*
 * Holds the AppSettings key names that ConfigurationSettings reads. The private constructor blocks
 * instances, so the keys are reached only as static fields.
 */
namespace eDocument.Server.Mimelio.Common
{
	internal class Constants
	{
		private Constants()
		{
		}

		public static readonly string CONFIG_DBCONN = "eDocument.Server.Mimelio.Database.ConnectionString";
		public static readonly string CONFIG_XFTDIRECTORY = "eDocument.Server.Mimelio.XftDirectory";
		/// <summary>
		/// This key uses the eDocument.Api prefix, not the Mimelio one.
		/// </summary>
		public static readonly string CONFIG_LOGOURL = "eDocument.Api.LogoUrl";
		public static readonly string CONFIG_MIMELIOCONSUMERID = "eDocument.Server.Mimelio.MimelioConsumerID";
		public static readonly string CONFIG_MIMELIO_PERFORMIMPORTHOUR = "eDocument.Server.Mimelio.PerformImportHour";
	}
}

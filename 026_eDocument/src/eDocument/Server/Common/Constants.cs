/*
 * Holds shared identifiers and tokens: string ids for action types, placeholder tokens for the
 * file-system send action, Guid ids for mail address choices, copies of several appSettings key
 * names and three plain tag strings.
 */
using System;

namespace eDocument.Server.Common
{
    public static class Constants
    {
        /// <summary>
        /// These ids are uppercase string constants, so they can serve as switch labels. A default
        /// Guid.ToString() is lowercase, so an ordinal comparison against one would not match.
        /// </summary>
        public const string ACTIONTYPEID_XSLTRANSFORM = "60F23851-A942-4E7C-B00A-1E21E1A8899E";

        public const string ACTIONTYPEID_XSLTRANSFORMFORK = "97F23851-A942-4E7C-B00A-1E21E1A8899E";

        public const string ACTIONTYPEID_FILESYSTEMSEND = "70F23851-A942-4E7C-B00A-1E21E1A8899E";

        public const string ACTIONTYPEID_HTTPPOSTACTION = "92F23851-A942-4E7C-B00A-1E21E1A8899E";
	
        public const string ACTIONTYPEID_SOAPACTION = "96F23851-A942-4E7C-B00A-1E21E1A8899E";

        public const string ACTIONTYPEID_OPPADACTION = "99F23851-A942-4E7C-B00A-1E21E1A8899E";

        public const string ACTIONTYPEID_NOARK4WSACTION = "99F23851-A943-4E7C-B00A-1E21E1A8899E";

		public const string ACTIONTYPEID_DYNAMICPROCESSACTION = "4904F56D-3506-4DC1-925D-E56E911864EB";

		#region ACTIONTYPE_FILESYSTEMSEND
		/// <summary>
		/// Each token is literal text with its braces, kept const so it can be matched or replaced
		/// verbatim.
		/// </summary>
		public const string REPLACE_FILENAME = "{File.Name}";
		public const string REPLACE_FILEEXTENSION = "{File.Extension}";
		public const string REPLACE_FILEID = "{File.Id}";
		public const string REPLACE_FILENUMBER = "{File.Number}";
		#endregion

		/// <summary>
		/// Guid cannot be const, so these are static readonly and parsed once when Constants is
		/// first initialised. A malformed string would fail that initialisation.
		/// </summary>
		public static readonly Guid MAILADDRESS_UMSUSER = Guid.Parse("12BDE759-C033-461F-9913-FACD7D70DCE5");
		public static readonly Guid MAILADDRESS_EDOCUMENTEMAILBOXRECEIVERS = Guid.Parse("22BDE759-C033-461F-9913-FACD7D70DCE5");
		public static readonly Guid MAILADDRESS_UMSUSEROREDOCUMENTEMAILBOXRECEIVERS = Guid.Parse("32BDE759-C033-461F-9913-FACD7D70DCE5");

		/// <summary>
		/// appSettings keys that ConfigurationSettings reads (the same keys as ServerConfigurationSettings).
		/// </summary>
		public static readonly string CONFIG_PRIRORO_BASE_FOLDER = ServerConfigurationSettings.ConfigKeys.CONFIG_PRIRORO_BASE_FOLDER;
		/// <summary>
		/// The source fields in ServerConfigurationSettings.ConfigKeys are static readonly, so
		/// these copies must be too and cannot appear in switch labels or attributes.
		/// </summary>
		public static readonly string CONFIG_POSTEN_EPAB_URL = ServerConfigurationSettings.ConfigKeys.CONFIG_POSTEN_EPAB_URL;
		public static readonly string CONFIG_TEMPLATEREPOSITORYSYNC_CRON = ServerConfigurationSettings.ConfigKeys.CONFIG_TEMPLATEREPOSITORYSYNC_CRON;
		public static readonly string CONFIG_UPDATE_PREFILLDATA_ON_SAVE = ServerConfigurationSettings.ConfigKeys.CONFIG_UPDATE_PREFILLDATA_ON_SAVE;

		public const string ADMANAGER = "ADMANAGER";
		public const string ADGROUP = "ADGROUP";
		public const string COMMENT = "COMMENT";
	}
}

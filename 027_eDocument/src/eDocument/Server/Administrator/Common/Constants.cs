/*
 * Holds the literal names and identifiers the administrator site shares: appSettings keys read by
 * ConfigurationSettings and MailUtil, keys for current-user state, and fixed GUIDs that tag action
 * types, response item types and action parameters. Nothing is computed. Each key must match its
 * name in web.config, or the lookup returns null and the reader falls back to its default.
 */
using System;

namespace eDocument.Server.Administrator.Common
{
    public static class Constants
    {
        /// <summary>
        /// Shared prefix of the administrator keys; the keys below spell it out in full instead of
        /// concatenating it, so changing this prefix alone changes no key.
        /// </summary>
        private const string CONFIG_ROOT_KEY = @"eDocument.Server.Administrator.";

        /// <summary>
        /// ConfigurationSettings.JwtCookieName and JwtAdminCookieName look these names up through
        /// string literals with the same text, so a rename must be made in both places; as const,
        /// the values are also copied into any assembly compiled against them.
        /// </summary>
        public const string CONFIG_JWTTOKEN_COOKIENAME = "eDocument.Server.Administrator.JwtTokenCookieName";
        public const string CONFIG_JWTTOKEN_ADMINCOOKIENAME = "eDocument.Server.Administrator.JwtTokenAdminCookieName";

        /// <summary>
        /// MailUtil reads these each time it builds a sender address or SMTP client; the port and
        /// SSL values are parsed there, and a blank username or password means no credentials are
        /// set.
        /// </summary>
        public static string CONFIG_SMTPHOST = "eDocument.Server.Administrator.SmtpHost";
        public static string CONFIG_SMTP_USERNAME = "eDocument.Server.Administrator.SmtpUsername";
        public static string CONFIG_SMTP_PASSWORD = "eDocument.Server.Administrator.SmtpPassword";
        public static string CONFIG_SMTP_PORT = "eDocument.Server.Administrator.SmtpPort";
        public static string CONFIG_SMTP_ENABLE_SSL = "eDocument.Server.Administrator.SmtpEnableSsl";
        public static string CONFIG_SMTP_FROM = "eDocument.Server.Administrator.SmtpFrom";

        /// <summary>
        /// Unlike the administrator keys, this one has no Administrator segment;
        /// ConfigurationSettings.ApiTimeoutMilliseconds reads it and uses 10000000 ms when it is
        /// absent.
        /// </summary>
        public static readonly string CONFIG_SERVER_TIMEOUT_MILLISECONDS = "eDocument.Server.TimeoutMilliseconds";

        public static readonly string CONFIG_ISMIMELIO = "eDocument.Server.Administrator.IsMimelio";

        public static readonly string CONFIG_PRIRORO_CASE_URL = "eDocument.Server.Administrator.PriroroCaseUrl";
        public static readonly string CONFIG_PRIRORO_DESIGNER_URL = "eDocument.Server.Administrator.PriroroDesignerUrl";
        /// <summary>
        /// The CONFIG_API_JWTTOKEN_KEY is in the dll so that the URL encode+decode matched in all dlls + web.config
        /// </summary>
        public static readonly string CONFIG_API_JWTTOKEN_KEY = "eDocument.Api.JwtTokenKey";
        /// <summary>
        /// Read with bool.TryParse by ConfigurationSettings.IsDebug, so any value other than true
        /// or false counts as off.
        /// </summary>
        public static readonly string CONFIG_API_ISDEBUG = "eDocument.Api.IsDebug";
        /// <summary>
        /// Despite the CONFIG_API prefix, this key lives under eDocument.Server;
        /// ConfigurationSettings.ApiUrl returns it as read, null when absent.
        /// </summary>
        public static readonly string CONFIG_API_URL = "eDocument.Server.Url";
        /// <summary>
        /// Read by ConfigurationSettings.JwtCookieDomain; null when absent.
        /// </summary>
        public static readonly string CONFIG_API_COOKIE_DOMAIN = "eDocument.Api.CookieDomain";
        public static readonly string CONFIG_ADMIN_LOGOFOLDER = "eDocument.Server.Administrator.LogoFolder";

        public static readonly string CONFIG_ADMIN_VIEWERURL = "eDocument.Server.Administrator.ViewerUrl";

        /// <summary>
        /// Four names for the current administrator, the current consumer and their logged-in
        /// flags; each differs from the others and from every configuration key above, so none can
        /// be taken for another.
        /// </summary>
        public static readonly string KEY_CURRENT_ADMINISTRATOR = "_____currentadministrator";
        public static readonly string KEY_CURRENT_CONSUMER = "_____currentconsumer";
        public static readonly string KEY_IS_CONSUMER_LOGGED_IN = "_____isconsumerloggedin";
        public static readonly string KEY_IS_ADMINISTRATOR_LOGGED_IN = "_____isadministratorloggedin";

        /// <summary>
        /// Action type ids; most share their last four groups and differ only in the first, so two
        /// entries can be a single digit apart.
        /// </summary>
        public static readonly Guid ACTIONTYPEID_XSLTRANSFORM = new Guid("60F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid ACTIONTYPEID_XSLTRANSFORMFORK = new Guid("97F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid ACTIONTYPEID_FILESYSTEMSEND = new Guid("70F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid ACTIONTYPEID_MAILSEND = new Guid("80F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid ACTIONTYPEID_FTPSEND = new Guid("90F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid ACTIONTYPEID_CUSTOMACTION = new Guid("91F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid ACTIONTYPEID_HTTPPOSTACTION = new Guid("92F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid ACTIONTYPEID_LYRIXSENDACTION = new Guid("94F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid ACTIONTYPEID_ELAARCHIVEACTION = new Guid("95F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid ACTIONTYPEID_SOAPACTION = new Guid("96F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid ACTIONTYPEID_ISIACTION = new Guid("98F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid ACTIONTYPEID_OPPADACTION = new Guid("99F23851-A942-4E7C-B00A-1E21E1A8899E");
        /// <summary>
        /// Same first group as ACTIONTYPEID_OPPADACTION; the two differ only in the second group,
        /// A943 against A942.
        /// </summary>
        public static readonly Guid ACTIONTYPEID_NOARK4WSACTION = new Guid("99F23851-A943-4E7C-B00A-1E21E1A8899E");
        /// <summary>
        /// Follows none of the shared pattern above; its value is unrelated to the others.
        /// </summary>
        public static readonly Guid ACTIONTYPEID_P360 = new Guid("926D75A8-EA0D-4643-A594-E9159FA76A6B");

        /// <summary>
        /// Response item type ids. Several values equal ids in other groups, for example this one
        /// and PARAMETERID_XSLID, so a Guid alone does not tell which group it belongs to; it has
        /// meaning only next to its group.
        /// </summary>
        public static readonly Guid RESPONSEITEMTYPEID_EDOCUMENT_INSTANCE_ATTACHMENT = new Guid("10F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid RESPONSEITEMTYPEID_XMLRESPONSE = new Guid("20F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid RESPONSEITEMTYPEID_PDFRESPONSE = new Guid("30F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid RESPONSEITEMTYPEID_MIMELIOPDFRESPONSE = new Guid("40F23851-A942-4E7C-B00A-1E21E1A8899E");
        /// <summary>
        /// Same value as ACTIONTYPEID_MAILSEND, another match across groups.
        /// </summary>
        public static readonly Guid RESPONSEITEMTYPEID_HTMLSUMMARYRESPONSE = new Guid("80F23851-A942-4E7C-B00A-1E21E1A8899E");

        /// <summary>
        /// Parameter ids for action settings, grouped by action: file system, mail, HTTP post,
        /// Lyrix, ELA archive, SOAP, ISI, OPPAD and NOARK4WS.
        /// </summary>
        public static readonly Guid PARAMETERID_XSLID = new Guid("10F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_FILESYSTEMDIRECTORYID = new Guid("20F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_FILENAMEPATTERN = new Guid("42F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_FILEEXTENSION = new Guid("48F23851-A942-4E7C-B00A-1E21E1A8899E");
        /// <summary>
        /// Breaks the shared pattern and mixes letter case; Guid parsing ignores case, so 4fd8 and
        /// 4FD8 give the same value.
        /// </summary>
        public static readonly Guid PARAMETERID_FILEPATH = new Guid("9F02B85D-03F2-4fd8-8A4F-209FE4D0DCC6");
        public static readonly Guid PARAMETERID_MAIL_SMTPSERVER = new Guid("21F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_MAIL_FROM = new Guid("22F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_MAIL_TO = new Guid("23F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_MAIL_CC = new Guid("24F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_MAIL_BCC = new Guid("25F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_MAIL_SUBJECT = new Guid("26F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_MAIL_PRIORITY = new Guid("27F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_MAIL_BODYFORMAT = new Guid("28F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_MAIL_SMTPSERVER_REQUIRES_AUTHENTICATION = new Guid("29F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_MAIL_SMTPSERVER_USERNAME = new Guid("30F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_MAIL_SMTPSERVER_PASSWORD = new Guid("31F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_MAIL_ATTACHMENT_ENCODING = new Guid("32F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_MAIL_BODYENCODING = new Guid("33F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_MAIL_BODY = new Guid("34F23851-A942-4E7C-B00A-1E21E1A8899E");
        /// <summary>
        /// Same first group as PARAMETERID_MAIL_BODY; the two differ only in the second group, A931
        /// against A942.
        /// </summary>
        public static readonly Guid PARAMETERID_MAIL_EQUALATTACHMENTFILENAME = new Guid("34F23851-A931-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_HTTPPOST_URL = new Guid("35F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_HTTPPOST_ROOTXMLELEMENTNAME = new Guid("36F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_LYRIXSEND_SERVICEURL = new Guid("38F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_LYRIXSEND_USERNAME = new Guid("39F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_LYRIXSEND_PASSWORD = new Guid("40F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_LYRIXSEND_SERVICEID = new Guid("41F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_ELAARCHIVE_ARCHIVESERVICE = new Guid("43F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_SOAP_WEBSERVICEURL = new Guid("44F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_SOAP_USERNAME = new Guid("45F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_SOAP_PASSWORD = new Guid("46F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_SOAP_TIMEOUT = new Guid("47F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_ISI_ENDPOINTURL = new Guid("50F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_ISI_SYSTEMID = new Guid("51F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_ISI_PASSWORD = new Guid("52F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_ISI_DESTSYSID = new Guid("53F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_ISI_SERVICECLASS = new Guid("54F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_ISI_MESSAGECLASS = new Guid("55F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_OPPAD_SERVICEURL = new Guid("56F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_OPPAD_PASSWORD = new Guid("57F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_OPPAD_USERNAME = new Guid("58F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_NOARK4WS_SERVICEURL = new Guid("59F23851-A942-4E7C-B00A-1E21E1A8899E");
        /// <summary>
        /// Same value as ACTIONTYPEID_XSLTRANSFORM, another match across groups.
        /// </summary>
        public static readonly Guid PARAMETERID_NOARK4WS_USERNAME = new Guid("60F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_NOARK4WS_PASSWORD = new Guid("61F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_NOARK4WS_EXTERNALSYSTEM = new Guid("62F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_ATTACHMENTFILENAMEPATTERN = new Guid("63F23851-A942-4E7C-B00A-1E21E1A8899E");
        public static readonly Guid PARAMETERID_XSLPARAMETER = new Guid("64F23851-A942-4E7C-B00A-1E21E1A8899E");
    }
}

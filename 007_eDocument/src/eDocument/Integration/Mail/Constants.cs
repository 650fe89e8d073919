/*
 * Gathers the mail integration's fixed strings: one action type identifier as a GUID-formatted
 * string, and the setting keys for an SMTP host and for the Graph client ID, secret, tenant and
 * sender.
 */
namespace eDocument.Integration.Mail
{
    public static class Constants
    {
        public const string ACTIONTYPEID_MAILSEND = "80F23851-A942-4E7C-B00A-1E21E1A8899E";

        public static readonly string CONFIG_SMTPHOST = "eDocument.Api.SmtpHost";
        public static readonly string CONFIG_GRAPH_CLIENTID = "eDocument.Api.GraphClientId";
        public static readonly string CONFIG_GRAPH_CLIENTSECRET = "eDocument.Api.GraphClientSecret";
        public static readonly string CONFIG_GRAPH_TENANTID = "eDocument.Api.GraphTenantId";
        public static readonly string CONFIG_GRAPH_FROM = "eDocument.Api.Graph.From";
    }
}

/*
 * Builds outgoing-mail settings from appSettings on each call: a sender address with a fixed
 * fallback, and a new SmtpClient that the caller owns.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace eDocument.Server.Administrator.Common
{
    using MailAddress = System.Net.Mail.MailAddress;
    class MailUtil
    {
        internal static MailAddress GetFromAddress()
        {
            string fromConfigStr = System.Configuration.ConfigurationManager.AppSettings[Common.Constants.CONFIG_SMTP_FROM];

            MailAddress from;
            // Whitespace counts as unset; a set value that isn't a valid address makes MailAddress
            // throw FormatException.
            if (!string.IsNullOrWhiteSpace(fromConfigStr))
                from = new MailAddress(fromConfigStr);
            else
                from = new MailAddress("noreply@forms.example", "forms.example");

            return from;
        }

        internal static SmtpClient ConfigureSmtpClient()
        {
            string SMTPHost = System.Configuration.ConfigurationManager.AppSettings[Common.Constants.CONFIG_SMTPHOST];
            string username = System.Configuration.ConfigurationManager.AppSettings[Common.Constants.CONFIG_SMTP_USERNAME];
            string password = System.Configuration.ConfigurationManager.AppSettings[Common.Constants.CONFIG_SMTP_PASSWORD];
            string port = System.Configuration.ConfigurationManager.AppSettings[Common.Constants.CONFIG_SMTP_PORT];
            bool enableSsl = false;
            // Stays false when the key is missing or isn't true or false.
            Boolean.TryParse(System.Configuration.ConfigurationManager.AppSettings[Common.Constants.CONFIG_SMTP_ENABLE_SSL], out enableSsl);

            SmtpClient smtpClient = new SmtpClient(SMTPHost);
            // Credentials are set only when both username and password are non-blank; otherwise
            // the client keeps its default credentials.
            if (!string.IsNullOrWhiteSpace(username) && !string.IsNullOrWhiteSpace(password))
            {
                // Pass SMTP credentials
                NetworkCredential basicCredential = new NetworkCredential(username, password);
                smtpClient.Credentials = basicCredential;
            }
            int portNum;
            // Only a positive integer such as "587" overrides the port; blank, "0", "-1" or other
            // text keep the client's default.
            if (int.TryParse(port, out portNum) && portNum > 0)
                smtpClient.Port = portNum;
            smtpClient.EnableSsl = enableSsl;
            return smtpClient;
        }
    }
}

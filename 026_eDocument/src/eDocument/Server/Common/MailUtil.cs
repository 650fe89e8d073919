/*
 * Resolves the sender address and builds an SmtpClient for a customer's outgoing mail. Both
 * methods read the same optional "smtp" object from the customer's JsonProperties, but only when
 * the eDocument.Api.SecretCloudKey app setting is blank. When that setting is set, the
 * per-customer settings are skipped. Any missing value falls back to a default: a fixed no-reply
 * sender, the configured SmtpHost, or port 25.
 */
using eDocument.Api.Common;
using eDocument.Model;
using Common.Logging;
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Mail;
using MailAddress = System.Net.Mail.MailAddress;
using System.Windows.Forms;

namespace eDocument.Server.Common
{
    public class MailUtil
	{		
		private static readonly ILog log = LogManager.GetLogger(typeof(MailUtil));

		/// <summary>
		/// Returns smtp.from with the customer's Name as the display name, or else the fixed
		/// fallback. A missing customer, empty JsonProperties, no smtp object or a blank from value
		/// all lead to the fallback.
		/// </summary>
		internal static MailAddress GetFromAddress(Guid customerId, IDbFactory dbFactory)
		{
			MailAddress mailAddress = null;

			using (var context = dbFactory.CreateDbContext())
			{
				// The customer lookup runs only when this setting is blank or unset; any non-blank
				// value sends every caller to the fallback sender.
				var s3 = ConfigurationManager.AppSettings["eDocument.Api.SecretCloudKey"];

				if (string.IsNullOrWhiteSpace(s3))
				{
					var customer = context.Customers.SingleOrDefault(c => c.Id == customerId);

					if (customer != null)
						if (!string.IsNullOrWhiteSpace(customer.JsonProperties))
						{
							var jsonProperties = Newtonsoft.Json.Linq.JObject.Parse(customer.JsonProperties);

							if (jsonProperties["smtp"] != null)
							{
								if (!string.IsNullOrWhiteSpace(jsonProperties["smtp"]?["from"]?.ToString()))
									mailAddress = new MailAddress(jsonProperties["smtp"]["from"].ToString(), customer.Name);
							}
						}
				}
			}

			if (mailAddress == null)
				mailAddress = new MailAddress("noreply@forms.example", "forms.example");

			log.DebugFormat("From address: {0} From name: {1}", mailAddress.Address, mailAddress.DisplayName);

			return mailAddress;
		}

		/// <summary>
		/// Builds the client from smtp.host, username, password, port and enableSsl, and each value
		/// keeps its default when absent or unparsable. Example: smtp with host "mail" and port
		/// "abc" makes TryParse fail, so port stays 0 and the client uses 25.
		/// </summary>
		internal static SmtpClient ConfigureSmtpClient(Guid customerId, IDbFactory dbFactory, IConfigurationSettings configurationSettings)
		{
			var host     = "";
			var username = "";
			var password = "";
			var port     = 0;
			var ssl      = false;
			

			using (var context = dbFactory.CreateDbContext())
			{
				var s3 = ConfigurationManager.AppSettings["eDocument.Api.SecretCloudKey"];

				if (string.IsNullOrWhiteSpace(s3))
				{
					var customer = context.Customers.SingleOrDefault(c => c.Id == customerId);

					if(customer != null)
						if (!string.IsNullOrWhiteSpace(customer.JsonProperties))
						{
							var jsonProperties = Newtonsoft.Json.Linq.JObject.Parse(customer.JsonProperties);

							if (jsonProperties["smtp"] != null)
							{
								host = jsonProperties["smtp"]?["host"]?.ToString(); ;
								username = jsonProperties["smtp"]?["username"]?.ToString();
								password = jsonProperties["smtp"]?["password"]?.ToString();
								if (jsonProperties["smtp"]?["port"] != null)
									int.TryParse(jsonProperties["smtp"]?["port"]?.ToString(), out port);
								if (jsonProperties["smtp"]?["enableSsl"] != null)
									bool.TryParse(jsonProperties["smtp"]?["enableSsl"]?.ToString(), out ssl);
							}
						}
				}
			}

			// An empty customer host falls back to configuration; if that is empty too, an error
			// is only logged and the client is still built.
			if (string.IsNullOrWhiteSpace(host))
				host = configurationSettings.SmtpHost;
			if (string.IsNullOrWhiteSpace(host))
				log.ErrorFormat("Missing configuration for sending mail on aborted process.");

			var mailer = new SmtpClient(host);

			// Credentials are attached only when both username and password are non-blank.
			if (!string.IsNullOrWhiteSpace(username) && !string.IsNullOrWhiteSpace(password))
				mailer.Credentials = new NetworkCredential(username, password);

			// A zero or negative port, whether missing, unparsable or configured that way, becomes
			// 25.
			mailer.Port = port > 0 ? port : 25;
			mailer.EnableSsl = ssl;

			return mailer;
		}

	}
}

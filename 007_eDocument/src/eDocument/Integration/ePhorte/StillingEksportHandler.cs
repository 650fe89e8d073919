/*
 * Serves over HTTP an XML list of STILLING_AS rows, filtered by a single-letter code taken from
 * the query string. ProcessRequest checks the parameter against the regex and reads the connection
 * string from app settings. It then loads matching rows through GetStillinger, logs them at debug
 * level and writes them out with WriteXml. Each failure is logged with a numbered error code (0001
 * to 0004, or 9999 for anything unexpected) and is answered with plain text instead of XML. The
 * handler holds no instance state, only the static logger and constants.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Text;
using System.Web;
using System.Xml;
using System.Text.RegularExpressions;
using System.Globalization;
using Common.Logging;

namespace eDocument.Integration.ePhorte
{
	public sealed class StillingEksportHandler : System.Web.IHttpHandler
	{
		#region Consts & Static Fields
		private static ILog _logger = LogManager.GetLogger(typeof(StillingEksportHandler).FullName);

		private const string PARAM_STI_KUNNGJMAATE_KUM = "STI_KUNNGJMAATE_KUM";
		private const string CONFIG_DB = "eDocument.ePhorte.ConnectionString";
		/// <summary>
		/// The value must be exactly one uppercase letter from A to Z; lowercase letters or longer
		/// codes fail with error 0002.
		/// </summary>
		private const string REGEX_STI_KUNNGJMAATE_KUM = @"^[A-Z]$";
		/// <summary>
		/// A row qualifies when its announcement date is unset or already past, its deadline is
		/// unset or the deadline plus 86398 seconds is still ahead, and it is not closed. A
		/// deadline stored as midnight therefore stays open until 23:59:58 that day. Only the first
		/// four selected columns are read.
		/// </summary>
		private const string SQL_GETSTILLINGER =
			@"SELECT STI_ID, STI_BESK, STI_ARBEIDSSTED, STI_STILLINGSBROEK, STI_TYPE_STY, STI_KUNNGJMAATE_KUM, STI_KUNNGJDATO, STI_SOEKNADSFRIST, STI_MERKNAD
			FROM STILLING_AS
			WHERE ((STI_KUNNGJDATO IS NULL OR STI_KUNNGJDATO < GETDATE()) AND (STI_SOEKNADSFRIST IS NULL OR DATEADD(second, 86398, STI_SOEKNADSFRIST) > GETDATE())) 
			AND STI_AVSLUTTET = 0
			AND STI_KUNNGJMAATE_KUM = @STI_KUNNGJMAATE_KUM
			ORDER BY STI_BESK ASC";
		#endregion Consts & Static Fields

		public StillingEksportHandler()
		{
		}

		#region IHttpHandler methods
		public bool IsReusable
		{ 
			// Returning true lets ASP.NET reuse one instance across requests, which works because
			// the handler has no instance fields.
			get { return true; }
		}

		public void ProcessRequest(HttpContext context)
		{
			try
			{
				_logger.Debug(String.Format(CultureInfo.InvariantCulture, "Received request. ip={0}. url={1}", context.Request.UserHostAddress, context.Request.Url.AbsoluteUri));

				// A missing parameter gives null, and an empty value is treated the same way; both
				// end in error 0001.
				string kunngjAktueMaate = context.Request.QueryString[PARAM_STI_KUNNGJMAATE_KUM];

				if (kunngjAktueMaate != null && kunngjAktueMaate.Length > 0)
				{
					Match matchStiKunngjMaate = Regex.Match(kunngjAktueMaate, REGEX_STI_KUNNGJMAATE_KUM);
					if (matchStiKunngjMaate.Success)
					{
						// Parameter is set and it matches regex definition
						Stilling[] stillinger = null;

						// stillinger stays null when this setting is missing or the query fails,
						// so only the error text is written.
						string configValue_Db = ConfigurationManager.AppSettings[CONFIG_DB];
						if (configValue_Db != null && configValue_Db.Length > 0)
						{
							try
							{
								// Getting data from DB
								stillinger = GetStillinger(configValue_Db, kunngjAktueMaate);
							}
							catch (Exception ex)
							{
								string logMessage = String.Format(CultureInfo.InvariantCulture, "[ERR={0}] Failed to get stillinger from DB={1}. Ip={2}. Request={3}. Message={4}.",
									"0004", CONFIG_DB, context.Request.UserHostAddress, context.Request.Url.AbsoluteUri, ex.Message);
								_logger.Fatal(logMessage, ex);

								context.Response.Write("Failed to get stillinger from DB. Check log for details.");
							}
						}
						else
						{
							string logMessage = String.Format(CultureInfo.InvariantCulture, "[ERR={0} Missing config {1}. Ip={2}. Request={3}.",
								"0003", CONFIG_DB, context.Request.UserHostAddress, context.Request.Url.AbsoluteUri);
							_logger.Fatal(logMessage);

							// Unlike the other branches, this sends the full log message,
							// including the config key name, to the client.
							context.Response.Write(logMessage);
						}

						// Write response
						if (stillinger != null)
						{
							// Debug - Response log
							LogResponse(stillinger);

							// Reached only after a successful query; an empty result still
							// produces a document with an empty stillinger root.
							WriteXml(context.Response, stillinger);
						}
					}
					else
					{
						string logMessage = String.Format(CultureInfo.InvariantCulture, "[ERR={0}] Invalid parametervalue {1} = {2}. The value does not match regex={3}. Ip={4}. Request={5}.",
							"0002", PARAM_STI_KUNNGJMAATE_KUM, kunngjAktueMaate, REGEX_STI_KUNNGJMAATE_KUM, context.Request.UserHostAddress, context.Request.Url.AbsoluteUri);
						_logger.Error(logMessage);

						context.Response.Write("Invalid parametervalue. Check log for details.");
					}
				}
				else
				{
					string logMessage = String.Format(CultureInfo.InvariantCulture, "[ERR={0}] Missing parameter {1}. Ip={2}. Request={3}.",
						"0001", PARAM_STI_KUNNGJMAATE_KUM, context.Request.UserHostAddress, context.Request.Url.AbsoluteUri);
					_logger.Error(logMessage);

					context.Response.Write(logMessage);
				}
			}
			catch (Exception ex)
			{
				// Catches anything the inner branches did not handle, such as a failure while
				// writing the XML.
				string logMessage = String.Format(CultureInfo.InvariantCulture, "[ERR={0}] Unexpected exception occured. Ip={1}. Request={2}. Message={3}",
					"9999", context.Request.UserHostAddress, context.Request.Url.AbsoluteUri, ex.Message);
				_logger.Fatal(logMessage, ex);

				context.Response.Write("An unexpected exception occured. Check log for details.");
			}
		}
		#endregion IHttpHandler methods

		#region Private methods

		private static Stilling[] GetStillinger(string connectionString, string sti_kunngjmaate_kum)
		{
			Stilling[] stillinger = null;

			// CloseConnection closes the connection when the reader is closed. On any failure the
			// catch closes it and rethrows, so ProcessRequest logs error 0004.
			SqlConnection sqlConnection = new SqlConnection(connectionString);
			string sql = SQL_GETSTILLINGER;
			SqlCommand command = new SqlCommand(sql, sqlConnection);
			command.Parameters.AddWithValue("@STI_KUNNGJMAATE_KUM", sti_kunngjmaate_kum);

			try
			{
				if (command.Connection.State == ConnectionState.Closed)
				{
					command.Connection.Open(); 
				}

				SqlDataReader dataReader = command.ExecuteReader(CommandBehavior.CloseConnection);

				var items = new ArrayList();
				while (dataReader.Read())
				{
					Stilling stilling = new Stilling();
					// STI_ID is read as a non-null Int32, and the text columns become empty
					// strings when they are NULL.
					stilling.Id = Convert.ToString(dataReader.GetInt32(0), CultureInfo.InvariantCulture);
					stilling.Beskrivelse = (!dataReader.IsDBNull(1)) ? dataReader.GetString(1) : string.Empty;
					stilling.Arbeidssted = (!dataReader.IsDBNull(2)) ? dataReader.GetString(2) : string.Empty;
					// The decimal passes through double and the "G" format, so 50.00 becomes "50"
					// and 0.50 becomes "0.5". ToString gets no provider here, so the decimal
					// separator follows the current thread culture.
					stilling.Storrelse = (!dataReader.IsDBNull(3)) ? Convert.ToDouble(dataReader.GetDecimal(3), CultureInfo.InvariantCulture).ToString("G") : string.Empty;

					items.Add(stilling);
				}

				// Close dataReader
				dataReader.Close();

				// Copies the untyped ArrayList into a typed array.
				stillinger = (Stilling[])items.ToArray(typeof(Stilling));
			}
			catch
			{
				command.Connection.Close();
				throw;
			}

			return stillinger;
		}


		private static void WriteXml(HttpResponse response, Stilling[] stillinger)
		{
			// Clear discards anything already buffered, so the body holds only the XML.
			response.Clear();
			response.ContentType = "text/xml";

			XmlTextWriter writer = new XmlTextWriter(response.Output);
			// Passing true writes standalone="yes" in the XML declaration.
			writer.WriteStartDocument(true);
			{
				writer.WriteStartElement("stillinger");
				// Each row becomes a stilling element with id, beskrivelse, sted and storrelse
				// children, in that order.
				for (int i = 0; i < stillinger.Length; i++)
				{
					writer.WriteStartElement("stilling");
					writer.WriteElementString("id", stillinger[i].Id);
					writer.WriteElementString("beskrivelse", stillinger[i].Beskrivelse);
					writer.WriteElementString("sted", stillinger[i].Arbeidssted);
					writer.WriteElementString("storrelse", stillinger[i].Storrelse);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
			writer.WriteEndDocument();
		}

		private static void LogResponse(Stilling[] stillinger)
		{
			// The guard skips building four messages per row when debug logging is off.
			if (_logger.IsDebugEnabled)
			{
				// Debug - Response log
				for (int i = 0; i < stillinger.Length; i++)
				{
					_logger.Debug(String.Format(CultureInfo.InvariantCulture, "Stilling[{0}].Id = {1}", i, stillinger[i].Id));
					_logger.Debug(String.Format(CultureInfo.InvariantCulture, "Stilling[{0}].Beskrivelse = {1}", i, stillinger[i].Beskrivelse));
					_logger.Debug(String.Format(CultureInfo.InvariantCulture, "Stilling[{0}].Arbeidssted = {1}", i, stillinger[i].Arbeidssted));
					_logger.Debug(String.Format(CultureInfo.InvariantCulture, "Stilling[{0}].Storrelse= {1}", i, stillinger[i].Storrelse));
				}
			}
		}

		#endregion Private methods
	}
}

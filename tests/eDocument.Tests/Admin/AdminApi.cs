using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Xunit;

namespace eDocument.Tests.Admin
{
	/// <summary>
	/// The REST API and the AdministratorService that the administrator calls, as a listener on the
	/// address its eDocument.Server.Url setting names (App.config). Each test sets how it answers
	/// and reads what came in.
	/// </summary>
	public sealed class AdminApi : IDisposable
	{
		public const string Url = "http://127.0.0.1:48127/";

		private readonly HttpListener _listener = new HttpListener();
		private readonly Thread _thread;

		public Func<HttpListenerRequest, string, (int Status, string ContentType, string Body)> Answer { get; set; }
		public string LastPath { get; private set; }
		public string LastSoapAction { get; private set; }
		public string LastBody { get; private set; }

		public AdminApi()
		{
			_listener.Prefixes.Add(Url);
			_listener.Start();
			_thread = new Thread(Serve) { IsBackground = true };
			_thread.Start();
		}

		private void Serve()
		{
			while (_listener.IsListening)
			{
				HttpListenerContext context;
				try { context = _listener.GetContext(); }
				catch (HttpListenerException) { return; }
				catch (ObjectDisposedException) { return; }

				string body;
				using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
					body = reader.ReadToEnd();
				LastPath = context.Request.Url.PathAndQuery;
				LastSoapAction = context.Request.Headers["SOAPAction"];
				LastBody = body;

				(int Status, string ContentType, string Body) answer = Answer != null ? Answer(context.Request, body) : (404, "text/plain", "");
				var bytes = Encoding.UTF8.GetBytes(answer.Body ?? "");
				context.Response.StatusCode = answer.Status;
				context.Response.ContentType = answer.ContentType;
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}

		/// <summary>A SOAP 1.1 response envelope around the operation's result element.</summary>
		public static string SoapResponse(string operation, string resultXml)
		{
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
				"<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
				"<soap:Body><" + operation + "Response xmlns=\"http://belbevex.example/\">" + resultXml + "</" + operation + "Response></soap:Body></soap:Envelope>";
		}

		public void Dispose()
		{
			_listener.Stop();
			_listener.Close();
		}
	}

	/// <summary>The Admin tests that share the listener's address run one at a time.</summary>
	[CollectionDefinition("AdminApi")]
	public class AdminApiCollection
	{
	}
}

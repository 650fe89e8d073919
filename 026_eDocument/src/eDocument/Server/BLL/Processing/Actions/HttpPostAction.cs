/*
 * Builds one XML document from the response items and POSTs it to a URL. Init resolves the URL and
 * does an HTTP GET against it, which must return one of two marker texts; only then does it create
 * the document. ProcessItem appends each item's element either under the root or under the
 * ATTACHMENTS element. Finish posts the document and reports the host's resolved IP address.
 * xmlDocument, rootElement and _attachmentsElement are created by InitializeXmlDocument, so a
 * successful Init must come before ProcessItem and Finish.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Web;
using System.Xml;
using Common.Logging;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Core.Dsl;
using System.Collections.Generic;
using eDocument.Server.BLL.Processing.ResponseItems;
using Brevity;

namespace eDocument.Server.BLL.Processing.Actions {
	[ActionAttribute( ActionTypeID = "92F23851-A942-4E7C-B00A-1E21E1A8899E", IsSendAction = true, Caption = "Send respons over HTTP(S)", IsHidden = true)]
	[DslAttribute( "post" )]
	class HttpPostAction : eDocument.Core.Actions.Action<byte[]> {
		private const string PARAMETERID_HTTPPOST_URL = "35F23851-A942-4E7C-B00A-1E21E1A8899E";
		private XmlDocument xmlDocument;
		private XmlElement rootElement;

		private static readonly ILog log = LogManager.GetLogger(typeof(HttpPostAction));
		private string httpPostUrl;

		public const string ERROR_MISSING_URL = "The HttpPostUrl parameter was not found.";

		private XmlElement _attachmentsElement;

		[ActionProperty(ParameterID = "35F23851-A942-4E7C-B00A-1E21E1A8899E")]
		[DslAttribute( "to" )]
		public string HttpPostUrl {
			get {
				return httpPostUrl;
			}
			set {
				httpPostUrl = value;
			}
		}

		/// <summary>
		/// The consumer's URL is used only when HttpPostUrl is empty, and only that consumer URL
		/// gets the suffix added. A URL set on the property is used exactly as given.
		/// </summary>
		public override Result Init(IActionContext context) {
			if (string.IsNullOrEmpty(httpPostUrl)) {
				// httpPostUrl is not set, try to get it from consumer if present
				if (!string.IsNullOrEmpty(context.InvokerConsumer.HttpPostUrl)) {
					log.Debug("Found httpposturl on consumer");
					httpPostUrl = context.InvokerConsumer.HttpPostUrl;
					if (!httpPostUrl.ToUpperInvariant().EndsWith("/DORECEIVE.ASPX")) {
						httpPostUrl += "/DoReceive.aspx";
					}
				} else {
					return Result.Failed(ERROR_MISSING_URL);
				}
			}
			string text;
			try {
				text = HttpPostUrl;
				// Get is an extension on the URL string. The catch and message treat it as an HTTP
				// GET that returns the response body.
				text = text.Get(new object[0]);
			} catch (WebException webException) {
				return Result.FailedFormat("Tried to verify MK at URL '{0}'. Received exception when performing HTTP GET: {1}", HttpPostUrl, webException.Message);
			}
			// The body only has to contain one of the two markers. Any other text, or an empty
			// body, fails Init before the document is created.
			bool flag = !string.IsNullOrEmpty(text) && (text.Contains("OK<br/><br/>Version:") || text.Contains("<h3>OK</h3><hr/><h3>Version and update"));
			if (!flag) {
				List<object> list = new List<object>();
				list.Add(HttpPostUrl);
				list.Add(HttpUtility.HtmlEncode("OK<br/><br/>Version:"));
				list.Add(HttpUtility.HtmlEncode("<h3>OK</h3><hr/><h3>Version and update"));
				// The returned body is cut to 200 characters with "..." and HTML-encoded before it
				// is quoted in the failure message.
				list.Add(HttpUtility.HtmlEncode(text.Truncate(200, "...")));
				return Result.FailedFormat("Tried to verify MK at URL '{0}'. Expected MK to return text containing '{1}' or '{2}', but MK returned text '{3}'", list.ToArray());
			}
			InitializeXmlDocument(context);
			return Result.Success(String.Format("Resolved PostURL: '{0}'. Verified that URL points to valid MK.", httpPostUrl));
		}
		/// <summary>
		/// The decorator builds the element from xmlDocument. Non-attachment items are appended
		/// after ATTACHMENTS, because that element is the root's first child.
		/// </summary>
		public override async System.Threading.Tasks.Task<Result> ProcessItem(IResponseItem<byte[]> responseItem, IActionContext context) {
			var item = new XmlElementRepresentableResponseItemDecorator(responseItem);
			XmlElement element = item.GetXmlElement(xmlDocument, context);
			
			AttachmentResponseItem attachmentItem = responseItem as AttachmentResponseItem;

			if (attachmentItem == null) {
				rootElement.AppendChild(element);
				return Result.Success("Added item to xml.");
			}
			
			// this item is attachment on a response
			_attachmentsElement.AppendChild(element);

			return Result.SuccessFormat("Added attachment '{0}.{1}' to xml.", attachmentItem.FileName, attachmentItem.FileExtension);
		}

		/// <summary>
		/// FormID is always added, and it stays empty when the template has no form id, with only a
		/// warning logged. The encryption attributes are added only when EncryptionMode is not
		/// Nothing, and the mode is written as its integer value.
		/// </summary>
		public virtual void InitializeXmlDocument(IActionContext context) {
			xmlDocument = new XmlDocument();
			xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "yes"));

			rootElement = xmlDocument.CreateElement("Respons");
			XmlAttribute fileNameAttr = xmlDocument.CreateAttribute("FileName");
			fileNameAttr.InnerText = context.CoreModel.eDocumentInstanceID.ToString();
			rootElement.Attributes.Append(fileNameAttr);

			XmlAttribute templateNameAttr = xmlDocument.CreateAttribute("TemplateName");
			templateNameAttr.InnerText = context.Template.Name;
			rootElement.Attributes.Append(templateNameAttr);
			XmlAttribute refNumAttr = xmlDocument.CreateAttribute("ReferenceNumber");

			refNumAttr.InnerText = context.CoreModel.ReferenceNumber;
			rootElement.Attributes.Append(refNumAttr);

			if (context.CoreModel.EncryptionMode != Encrypt.Nothing) {
				XmlAttribute encryptionModeAttr = xmlDocument.CreateAttribute("EncryptionMode");
				encryptionModeAttr.InnerText = ((int)context.CoreModel.EncryptionMode).ToString(CultureInfo.InvariantCulture);
				rootElement.Attributes.Append(encryptionModeAttr);

				XmlAttribute encryptionKeyNameAttr = xmlDocument.CreateAttribute("EncryptionKeyName");
				encryptionKeyNameAttr.InnerText = context.CoreModel.EncryptionKeyId.ToString();
				rootElement.Attributes.Append(encryptionKeyNameAttr);

				XmlAttribute encryptionKeyAttr = xmlDocument.CreateAttribute("EncryptionKey");
				encryptionKeyAttr.InnerText = context.CoreModel.EncryptionKey;
				rootElement.Attributes.Append(encryptionKeyAttr);
			}

			XmlAttribute formIDAttr = xmlDocument.CreateAttribute("FormID");
			if (!string.IsNullOrEmpty(context.Template.FormId)) {
				formIDAttr.InnerText = context.Template.FormId;
			} else {
				log.Warn($"Template name={context.Template.Name}, id={context.Template.Id} sent to ReceiveData without formID.");
			}

			rootElement.Attributes.Append(formIDAttr);


			xmlDocument.AppendChild(rootElement);

			_attachmentsElement = xmlDocument.CreateElement("ATTACHMENTS");
			rootElement.AppendChild(_attachmentsElement);
		}


		/// <summary>
		/// Only feeds the result message and never throws; failures become the returned text. A
		/// single address is returned as is; with several, the first IPv4 address is used. No
		/// addresses gives the "nothing returned" text, and several addresses with no IPv4 among
		/// them leave "[unknown]".
		/// </summary>
		private static string GetIpAddress( string host ) {
			string ipAdress = "[unknown]";
			try {
				var iPAddress = System.Net.Dns.GetHostAddresses( host );
				if ( iPAddress.Length == 0 ) {
					ipAdress = String.Format( "nothing returned from Dns.GetHostAddresses('{0}')", host );
				}
				if ( iPAddress.Length == 1 ) ipAdress = iPAddress.First().ToString();
				else {
					var ip4Address = iPAddress.FirstOrDefault( ip => ip.AddressFamily == AddressFamily.InterNetwork );
					if ( ip4Address != null ) ipAdress = ip4Address.ToString();
				}
			} catch ( Exception ex ) {
				ipAdress = "Exception: " + ex.Message;
			}

			return ipAdress;
		}

		/// <summary>
		/// The timeout of 500000 ms is 500 seconds. The response is disposed without being read,
		/// while a WebException from GetResponse on an error status passes out of Finish.
		/// </summary>
		public override Result Finish( IActionContext context ) {
			var uri = new Uri( httpPostUrl );
			var request = WebRequest.Create( uri );
			request.Method = "POST";

			// Timeout in milliseconds
			request.Timeout = 500000;
			var stream = request.GetRequestStream();
			
			xmlDocument.Save(stream);
			
			stream.Flush();
			stream.Close();

			using ( var response = request.GetResponse() ) {
			}

			string ipAdress = GetIpAddress( uri.Host );

			return Result.Success(string.Format("Sent xml to '{0}', where IP of '{1}' is '{2}'", httpPostUrl, uri.Host, ipAdress));
		}
	}
}

/*
 * Uploads each byte-array response item as a file to a configured FTP location. Init must run
 * before ProcessItem: it copies FtpUrl and the credentials into private fields, expands field
 * placeholders in the URL, and fails when the URL or either filename pattern is empty. ProcessItem
 * then builds a filename per item from the matching pattern and appends it to the URL. It sends
 * the bytes with an FtpWebRequest upload and turns a WebException into a failed Result.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using eDocument.Core;
using eDocument.Core.Actions;
using eDocument.Integration;

namespace eDocument.Server.BLL.Processing.Actions
{
	[Action(Caption = "Send til FTP server", IsSendAction = true)]
	[LicenseRequired("ftp")]
	public class FtpSendAction : eDocument.Core.Actions.Action<byte[]>
	{
		private static readonly global::Common.Logging.ILog Log = global::Common.Logging.LogManager.GetLogger(typeof(FtpSendAction).FullName);

		public const string ERROR_MISSING_URL_CONFIG = "Missing FTP server url config.";
		public const string ERROR_MISSING_FILENAME_CONFIG = "Missing FTP server filename config.";

		public FtpSendAction(eDocument.Model.IDbFactory dbFactory)
		{
			_dbFactory = dbFactory;
		}

		private readonly eDocument.Model.IDbFactory _dbFactory;
		/// <summary>
		/// Gives subclasses the url field that Init fills and ProcessItem extends with a trailing
		/// slash.
		/// </summary>
		protected string ResolvedFtpUrl
		{
			get { return url; }
			set { url = value; }
		}

		#region priroRo Properties

		[ActionProperty(IsRequired = false, Description = "Url to the FTP server. Possible to specify a field name to get value from a field, e.g http://ftpserver/{side1.felt1}")]
		public string FtpUrl { get; set; }

		[ActionProperty(IsRequired = false)]
		public string FtpUsername { get; set; }

		[ActionProperty(IsRequired = false)]
		public string FtpPassword { get; set; }

		[ActionProperty(IsRequired = true, Description = "The Filename pattern to use when saving the ResponseItems to FTP server.", DefaultValue = "{eDocumentInstance.ReferenceNumber}.{File.Extension}")]
		public string FilenamePattern { get; set; }

		[ActionProperty(IsRequired = true, DefaultValue = "{eDocumentInstance.ReferenceNumber}_{File.Name}.{File.Extension}")]
		public string AttachmentFilenamePattern { get; set; }

		#endregion
		#region Send to FTP server

		private string url;
		private string username;
		private string password;
		public override Result Init(IActionContext context)
		{
			using (_dbFactory.CreateDbContext())
			{
				if (!string.IsNullOrEmpty(FtpUrl))
				{
					url = FtpUrl;
					username = FtpUsername;
					password = FtpPassword;
				}
				else
					return Result.Failed(ERROR_MISSING_URL_CONFIG);


				// Placeholders such as {side1.felt1} in the URL are expanded once here, so every
				// item processed after this Init goes to the same expanded URL.
				url = new ActionTextReplacer().ReplaceWithFieldValues(url, context, true);

				if (string.IsNullOrEmpty(FilenamePattern) || string.IsNullOrEmpty(AttachmentFilenamePattern))
					return Result.Failed(ERROR_MISSING_FILENAME_CONFIG);

				return Result.Success(string.Format("FTP URL: {0}", url));
			}
		}

		public override async Task<Result> ProcessItem(IResponseItem<byte[]> responseItem, IActionContext context)
		{
			var data = responseItem.GetData(context);
			var filename = GetFilename(responseItem, context);

			// The slash is appended to the url field itself, so it is added at most once per Init;
			// e.g. a URL ending in /in becomes .../in/ and, with filename 123.xml, the upload
			// target is .../in/123.xml.
			if (!url.EndsWith("/"))
				url += "/";

			var fileObject = url + filename;

			try
			{
				var request = (FtpWebRequest)WebRequest.Create(fileObject);
				request.Method = WebRequestMethods.Ftp.UploadFile;

				// Without a username the request gets no explicit credentials.
				if (!string.IsNullOrEmpty(username))
					request.Credentials = new NetworkCredential(username, password);

				request.ContentLength = data.Length;
				// The whole array is written and the stream closed before the response is awaited;
				// only WebException is turned into a failed Result, and other exceptions
				// propagate.
				var requestStream = request.GetRequestStream();
				requestStream.Write(data, 0, data.Length);
				requestStream.Close();

				var response = (FtpWebResponse)await request.GetResponseAsync().ConfigureAwait(false);
				Log.DebugFormat("FTP send file complete, response.StatusDescription: {0}", response.StatusDescription);
				response.Close();
				return Result.Success(string.Format("Sent response item {0} to: '{1}'. Response.StatusDescription: {2}", filename, url, response.StatusDescription));
			}
			catch (WebException ex)
			{
				return Result.FailedFormat("Prøvde å lagre til '{0}'. Fikk exception {1}: {2}", url, ex.GetType().Name, ex.Message);
			}
		}

		/// <summary>
		/// Attachment items use AttachmentFilenamePattern unless it is blank, and they may also use
		/// {File.Id}; other items use FilenamePattern with the name and extension from
		/// PersistableResponseItemDecorator. E.g. the default attachment pattern with file name
		/// scan and extension pdf gives {eDocumentInstance.ReferenceNumber}_scan.pdf, whose
		/// remaining placeholder is left to the two ActionTextReplacer passes.
		/// </summary>
		private string GetFilename(IResponseItem responseItem, IActionContext context)
		{
			string savepattern;
			var attachmentResponseItem = responseItem as AttachmentResponseItem;

			if (attachmentResponseItem != null && AttachmentFilenamePattern.Trim() != string.Empty)
			{
				savepattern = AttachmentFilenamePattern;
			}
			else
				savepattern = this.FilenamePattern;

			string fileName;

			if (!string.IsNullOrEmpty(savepattern))
			{
				string extension;
				if (attachmentResponseItem != null)
				{
					fileName = attachmentResponseItem.FileName;
					extension = attachmentResponseItem.FileExtension;
					savepattern = savepattern.Replace("{File.Id}", attachmentResponseItem.FileId);
				}
				else
				{
					var decorator = new PersistableResponseItemDecorator(responseItem);
					fileName = decorator.FileName;
					extension = decorator.FileExtension;
				}
				savepattern = savepattern.Replace("{File.Name}", fileName);
				savepattern = savepattern.Replace("{File.Extension}", extension);
			}

			savepattern = new ActionTextReplacer().Replace(savepattern, context);
			savepattern = new ActionTextReplacer().ReplaceWithFieldValues(savepattern, context, true);
			return savepattern;
		}
		#endregion
	}
}

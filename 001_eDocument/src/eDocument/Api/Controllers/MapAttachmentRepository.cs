/*
 * Serves attachment streams from Base64 strings held in a JSON object. GetStream looks up the key
 * "map_" plus the attachment id and decodes its string into a new MemoryStream. Every other
 * repository operation throws NotSupportedException. The instance id argument is never read.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using eDocument.Core.Model;

namespace eDocument.Api.Controllers
{
	internal sealed class MapAttachmentRepository : IAttachmentRepository
	{
		private readonly JObject _json;

		public MapAttachmentRepository(JObject json)
		{
			// A null object is rejected here so GetStream can index _json without a check.
			if (json == null) throw new ArgumentNullException(nameof(json));
			_json = json;
		}

		public void SetBinaryAsBase64(Guid eDocumentInstanceID, string attachmentId, string base64binary)
		{
			throw new NotSupportedException();
		}

		public string GetBinaryAsBase64(Guid eDocumentInstanceID, string attachmentId)
		{
			throw new NotSupportedException();
		}

		public byte[] GetBinary(Guid eDocumentInstanceID, string attachmentId)
		{
			throw new NotSupportedException();
		}

		public Stream GetStream(Guid eDocumentInstanceID, string attachmentId)
		{
			var stream = new MemoryStream();

			// For example, attachmentId a1 reads _json["map_a1"]. A missing key gives null through
			// ?. rather than an exception.
			var contents = _json["map_" + attachmentId]?.Value<string>();

			// Missing, empty or whitespace content returns null, not an empty stream.
			if (string.IsNullOrWhiteSpace(contents)) return null;

			// Convert.FromBase64String throws FormatException on text that is not valid Base64.
			var rawFile = Convert.FromBase64String(contents);
			stream.Write(rawFile, 0, rawFile.Length);
			// Rewound so the caller reads from the first decoded byte.
			stream.Position = 0;
			return stream;
		}

		public bool FileExists(Guid eDocumentInstanceID, string attachmentId, string multiFileId = null)
		{
			throw new NotSupportedException();
		}

		public bool FileExists(Guid eDocumentInstanceID, string attachmentId)
		{
			// Delegates to the three-argument overload, so it also throws NotSupportedException.
			return FileExists(eDocumentInstanceID, attachmentId, null);
		}

		public void SetBinary(Guid eDocumentInstanceID, string attachmentId, byte[] binary)
		{
			throw new NotSupportedException();
		}

		public int DeleteFile(Guid eDocumentInstanceID)
		{
			throw new NotSupportedException();
		}

		public void DeleteFile(Guid eDocumentInstanceID, string attachmentId)
		{
			throw new NotSupportedException();
		}
	}
}

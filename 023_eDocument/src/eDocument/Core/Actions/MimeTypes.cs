/*
 * MIME type strings as compile-time constants; NONE is the empty string, and the BANKID_SDO
 * constant holds the text/sdo type used for sdo content.
 */
namespace eDocument.Core.Actions
{
	public static class MimeTypes
	{
		public const string NONE = "";
		public const string TEXT_HTML = "text/html";
		public const string TEXT_PLAIN = "text/plain";
		public const string TEXT_XML = "text/xml";
		public const string BANKID_SDO = "text/sdo";
		public const string APPLICATION_PDF = "application/pdf";
		public const string APPLICATION_OCTETSTREAM = "application/octet-stream";
	}
}

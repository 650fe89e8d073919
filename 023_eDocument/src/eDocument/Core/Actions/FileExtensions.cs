/*
 * Lower-case file extension constants, written without a leading dot; being const, their values
 * are compiled into every assembly that uses them.
 */
namespace eDocument.Core.Actions
{
	public static class FileExtensions
	{
		public const string NONE = "";
		public const string PDF = "pdf";
		public const string XML = "xml";
		public const string SDO = "sdo";
		public const string HTM = "htm";
		public const string HTML = "html";
		public const string XDP = "xdp";
		public const string XFDF = "xfdf";
		public const string DOC = "doc";
		public const string XLS = "xls";
	}
}

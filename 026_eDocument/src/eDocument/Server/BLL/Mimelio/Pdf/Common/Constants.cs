/*
 * Holds the appSettings keys for the PDF page rectangle that ConfigurationSettings reads, plus
 * header field names and a logo field name as static readonly strings.
 */
namespace eDocument.Server.BLL.Mimelio.Pdf.Common
{
	/// <summary>
	/// Constants defines all the constants used by this package.
	/// </summary>
	internal class Constants
	{
		/// <summary>
		/// The private constructor blocks instantiation, so members are reached only statically.
		/// </summary>
		private Constants()
		{
		}

		public const string CONFIG_PAGERECT_LEFT = "Mimelio.Pdf.PageRect.Left";
		public const string CONFIG_PAGERECT_BOTTOM = "Mimelio.Pdf.PageRect.Bottom";
		public const string CONFIG_PAGERECT_WIDTH = "Mimelio.Pdf.PageRect.Width";
		public const string CONFIG_PAGERECT_HEIGHT = "Mimelio.Pdf.PageRect.Height";

		/// <summary>
		/// These are static readonly rather than const, so callers read them at run time instead of
		/// inlining them.
		/// </summary>
		public static readonly string FIELDNAME_KOMMUNE_NAVN = "Head_Komnavn";
		public static readonly string FIELDNAME_ETAT_NAVN = "Head_Etatnavn";
		public static readonly string FIELDNAME_KOMMUNE_ADRESSE = "Head_Komadresse";
		public static readonly string FIELDNAME_POSTADRESSE = "Head_Postadresse";
		public static readonly string FIELDNAME_POSTNR = "Head_Postnr";
		public static readonly string FIELDNAME_POSTSTED = "Head_Poststed";
		public static readonly string FIELDNAME_TELEFON = "Head_Tlf";
		public static readonly string FIELDNAME_TELEFAKS = "Head_Fax";
		public static readonly string FIELDNAME_EPOST = "Head_Epost";
		public static readonly string FIELDNAME_LOGO = "Logo";
	}
}

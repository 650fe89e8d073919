/*
 * Holds string keys for the XFT-to-PDF code: four configuration setting names for the left,
 * bottom, width and height of a PDF page rectangle, the Head_ form field names and the Logo field
 * name.
 */
namespace eDocument.Server.BLL.XftTemplate
{
    internal static class Constants
    {
        /// <summary>
        /// These are const, so their values are compiled into calling code; the field names below
        /// are static readonly and are read at run time.
        /// </summary>
        public const string CONFIG_PAGERECT_LEFT = "Mimelio.Pdf.PageRect.Left";
        public const string CONFIG_PAGERECT_BOTTOM = "Mimelio.Pdf.PageRect.Bottom";
        public const string CONFIG_PAGERECT_WIDTH = "Mimelio.Pdf.PageRect.Width";
        public const string CONFIG_PAGERECT_HEIGHT = "Mimelio.Pdf.PageRect.Height";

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

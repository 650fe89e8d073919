namespace eDocument.Server.BLL.Processing.ResponseItems
{
    /// <summary>
    /// This class stores the MIME types that are relevant to this application.
    /// </summary>
    internal static class MimeTypes
    {
        /// <summary>
        /// MIME type string for no MIME type.
        /// </summary>
        public const string NONE = "";

        /// <summary>
        /// MIME type string for an HTML document.
        /// </summary>
        public const string TEXT_HTML = "text/html";

        /// <summary>
        /// MIME type string for a text file.
        /// </summary>
        public const string TEXT_PLAIN = "text/plain";

        /// <summary>
        /// MIME type string for an XML document.
        /// </summary>
        public const string TEXT_XML = "text/xml";

        /// <summary>
        /// MIME type string for an BankID document.
        /// </summary>
        public const string BANKID_SDO = "text/sdo";

        /// <summary>
        /// MIME type string for a PDF document.
        /// </summary>
        public const string APPLICATION_PDF = "application/pdf";

        /// <summary>
        /// MIME type string for a binary data stream.
        /// </summary>
        public const string APPLICATION_OCTETSTREAM = "application/octet-stream";
    }
}

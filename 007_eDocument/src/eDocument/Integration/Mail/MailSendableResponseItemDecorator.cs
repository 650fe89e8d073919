using eDocument.Core.Actions;

namespace eDocument.Integration.Mail
{
    /// <summary>
    /// Extends the ResponseItemDecorator implementation with mime-type information.
    /// </summary>
    internal class MailSendableResponseItemDecorator : PersistableResponseItemDecorator
    {
        private readonly string _mimeType;

        /// <summary>
        /// Gets the mime-type information hinted with the content.
        /// </summary>
        public string MimeType
        {
            get
            {
                return _mimeType;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="responseItem">The ResponseItem containing the actual content and meta-information applicable for persisting the content to the server</param>
        public MailSendableResponseItemDecorator(IResponseItem responseItem)
            : base(responseItem)
        {
            // Default kept when no hinted type exists and the extension is empty or not listed
            // below.
            _mimeType = "application/octet-stream";
            // A type hinted on the response item attribute wins over the file extension; a null
            // attribute or empty type falls back to the extension.
            if ((!(ResponseItemAttribute == null)) && (!string.IsNullOrEmpty(ResponseItemAttribute.MimeType)))
            {
                _mimeType = ResponseItemAttribute.MimeType;
            }
            else if (!string.IsNullOrEmpty(FileExtension))
            {
                // Extensions are compared without case and without a leading dot, so "PDF" matches
                // but ".pdf" falls through to the binary default.
                if (string.Compare(FileExtension, "pdf", true) == 0)
                {
                    _mimeType = "application/pdf";
                }
                else if ((string.Compare(FileExtension, "htm", true) == 0) || (string.Compare(FileExtension, "html", true) == 0))
                {
                    // Both "htm" and "html" give the same type.
                    _mimeType = "text/html";
                }
                else if (string.Compare(FileExtension, "xml", true) == 0)
                {
                    _mimeType = "text/xml";
                }
                else if (string.Compare(FileExtension, "sdo", true) == 0)
                {
                    _mimeType = "text/sdo";
                }
            }
        }
    }
}

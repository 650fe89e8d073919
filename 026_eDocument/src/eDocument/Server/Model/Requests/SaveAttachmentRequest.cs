/*
 * Viewer request carrying an attachment for one instance as a Base64 string, with its AttachmentID
 * and an IsMultiFile flag.
 */
using System;
using eDocument.Model;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Requests
{
    public class SaveAttachmentRequest : ViewerRequest
    {
        public Guid eDocumentInstanceID { get; set; }
        public string AttachmentID { get; set; }
        public string Base64Binary { get; set; }
        public bool IsMultiFile { get; set; }
    }
}

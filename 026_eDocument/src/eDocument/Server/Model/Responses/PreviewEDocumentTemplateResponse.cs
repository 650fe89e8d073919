/*
 * Response whose only added data is one eDocumentPreview.
 */
namespace eDocument.Server.Model.Responses
{
    public sealed class PreviewEDocumentTemplateResponse : Response
    {
        public eDocumentPreview eDocumentPreview { get; set; }
    }
}

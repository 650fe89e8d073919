/*
 * Template response whose Resources come from its eDocumentPreview.
 */
namespace eDocument.Server.Model.Responses
{
    public sealed class PreviewEDocumentTemplateResourceContainerResponse : GetTemplateResponseBase, IResourceContainerResponse
    {
        public eDocumentPreview eDocumentPreview { get; set; }

        public override Resource[] Resources
        {
            get
            {
                // Returns null when no preview is set, rather than an empty array.
                if (eDocumentPreview != null)
                    return eDocumentPreview.Resources;
                else return null;
            }
        }
    }
}

/*
 * Asks for a template preview by its preview ID; validation requires credentials and a non-empty
 * eDocumentPreviewID.
 */
using System;

namespace eDocument.Server.Model.Requests
{
    public sealed class PreviewEDocumentTemplateRequest : ViewerRequest
    {
        public Guid eDocumentPreviewID { get; set; }

        public override ValidateResult Validate()
        {
            var b = base.Validate();
            if (!b.IsValid)
            {
                return b;
            }

            switch (true)
            {
                // Session ID, client IP and referrer inherited from ViewerRequest are not checked.
                case true when eDocumentPreviewID == Guid.Empty:
                    return new ValidateResult(false, "PreviewEDocumentTemplateRequest.eDocumentPreviewID cannot be empty guid.");
                default:
                    return new ValidateResult(true, string.Empty);
            }
        }
    }
}

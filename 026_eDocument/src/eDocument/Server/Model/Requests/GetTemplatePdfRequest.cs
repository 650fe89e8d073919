/*
 * Asks for a template PDF by TemplateID or ShortName, with optional model XML, culture and
 * subscriber consumer.
 */
using System;

namespace eDocument.Server.Model.Requests
{
    public sealed class GetTemplatePdfRequest : CoreServiceRequest
    {
        public Guid TemplateID { get; set; }
        public Guid SubscriberConsumerID { get; set; }
        public string ModelXml { get; set; }
        public string Culture { get; set; }
        public string ShortName { get; set; }

        public override ValidateResult Validate()
        {
            var b = base.Validate();
            if (!b.IsValid) return b;
            switch (true)
            {
                // Fails only when both are missing; giving both passes, and ModelXml, Culture and
                // SubscriberConsumerID are not checked.
                case true when TemplateID == Guid.Empty && string.IsNullOrEmpty(ShortName):
                    return new ValidateResult(false, "GetTemplatePdfRequest.TemplateID cannot be Guid.Empty when GetTemplatePdfRequest.ShortName also is null or empty.");
                default:
                    return new ValidateResult(true, string.Empty);
            }
        }
    }
}

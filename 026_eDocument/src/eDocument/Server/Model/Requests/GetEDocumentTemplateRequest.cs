/*
 * Describes a request for a template, located by exactly one of template ID, template version ID,
 * form ID or reference number, or by an instance ID alone, with flags for loading the subscription
 * and resources. Validate counts the supplied identifiers after the inherited checks pass.
 */
using System;
using Newtonsoft.Json;
using eDocument.Controls;

namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class GetEDocumentTemplateRequest : ViewerRequest
    {
        public string SubscriberUsername { get; set; }
        public Guid TemplateVersionID { get; set; }

        public Guid TemplateID { get; set; }
        public Guid? InstanceID { get; set; }
        public string ReferenceNumber { get; set; }
        public string FormId { get; set; }
        public int? Version { get; set; }

        public bool LoadSubscription { get; set; }

        public JsonSerializeContext.Mode? JsonSerializationMode { get; set; }
        public bool IgnoreSubscriptionValidation { get; set; }

        public bool LoadResources { get; set; }

        public override ValidateResult Validate()
        {
            var result = base.Validate();
            if (!result.IsValid) return result;

            int idsUsed = 0;
            if (TemplateID != Guid.Empty) idsUsed++;
            if (TemplateVersionID != Guid.Empty) idsUsed++;
            if (!String.IsNullOrEmpty(FormId)) idsUsed++;
            if (!String.IsNullOrEmpty(ReferenceNumber)) idsUsed++;

            // InstanceID only rescues the zero count and is not itself counted, so InstanceID with
            // TemplateID gives idsUsed 1 and passes, while TemplateID with FormId gives 2 and
            // fails.
            if (idsUsed == 0 && InstanceID.GetValueOrDefault() == Guid.Empty) return new ValidateResult(false, "No IDs. Either TemplateID or TemplateVersionID or IntanceID or ReferenceNumber or ShortName must be supplied.");
            if (idsUsed > 1) return new ValidateResult(false, "Too many IDs. Either TemplateID or TemplateVersionID or IntanceID or ReferenceNumber or ShortName must be supplied.");
            return new ValidateResult(true, String.Empty);
        }
    }
}

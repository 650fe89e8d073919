/*
 * Carries the template form id and an optional subscriber username for the security level query.
 * Validation runs the base checks first and then rejects a null or empty TemplateFormId, while
 * SubscriberUsername may stay null.
 */
using eDocument.Server.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class GetRequiredSecurityLevelRequest : Model.Requests.Request
    {
        public string SubscriberUsername { get; set; }
        public string TemplateFormId { get; set; }

        public override ValidateResult Validate()
        {
            ValidateResult result = base.Validate();
            if (!result.IsValid) return result;
            if (string.IsNullOrEmpty(TemplateFormId))
                return new ValidateResult(false, "GetRequiredSecurityLevelRequest.TemplateFormId cannot be null or empty string.");
            return ValidateResult.Success;
        }
    }
}

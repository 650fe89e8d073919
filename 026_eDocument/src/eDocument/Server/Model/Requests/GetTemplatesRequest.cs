/*
 * Carries a flag to skip subscribed templates; Validate adds no rule beyond the inherited
 * credential check.
 */
namespace eDocument.Server.Model.Requests
{
    public class GetTemplatesRequest : CoreServiceRequest
    {
        public bool SkipSubscribedTemplates { get; set; }

        public override ValidateResult Validate()
        {
            var result = base.Validate();
            if (!result.IsValid)
                return result;

            return new ValidateResult(true, string.Empty);
        }
    }
}

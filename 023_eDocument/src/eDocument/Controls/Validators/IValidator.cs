/*
 * Contract for a captioned, conditionable validator that checks a request and serializes itself to
 * a JSON object.
 */
using eDocument.Core;
using eDocument.Core.Model;
using Newtonsoft.Json.Linq;

namespace eDocument.Controls.Validators
{
    public interface IValidator : IConditionable, ICaptionable
	{
		ValidateResult Validate(IValidateRequest request);
		JObject JsonSerialize(JsonSerializeContext context);
	}
}

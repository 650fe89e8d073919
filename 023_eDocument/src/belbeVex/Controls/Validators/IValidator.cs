using belbeVex.Core;
using belbeVex.Core.Model;
using Newtonsoft.Json.Linq;

namespace belbeVex.Controls.Validators
{
    /// <summary>
    /// A validator is conditionable, so rules can switch it off like any control.
    /// </summary>
    public interface IValidator : IConditionable, ICaptionable
	{
		ValidateResult Validate(IValidateRequest request);
		JObject JsonSerialize(JsonSerializeContext context);
	}
}

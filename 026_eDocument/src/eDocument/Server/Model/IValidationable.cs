/*
 * Anything that can validate itself and return a ValidateResult.
 */
namespace eDocument.Server.Model
{
	public interface IValidationable
	{
		ValidateResult Validate();
	}
}

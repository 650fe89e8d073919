/*
 * Sets an action decorator's properties and returns false with an error message.
 */
namespace eDocument.Server.BLL.Processing.Actions
{
	public interface IActionPropertyService
	{
		bool SetProperties(ActionDecorator actionDecorator, out string errorMessage, string culture = null, ProcessContext context = null);
	}
}

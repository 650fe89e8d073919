/*
 * An action that is initialized asynchronously from its context, returning a Result.
 */
using System.Threading.Tasks;

namespace eDocument.Core.Actions
{
	public interface IInitableAction
	{
		Task<Result> InitAsync(IActionContext context);
	}
}

/*
 * Actions run against an action context and return a Result; the generic form also processes a
 * single typed response item.
 */
using System.Threading.Tasks;

namespace eDocument.Core.Actions
{
	public interface IAction
	{
		Task<Result> Execute(IActionContext context);
	}

	public interface IAction<T> : IAction where T : class
	{
		Task<Result> ProcessItem(IResponseItem<T> responseItem, IActionContext context);
	}
}

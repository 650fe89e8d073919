/*
 * Adds async execution to actions; the generic form joins initialization, typed item processing
 * and their async variants into one contract.
 */
using System.Threading.Tasks;

namespace eDocument.Core.Actions
{
	public interface IActionAsync : IAction
	{
		Task<Result> ExecuteAsync(IActionContext context);
	}

	public interface IActionAsync<T> : IActionAsync, IAction, IInitableAction, IAction<T> where T : class
	{
		Task<Result> ProcessItemAsync(IResponseItem<T> responseItem, IActionContext context);
	}
}

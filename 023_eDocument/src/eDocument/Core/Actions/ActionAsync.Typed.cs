/*
 * Maps the IActionAsync<T> entry points ProcessItem and Execute onto abstract ...Async methods and
 * returns the subclass's task unchanged, so a subclass implements ProcessItemAsync, ExecuteAsync
 * and InitAsync and never the public entry points.
 */
using System.Threading.Tasks;

namespace eDocument.Core.Actions
{
    public abstract class ActionAsync<T>
        : IActionAsync<T>
        where T : class 
    {
        public Task<Result> ProcessItem(IResponseItem<T> responseItem, IActionContext context)
        {
            return ProcessItemAsync(responseItem, context);
        }

        public Task<Result> Execute(IActionContext context)
        {
            return ExecuteAsync(context);
        }

        public abstract Task<Result> ProcessItemAsync(IResponseItem<T> responseItem, IActionContext context);

        public abstract Task<Result> InitAsync(IActionContext context);

        public abstract Task<Result> ExecuteAsync(IActionContext context);
    }
}

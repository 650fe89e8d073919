/*
 * Maps the non-generic Execute onto the abstract ExecuteAsync and returns its task as is, so a
 * subclass supplies only ExecuteAsync.
 */
using System.Threading.Tasks;

namespace eDocument.Core.Actions
{
    public abstract class ActionAsync :
        IActionAsync
    {
        public Task<Result> Execute(IActionContext context)
        {	
            return ExecuteAsync(context);
        }

        public abstract Task<Result> ExecuteAsync(IActionContext context);
    }
}

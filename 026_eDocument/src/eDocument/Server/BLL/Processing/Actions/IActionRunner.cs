/*
 * Runs one action decorator asynchronously within a context.
 */
using System.Threading.Tasks;
using eDocument.Core.Actions;

namespace eDocument.Server.BLL.Processing.Actions
{
	internal interface IActionRunner
	{
		Task<Result> Run(IActionDecorator action, IActionContext context);
	}
}

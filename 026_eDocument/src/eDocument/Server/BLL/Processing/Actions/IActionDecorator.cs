/*
 * Wraps an IAction with an id, name, sequence and response item types. NextAction links decorators
 * into a chain. Execute runs one decorator asynchronously against a context and yields a Result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using eDocument.Core.Actions;
using eDocument.Model;

namespace eDocument.Server.BLL.Processing.Actions
{
	public interface IActionDecorator
	{
		Task<Result> Execute(IActionContext context);
		ActionAttribute ActionAttribute { get; }
		int Sequence { get; set; }
		IActionDecorator NextAction { get; set; }
		Guid ActionID { get; }
		List<global::eDocument.Model.ResponseItemType> ResponseItemTypes { get; set; }
		IAction Action { get; }
		string Name { get; set; }
		string GetLoggableInfo();
	}
}

/*
 * Action tied to XmlResponseItem that sets the flow object's current username to a fixed value and
 * reports success.
 */
using eDocument.Core.Actions;
using System;

namespace eDocument.Examples.Actions
{
    [Action(typeof(XmlResponseItem))]
    public class ActionUpdatingFlowObject : IAction
    {
        public async System.Threading.Tasks.Task<Result> Execute(IActionContext context)
        {
            context.FlowObject.CurrentUsername = "foo";
            return Result.Ok;
        }
    }
}

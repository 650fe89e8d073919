using eDocument.Core.Actions;

namespace eDocument.Examples.Actions
{
    /// <summary>
    /// This file describes an example for creating a custom action.
    /// This action sets the external reference id of the instance.
    /// </summary>
    [Action(typeof(XmlResponseItem))]
    public class ActionUpdatingExtRef : IAction
    {
        public System.Threading.Tasks.Task<Result> Execute(IActionContext context)
        {
            
            // Overwrites any existing reference; the timestamp uses the server's local clock and
            // current culture, so its format differs between machines.
            context.Instance.ExternalReferenceId = "ok" + System.DateTime.Now.ToString();
            return System.Threading.Tasks.Task.FromResult(Result.Ok);


        }
    }
}

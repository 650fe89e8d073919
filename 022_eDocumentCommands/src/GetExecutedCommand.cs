/*
 * Fetches the executed processes of one instance: RefId is copied into the request and each entry
 * of Response.Executed is written, or a verbose note if none.
 */
using System.Management.Automation;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    [Cmdlet(VerbsCommon.Get, "executed")]
    [OutputType(typeof(Process))]
    public class GetExecutedCommand : GetCommand<GetExecutedRequest, GetExecutedResponse, ExecutedProcess>
    {
        [Parameter(Position = 0, Mandatory = true, HelpMessage = "The id of the instance to get executed processes for.")]
        public string RefId { get; set; }

        protected override void BeginProcessing()
        {
            Request.RefId = RefId;
            InvokeService(Service.GetExecuted, () => Response.Executed);
        }
    }
}

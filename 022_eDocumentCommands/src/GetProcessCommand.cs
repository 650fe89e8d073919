/*
 * Lists processes, optionally for one form. FormId is not mandatory and may be sent as null. Each
 * entry of Response.Processes is written.
 */
using System.Management.Automation;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    [Cmdlet(VerbsCommon.Get, "process")]
    [OutputType(typeof(Process))]
    public class GetProcessCommand : GetCommand<GetProcessesRequest, GetProcessesResponse, Process>
    {
        [Parameter(Position = 0, HelpMessage = "The id of the form to display processes for.")]
        public string FormId { get; set; }

        protected override void BeginProcessing()
        {
            Request.FormId = FormId;
            InvokeService(Service.GetProcesses, () => Response.Processes);
        }
    }
}

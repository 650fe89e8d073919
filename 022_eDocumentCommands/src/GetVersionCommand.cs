/*
 * Lists the versions of one form: FormId is mandatory and copied into the request. Each entry of
 * Response.Versions is written, or a verbose note if empty.
 */
using System.Management.Automation;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    [Cmdlet(VerbsCommon.Get, "version")]
    [OutputType(typeof(Version))]
    public class GetVersionCommand : GetCommand<GetVersionsRequest, GetVersionsResponse, Version>
    {
        [Parameter(Position = 0, Mandatory = true, HelpMessage = "The id of the form to display versions for.")]
        public string FormId { get; set; }

        protected override void BeginProcessing()
        {
            Request.FormId = FormId;
            InvokeService(Service.GetVersions, () => Response.Versions);
        }
    }
}

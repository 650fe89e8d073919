/*
 * Removes consumers by username, one service call per name. Names can come from arguments or from
 * pipeline objects with a Username property.
 */
using System.Management.Automation;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    [Cmdlet(VerbsCommon.Remove, "consumer")]
    public class RemoveConsumerCommand : ServiceCommand<RemoveConsumerRequest, RemoveConsumerResponse>
    {
        [Parameter(Position = 0, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The usernames of the consumers to remove. Accepts objects from the pipeline.")]
        [ValidateNotNullOrEmpty]
        public string[] Username { get; set; }

        /// <summary>
        /// ProcessRecord runs once per pipeline input. The same Request is reused with only the
        /// username swapped, and the first failed removal ends the command.
        /// </summary>
        protected override void ProcessRecord()
        {
            foreach (var username in Username)
            {
                Request.Username = username;
                InvokeService(Service.RemoveConsumer);
            }
        }
    }
}

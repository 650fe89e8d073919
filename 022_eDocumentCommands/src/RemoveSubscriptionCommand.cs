/*
 * Removes a subscription given by an optional username and form id, both passed as given, possibly
 * null, through the shared service call.
 */
using System.Management.Automation;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    [Cmdlet(VerbsCommon.Remove, "subscription")]
    public class RemoveSubscriptionCommand : ServiceCommand<RemoveSubscriptionRequest, RemoveSubscriptionResponse>
    {
        [Parameter(HelpMessage = "Username of the consumer.")]
        public string Username { get; set; }

        [Parameter(HelpMessage = "Id of the form.")]
        public string FormId { get; set; }

        protected override void BeginProcessing()
        {
            Request.Username = Username;
            Request.FormId = FormId;

            InvokeService(Service.RemoveSubscription);
        }
    }
}

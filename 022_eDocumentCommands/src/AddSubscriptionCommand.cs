/*
 * Defines an add-subscription cmdlet that links a consumer username to a form id, with optional
 * start and end dates and a force switch, and sends it through the shared service call.
 */
using System;
using System.Management.Automation;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    [Cmdlet(VerbsCommon.Add, "subscription")]
    public class AddSubscriptionCommand : ServiceCommand<AddSubscriptionRequest, AddSubscriptionResponse>
    {
        [Parameter(Position = 0, Mandatory = true, HelpMessage = "Username of the consumer.")]
        public string Username { get; set; }

        [Parameter(Position = 1, Mandatory = true, HelpMessage = "Id of the form.")]
        public string FormId { get; set; }

        [Parameter(HelpMessage = "Set this switch if you need to update an existing subscription."), Alias("f")]
        public SwitchParameter Force { get; set; }

        [Parameter(HelpMessage = "Optional start-date for the subscription.")]
        public DateTime? Start { get; set; }

        [Parameter(HelpMessage = "Optional end-date for the subscription.")]
        public DateTime? End { get; set; }

        protected override void BeginProcessing()
        {
            Request.Username = Username;
            Request.FormId = FormId;
            Request.Force = Force;
            // An omitted Start or End stays null, and null is passed on as StartsDate or
            // ExpiresDate.
            Request.StartsDate = Start;
            Request.ExpiresDate = End;

            InvokeService(Service.AddSubscription);
        }
    }
}

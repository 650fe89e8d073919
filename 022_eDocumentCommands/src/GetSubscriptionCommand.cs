/*
 * Queries subscriptions with an optional username and form id, each passed as given, possibly
 * null. Each returned subscription is written, or a verbose note when none come back.
 */
using System.Management.Automation;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    [Cmdlet(VerbsCommon.Get, "subscription")]
    public class GetSubscriptionCommand : GetCommand<GetSubscriptionRequest, GetSubscriptionResponse, Subscription>
    {
        [Parameter(HelpMessage = "Username of the consumer.")]
        public string Username { get; set; }

        [Parameter(HelpMessage = "Id of the form.")]
        public string FormId { get; set; }

        protected override void BeginProcessing()
        {
            Request.Username = Username;
            Request.FormId = FormId;

            InvokeService(Service.GetSubscription, () => Response.Subscriptions);
        }
    }
}

/*
 * Defines an add-consumer cmdlet that copies its username, name, password and force switch into
 * one request and sends it through the shared service call when the pipeline begins.
 */
using System.Management.Automation;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    [Cmdlet(VerbsCommon.Add, "consumer")]
    public class AddConsumerCommand : ServiceCommand<AddConsumerRequest, AddConsumerResponse>
    {
        [Parameter(Mandatory = true, Position = 0, HelpMessage = "The username of the consumer to add/update.")]
        public string Username { get; set; }

        [Parameter(Position = 1, HelpMessage = "The name of the of consumer. Required if adding a new consumer. Optional if updating an existing consumer.")]
        public string Name { get; set; }

        [Parameter(Position = 2, HelpMessage = "The password of the of consumer. Required if adding a new consumer. Optional if updating an existing consumer.")]
        public string Password { get; set; }

        [Parameter(HelpMessage = "Set this switch if you need to update an existing consumer."), Alias("f")]
        public SwitchParameter Force { get; set; }

        protected override void BeginProcessing()
        {
            Request.Username = Username;
            Request.Password = Password;
            Request.Name = Name;
            // The switch converts to a plain bool here; it is false unless -Force or -f was given.
            Request.Force = Force;

            // InvokeService picks the server, attaches its credentials and turns an unsuccessful
            // response into a terminating error. Nothing is written to the output on success.
            InvokeService(Service.AddConsumer);
        }
    }
}

/*
 * Reads the server config and writes servers, picked by a switch or an alias. With no choice it
 * writes every entry. Conflicting choices stop the command before anything is written.
 */
using System.Management.Automation;

namespace eDocument.Commands
{
    [Cmdlet(VerbsCommon.Get, "server")]
    [OutputType(typeof(ManageServerCommand.Server))]
    public class GetServerCommand : ManageServerCommand
    {
        [Parameter(HelpMessage = "Get the server currently in use.")]
        public SwitchParameter Current { get; set; }

        [Parameter(HelpMessage = "Get the default server.")]
        public SwitchParameter Default { get; set; }

        [Parameter(Position = 0, HelpMessage = "The alias of the server to get.")]
        public string Alias { get; set; }

        protected override void BeginProcessing()
        {
            EnsureXmlConfig();

            // -Current and -Default select different entries, so they cannot be combined.
            if (Current && Default) ThrowTerminatingError("Specify either -current or -default switch (not both).");
            if (!string.IsNullOrEmpty(Alias) && (Current || Default))
                ThrowTerminatingError("If you specify -alias, you cannot set -current or -default switch.");

            if (Current)
            {
                ManageServerCommand.Server current = CurrentServer;
                // A missing server yields a plain message string in the output, not an error, so
                // callers may receive a string instead of a Server.
                if(current == null) WriteObject("No current server.");
                else WriteObject(current);
            }
            else if(Default)
            {
                var @default = DefaultServer;
                if(@default == null) WriteObject("No default server configured.");
                else WriteObject(@default);
            }
            else if (!string.IsNullOrEmpty(Alias))
            {
                var server = ManageServerCommand.GetServer(Alias);
                // Uses the format overload from Command to build the message.
                if(server == null) WriteObject("No server with alias {0}", Alias);
                else WriteObject(server);
            }
            else
            {
                var nodes = Servers.SelectNodes("server");
                // An empty config writes nothing at all, not even a message.
                if (nodes == null || nodes.Count == 0) return;

                // Every entry is wrapped as a new Server, in document order.
                foreach (System.Xml.XmlNode node in nodes) WriteObject(new ManageServerCommand.Server(node));
            }
        }
    }
}

/*
 * Removes one server entry by alias, or every entry with -All, and writes each removed Server.
 * When the removed entry was default or current, the first remaining entry takes over that role.
 * The config is saved before output.
 */
using System.Management.Automation;

namespace eDocument.Commands
{
    [Cmdlet(VerbsCommon.Remove, "server")]
    [OutputType(typeof(ManageServerCommand.Server))]
    public class RemoveServerCommand : ManageServerCommand
    {
        /// <summary>
        /// Mandatory, so an alias must be given even together with -All.
        /// </summary>
        [Parameter(Mandatory = true, Position = 0, HelpMessage = "The alias of the server to set.")]
        public string Alias { get; set; }

        [Parameter(HelpMessage = "Remove all servers.")]
        public SwitchParameter All { get; set; }

        protected override void BeginProcessing()
        {
            EnsureXmlConfig();

            if (All)
            {
                // Keeps taking the first child until none is left, writing each entry as it goes.
                while (Servers.FirstChild != null)
                {
                    var removed = new ManageServerCommand.Server(Servers.FirstChild);
                    Servers.RemoveChild(removed.Node);
                    WriteObject(removed);
                }
                CurrentServer = null;
                Save();
                return;
            }

            ManageServerCommand.Server server = GetServer(Alias);
            if (server == null)
            {
                ThrowTerminatingError("No server with alias {0} exists.", Alias);
                return;
            }
            
            // Removed before the replacement is chosen, so FirstChild below cannot be the removed
            // entry.
            Servers.RemoveChild(server.Node);

            // Select new default/current server
            if(Servers.ChildNodes.Count > 0)
            {
                var newServer = new ManageServerCommand.Server(Servers.FirstChild);
                if (server.IsDefault)
                {
                    newServer.IsDefault = true;
                    // Save here only updates the node; the Save further down writes the file.
                    newServer.Save();
                }

                // IsCurrent still works on the detached entry, because its node keeps its
                // attributes after removal.
                if(server.IsCurrent) CurrentServer = newServer;
            }
            else CurrentServer = null;

            Save();

            WriteObject(server);
        }
    }
}

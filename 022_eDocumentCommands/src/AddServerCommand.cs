/*
 * Adds or replaces a server entry in the shared XML config and writes the resulting Server object.
 * An existing entry with the same alias is reused and moved to the end; otherwise a new element is
 * created. The default flag moves from the old default entry to this one when -Default is set, and
 * is stripped from it otherwise. The document is saved before the entry optionally becomes the
 * in-memory current server.
 */
using System.Management.Automation;
using System.Xml;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    [Cmdlet(VerbsCommon.Add, "server")]
    [OutputType(typeof(Server))]
    public class AddServerCommand : ManageServerCommand
    {
        [Parameter(Mandatory = true, Position = 0, HelpMessage = "The alias to use when referring to the server.")]
        public string Alias { get; set; }

        [Parameter(Mandatory = true, Position = 1, HelpMessage = "The address of the eDocument Server."), Alias("a", "addr")]
        public string Address { get; set; }

        [Parameter(Mandatory = true, Position = 2, HelpMessage = "The username used to authenticate against the eDocument Server. Defaults to 'globalusername'."), Alias("u", "user")]
        public string Username { get; set; }

        [Parameter(Mandatory = true, Position = 3, HelpMessage = "The password used to authenticate against the eDocument Server. Defaults to 'globalpassword'."), Alias("p", "pwd", "pass")]
        public string Password { get; set; }

        [Parameter(HelpMessage = "Set this switch if you want to use the server you are adding right away.")]
        public SwitchParameter Current { get; set; }

        [Parameter(HelpMessage = "Set this switch if you want the added server to be the default one.")]
        public SwitchParameter Default { get; set; }

        protected override void BeginProcessing()
        {
            EnsureXmlConfig();

            // The first server ever added is always made both current and default, whatever
            // switches were passed.
            if (Servers.ChildNodes.Count == 0) Current = Default = true;

            XmlNode node = Servers.SelectSingleNode(string.Format("server[@alias='{0}']", Alias)) ?? Xml.CreateElement("server");
            // AppendChild moves a node that is already in the tree, so a re-added alias goes to
            // the end of the list.
            Servers.AppendChild(node);
            
            // Appending an attribute whose name already exists replaces the old one, so re-adding
            // an alias overwrites its address and credentials.
            AddAttribute(node, "alias", Alias);
            AddAttribute(node, "address", Address);
            AddAttribute(node, "username", Username);
            AddAttribute(node, "password", Password);

            Server server;
            if(Default)
            {
                // This can find the same node when it was already the default; its attribute is
                // removed and then put back just below.
                var currentDefault = Servers.SelectSingleNode("server[@default='true']");
                if (currentDefault != null)
                {
                    var attr = currentDefault.SelectSingleNode("@default") as XmlAttribute;
                    if (attr != null) currentDefault.Attributes.Remove(attr);
                }

                AddAttribute(node, "default", "true");
            }
            else
            {
                // Re-adding the current default without -Default clears its flag and leaves the
                // config with no default.
                var attr = node.SelectSingleNode("@default") as XmlAttribute;
                if(attr != null) node.Attributes.Remove(attr);
            }

            // Built after all attributes are set, because the constructor reads its values from
            // the node.
            server = new Server(node);
            Save();

            // Only the static field changes; the current choice is not written to the file.
            if (Current) CurrentServer = server;

            WriteObject(server);
        }

        /// <summary>
        /// Uses the static document to create the attribute, so the node must belong to that same
        /// document.
        /// </summary>
        private static void AddAttribute(XmlNode node, string name, string value)
        {
            var attr = Xml.CreateAttribute(name);
            attr.InnerText = value;
            node.Attributes.Append(attr);
        }
    }
}

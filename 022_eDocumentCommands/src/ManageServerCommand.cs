/*
 * Base for the server-management cmdlets. It keeps one static XmlDocument loaded from
 * ps-server.xml under the local application data folder. Its root is a servers element whose
 * server children carry alias, address, username, password and an optional default attribute. The
 * state is static, so every command in the process sees the same document and the same current
 * server. EnsureXmlConfig must run before Xml, Servers, GetServer or DefaultServer are used. Save
 * writes the whole document back to the file. The current server lives only in memory and is never
 * written to the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace eDocument.Commands
{
    public abstract class ManageServerCommand : Command
    {
        /// <summary>
        /// Null until EnsureXmlConfig runs; afterwards it is shared by all commands.
        /// </summary>
        protected static XmlDocument Xml { get; private set; }

        protected static XmlNode Servers { get; private set; }

        private static string Path { get; set; }

        internal const string CurrentServerVariable = "edocument-server";

        private static Server _currentServer;
        protected internal static Server CurrentServer
        {
            // Each read re-runs Load, so the same Server instance picks up attribute changes made
            // on its node since it was set.
            get { return _currentServer == null ? null : _currentServer.Load(); }
            set
            {
                _currentServer = value;
            }
        }

        protected Server DefaultServer
        {
            get
            {
                // Picks the first entry whose default attribute is exactly "true".
                XmlNode node = Servers.SelectSingleNode("server[@default='true']");
                if (node == null) return null;

                return new Server(node);
            }
        }

        protected void EnsureXmlConfig()
        {
            // The file is loaded only once per process; later calls reuse the in-memory document
            // and do not see changes made to the file from outside.
            if (Xml != null) return;

            // Example: <LocalApplicationData>\eDocument\ps-server.xml.
            Path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "eDocument", "ps-server.xml");
            
            Xml = new XmlDocument();

            if (File.Exists(Path))
            {
                Xml.Load(Path);
                // If the file has no servers root element, Servers becomes null here.
                Servers = Xml.SelectSingleNode("/servers");
            }
            else
            {
                Servers = Xml.CreateElement("servers");
                Xml.AppendChild(Servers);
                // The folder is created first, because saving into a missing directory fails.
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path));
                Save();
                WriteDebug(string.Format("Created initial empty XML config to {0}", Path));
            }
        }

        internal static Server GetServer(string alias)
        {
            // Returns the first entry with that alias, or null.
            XmlNode node = Servers.SelectSingleNode(string.Format("server[@alias='{0}']", alias));
            return node == null ? null : new Server(node);
        }
        
        protected void Save()
        {
            Xml.Save(Path);
            WriteDebug("Saved XML config to {0}.", Path);
        }

        public class Server
        {
            /// <summary>
            /// The live element inside the shared document, so changes through Save alter that
            /// document directly.
            /// </summary>
            internal XmlNode Node { get; private set; }

            public string Alias { get; private set; }

            public string Address { get; private set; }

            public string Username { get; private set; }

            /// <summary>
            /// Internal, unlike the other values, so the password is not a public property of the
            /// output object.
            /// </summary>
            internal string Password { get; private set; }

            public bool IsDefault { get; internal set; }

            /// <summary>
            /// Matches on alias against the current server, not on node identity.
            /// </summary>
            public bool IsCurrent { get { return CurrentServer != null && Alias == CurrentServer.Alias; } }

            public Server(XmlNode node)
            {
                if (node == null) throw new ArgumentNullException("node");
                
                Node = node;
                Load();
            }

            internal Server Load()
            {
                // Every one of the four attributes must exist; a missing one makes
                // SelectSingleNode return null and the InnerText access throw.
                Alias = Node.SelectSingleNode("@alias").InnerText;
                Address = Node.SelectSingleNode("@address").InnerText;
                Username = Node.SelectSingleNode("@username").InnerText;
                Password = Node.SelectSingleNode("@password").InnerText;
                // Any default value other than exactly "true" counts as not default.
                IsDefault = Node.SelectSingleNode("@default[.='true']") != null;

                return this;
            }

            internal void Save()
            {
                if (Node == null) throw new InvalidOperationException("No node set. Invoke Load() before Save()");

                // Writes back into the node only; the outer Save must still run to persist the
                // change.
                Node.SelectSingleNode("@alias").InnerText = Alias;
                Node.SelectSingleNode("@address").InnerText = Address;
                Node.SelectSingleNode("@username").InnerText = Username;
                Node.SelectSingleNode("@password").InnerText = Password;

                // The default attribute is added or removed so the node matches IsDefault.
                var attr = Node.SelectSingleNode("@default") as XmlAttribute;
                if(!IsDefault && attr != null)
                    Node.Attributes.Remove(attr);
                else if (IsDefault && attr == null)
                {
                    attr = Node.OwnerDocument.CreateAttribute("default");
                    attr.InnerText = "true";
                    Node.Attributes.Append(attr);
                }
            }

            public override string ToString()
            {
                // The password is left out, so debug output that formats a Server does not show
                // it.
                return string.Format("{0} {1} {2}", Alias, Address, Username);
            }

            /// <summary>
            /// Lets a bare alias string stand where a Server is expected, such as the -Server
            /// parameter. It relies on EnsureXmlConfig having set Servers and throws if no entry
            /// has that alias.
            /// </summary>
            public static implicit operator Server(string alias)
            {
                var server = GetServer(alias);
                if (server == null) throw new ArgumentException(string.Format("No server with alias {0}", alias), "alias");

                return server;
            }
        }
    }
}

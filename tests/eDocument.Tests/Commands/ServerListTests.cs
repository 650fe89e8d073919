/*
 * Checks that Add-Server saves its entries to an XML file, and that reading them back through
 * ManageServerCommand.Server gives the expected alias, address, username and default flag.
 */
using System;
using System.IO;
using System.Xml;
using eDocument.Commands;
using Xunit;

namespace eDocument.Tests.Commands
{
    public class ServerListTests
    {
        private class AddServer : AddServerCommand
        {
            public void Run() => BeginProcessing();
        }

        // Add-Server writes the list to eDocument/ps-server.xml under the local application data
        // folder; the entries read back from that file carry one default, and re-adding an alias
        // overwrites its entry.
        [Fact]
        public void Added_servers_are_saved_and_read_back_with_one_default()
        {
            string data = Path.Combine(Path.GetTempPath(), "ps-server-" + Guid.NewGuid().ToString("N"));
            // Pointing XDG_DATA_HOME at a fresh temporary folder gives the test its own local
            // application data folder, so no real server list is read or changed.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            try
            {
                new AddServer { Alias = "prod", Address = "http://127.0.0.1/eDocument.Server", Username = "u", Password = "p" }.Run();
                new AddServer { Alias = "test", Address = "http://127.0.0.1:8080", Username = "t", Password = "q", Default = true }.Run();
                // Adding prod again replaces its entry. Two nodes remain, test first, and prod
                // carries the new address and username.
                new AddServer { Alias = "prod", Address = "http://127.0.0.1/other", Username = "u2", Password = "p2" }.Run();

                var xml = new XmlDocument();
                xml.Load(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "eDocument", "ps-server.xml"));
                XmlNodeList nodes = xml.SelectNodes("/servers/server");
                Assert.Equal(2, nodes.Count);

                var test = new ManageServerCommand.Server(nodes[0]);
                var prod = new ManageServerCommand.Server(nodes[1]);
                Assert.Equal(("test", "http://127.0.0.1:8080", "t", true), (test.Alias, test.Address, test.Username, test.IsDefault));
                // Only test asked for Default, so prod's IsDefault is false.
                Assert.Equal(("prod", "http://127.0.0.1/other", "u2", false), (prod.Alias, prod.Address, prod.Username, prod.IsDefault));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
                if (Directory.Exists(data)) Directory.Delete(data, true);
            }
        }
    }
}

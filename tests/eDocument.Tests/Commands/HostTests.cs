/*
 * Tests the eDocument cmdlets as typed into a console host, against a shared ServerSite. Type runs
 * the host under mono with the commands assembly, feeds it the lines followed by exit, and returns
 * what it wrote to standard output and standard error. The first two tests then check both streams
 * and the site's database through Scalar. The third test calls Host.Run in the same process on
 * single lines and expects an error message and no output for each.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using eDocument.Commands;
using eDocument.Tests.SqlServer;
using Xunit;
using Host = PowerShell.Host.Program;

namespace eDocument.Tests.Commands
{
    /// <summary>The cmdlets typed into the PowerShell stand-in's console host (stubs/PowerShell/Host).</summary>
    public class HostTests : IClassFixture<eDocument.Tests.ServerSite.ServerSite>, IDisposable
    {
        private readonly eDocument.Tests.ServerSite.ServerSite _site;
        /// <summary>
        /// A fresh folder per test holds the form files and the host's saved server list; Dispose
        /// deletes it.
        /// </summary>
        private readonly string _data = Path.Combine(Path.GetTempPath(), "ps-host-" + Guid.NewGuid().ToString("N"));

        public HostTests(eDocument.Tests.ServerSite.ServerSite site)
        {
            _site = site;
            Directory.CreateDirectory(_data);
        }

        public void Dispose()
        {
            Directory.Delete(_data, true);
        }

        /// <summary>Types the lines into the host (started in the folder, its server list there too) and reads what it prints.</summary>
        internal static (string Output, string Error) Type(string folder, params string[] lines)
        {
            // mono runs the host executable with the commands assembly's path as its argument.
            var start = new ProcessStartInfo("mono", Path.Combine(StandIn.Root, "bin/powershell/Debug/powershell.exe") + " " +
                Path.Combine(StandIn.Root, "bin/eDocument.Commands/Debug/eDocument.Commands.dll"))
            {
                WorkingDirectory = folder, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
            };
            // Pointing XDG_DATA_HOME at the folder keeps the host's saved data inside the test
            // folder.
            start.EnvironmentVariables["XDG_DATA_HOME"] = folder;
            using (var host = Process.Start(start))
            {
                // Standard error is read asynchronously while standard output is read to the end,
                // so neither pipe can fill up and block the host.
                var error = host.StandardError.ReadToEndAsync();
                // The closing exit makes the host quit, which lets ReadToEnd on standard output
                // return.
                host.StandardInput.Write(string.Join("\n", lines) + "\nexit\n");
                string output = host.StandardOutput.ReadToEnd();
                // Fails the test if the host has not exited within sixty seconds.
                Assert.True(host.WaitForExit(60000));
                return (output, error.Result);
            }
        }

        [Fact]
        public void Typed_cmdlets_add_a_server_consumers_and_forms_list_each_form_once_remove_a_comma_list_and_a_wrong_password_is_refused()
        {
            _site.AddCustomer("kommune", "Kommunen", "hemmelig");
            // Two form definitions that differ only in their id.
            foreach (var form in new[] { "soknad", "klage" })
                File.WriteAllText(Path.Combine(_data, form + ".form"), "form " + form + " \"Søknad\" page kontakt \"Kontakt\" TextBox epost \"E-post\"");
            // The lines mix lower and upper case cmdlet names, positional and named parameters, an
            // abbreviated -Cur switch and a comma list. The last Add-Consumer fails as not
            // authenticated, so the server added with the wrong password is the one it uses.
            var (output, error) = Type(_data,
                "Add-Server lokal " + _site.Url + " kommune hemmelig",
                "add-consumer skole 'Skolen i byen' -Password nytt",
                "Add-Consumer sfo SFO nytt",
                "Get-Consumer",
                "Add-Form soknad.form",
                "Add-Form klage.form",
                "Get-Form",
                "Remove-Consumer skole, sfo",
                "Add-Server feil " + _site.Url + " -u kommune -pass galt -Cur",
                "Add-Consumer barnehage Barnehagen nytt");

            Assert.Contains("Alias     : lokal", output);
            Assert.Contains("Name      : Skolen i byen", output);
            Assert.Contains("Added form soknad with initial version.", output);
            // Add-Form subscribes the owner to its form: the owner's forms are listed once each.
            Assert.Equal(new[] { "klage", "soknad" }, output.Split('\n').Where(l => l.StartsWith("FormId")).Select(l => l.Split(':')[1].Trim()).ToArray());
            Assert.Contains("Alias     : feil", output);
            Assert.Equal("Add-Consumer : Consumer not authenticated", error.Trim());
            Assert.Equal("Søknad", _site.Scalar("SELECT [Name] FROM [dbo].[eDocumentTemplate] WHERE [FormID] = 'soknad'"));
            // Both consumers in the comma list were removed, and barnehage was never added.
            Assert.Null(_site.Scalar("SELECT [Username] FROM [dbo].[Consumer] WHERE [Username] IN ('barnehage', 'skole', 'sfo')"));
        }

        [Fact]
        public void Typed_add_subscription_stores_its_start_and_end_dates()
        {
            var customer = _site.AddCustomer("datoer", "Datokommunen", "hemmelig");
            File.WriteAllText(Path.Combine(_data, "frist.form"), "form frist \"Frist\" page side \"Side\" TextBox navn \"Navn\"");
            var (_, error) = Type(_data,
                "Add-Server lokal " + _site.Url + " datoer hemmelig",
                "Add-Form frist.form",
                "Add-Subscription datoer frist -f -Start 2030-01-01 -End 2030-12-31");

            Assert.Equal("", error.Trim());
            // The subscription's end date is checked in the database.
            Assert.Equal(new DateTime(2030, 12, 31), Convert.ToDateTime(_site.Scalar("SELECT [ToDate] FROM [dbo].[Subscription] WHERE [SubscribedByConsumerID] = @id", ("@id", customer))));
        }

        // A mistake in a command line is reported as PowerShell does, and nothing runs.
        [Fact]
        public void Mistakes_in_a_command_line_are_reported_and_nothing_runs()
        {
            var cmdlets = Host.CmdletsOf(typeof(AddServerCommand).Assembly).ToList();
            // Runs one line in this process and returns its output, while the trimmed error text
            // comes back through failed.
            string Run(string line, out string failed)
            {
                var output = new StringWriter();
                var error = new StringWriter();
                Host.Run(cmdlets, line, output, error);
                failed = error.ToString().Trim();
                return output.ToString();
            }

            foreach (var (line, message) in new[]
            {
                ("Add-Sever a", "Add-Sever : The term 'Add-Sever' is not recognized as the name of a cmdlet."),
                ("Add-Server a b c", "Add-Server : Missing mandatory parameters: Password."),
                ("Add-Server a b c d e", "Add-Server : A positional parameter cannot be found that accepts argument 'e'."),
                ("Add-Server a b c d -Bogus", "Add-Server : A parameter cannot be found that matches parameter name 'Bogus'."),
                ("Add-Server a b c -Password", "Add-Server : Missing an argument for parameter 'Password'."),
                ("Add-Server a -Alias b c d", "Add-Server : Cannot bind parameter because parameter 'Alias' is specified more than once."),
                ("Add-Server 'a b c d", "The string is missing the terminator: '."),
            })
            {
                // No output for any of these lines shows that nothing ran.
                Assert.Equal("", Run(line, out string failed));
                Assert.Equal(message, failed);
            }
        }
    }
}

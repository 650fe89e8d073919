/*
 * Runs the server cmdlets end to end against the shared served site. A server entry is saved and
 * made current, and every later cmdlet call in the test talks to that entry's address with its
 * credentials. Each test instance points XDG_DATA_HOME at its own temporary folder, which keeps
 * the saved server list and the form files apart, and Dispose removes it. The steps must run in
 * order, because the consumer, the form and the subscription all depend on the customer and server
 * added first.
 */
using System;
using System.IO;
using System.Linq;
using eDocument.Commands;
using Xunit;
using ConsumerItem = eDocument.Commands.CommandService.Consumer;

namespace eDocument.Tests.Commands
{
    /// <summary>The cmdlets as a user runs them, against the served server site (see ServerSite).</summary>
    public class ServedCommandsTests : IClassFixture<eDocument.Tests.ServerSite.ServerSite>, IDisposable
    {
        private readonly eDocument.Tests.ServerSite.ServerSite _site;
        /// <summary>
        /// Each test instance gets a fresh folder. On Unix, .NET takes the local application data
        /// folder from XDG_DATA_HOME, and Add-Server keeps its list there.
        /// </summary>
        private readonly string _data = Path.Combine(Path.GetTempPath(), "ps-server-" + Guid.NewGuid().ToString("N"));

        public ServedCommandsTests(eDocument.Tests.ServerSite.ServerSite site)
        {
            _site = site;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _data);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            // Unsetting the variable first sends later tests back to the normal data folder. The
            // recursive delete also removes the forms folder the test writes.
            if (Directory.Exists(_data)) Directory.Delete(_data, true);
        }

        /// <summary>
        /// Each wrapper only exposes the protected BeginProcessing, which does all of the cmdlet's
        /// work here.
        /// </summary>
        private class AddServer : AddServerCommand { public void Run() => BeginProcessing(); }
        private class AddConsumer : AddConsumerCommand { public void Run() => BeginProcessing(); }
        // The stand-in's runtime is not the reference assembly's (which the tests compile against): the
        // listed consumers and the server's message are read from the cmdlet's response.
        private class GetConsumer : GetConsumerCommand { public ConsumerItem[] Run() { BeginProcessing(); return Response.Consumers; } }
        private class AddForm : AddFormCommand { public string Run() { BeginProcessing(); return Response.Message; } }
        private class AddSubscription : AddSubscriptionCommand { public void Run() => BeginProcessing(); }

        [Fact]
        public void A_consumer_added_through_the_served_site_is_listed_gets_a_form_and_a_subscription_and_a_wrong_password_is_refused()
        {
            _site.AddCustomer("kommune", "Kommunen", "hemmelig");
            // Current makes this the entry the following cmdlets use, and its credentials match
            // the customer just added.
            new AddServer { Alias = "lokal", Address = _site.Url, Username = "kommune", Password = "hemmelig", Current = true }.Run();

            new AddConsumer { Username = "skole", Name = "Skolen", Password = "nytt" }.Run();
            var listed = new GetConsumer().Run();
            Assert.Equal(("skole", "Skolen"), (listed.Single().Username, listed.Single().Name));

            // A .form file named with a Windows-style relative path, as the cmdlets' users write it.
            var forms = Path.Combine(_data, "forms");
            Directory.CreateDirectory(forms);
            File.WriteAllText(Path.Combine(forms, "soknad.form"), "form soknad \"Søknad\" page kontakt \"Kontakt\" TextBox epost \"E-post\"");
            var cwd = Environment.CurrentDirectory;
            // The relative path below resolves against the current directory, so the test switches
            // to the data folder. The finally block restores the directory even when the assertion
            // fails.
            Environment.CurrentDirectory = _data;
            try
            {
                Assert.Equal("Added form soknad with initial version.", new AddForm { Path = "forms\\soknad" }.Run());
            }
            finally { Environment.CurrentDirectory = cwd; }
            // The stored template name is the caption from the .form text, which shows the form
            // reached the site's database.
            Assert.Equal("Søknad", _site.Scalar("SELECT [Name] FROM [dbo].[eDocumentTemplate] WHERE [FormID] = 'soknad'"));

            // Publishing subscribes the owner to its form: -Force is needed to update that subscription.
            var exists = Assert.ThrowsAny<Exception>(() => new AddSubscription { Username = "kommune", FormId = "soknad" }.Run());
            Assert.Contains("already exists", exists.Message);
            new AddSubscription { Username = "kommune", FormId = "soknad", Force = true }.Run();

            // Adding a server again with Current replaces the current entry with one whose
            // password is wrong, so the next call must fail authentication.
            new AddServer { Alias = "feil", Address = _site.Url, Username = "kommune", Password = "feil", Current = true }.Run();
            var refused = Assert.ThrowsAny<Exception>(() => new AddConsumer { Username = "barnehage", Name = "Barnehagen", Password = "nytt" }.Run());
            Assert.Contains("not authenticated", refused.Message);
            // Null means the refused call wrote no consumer row.
            Assert.Null(_site.Scalar("SELECT [Username] FROM [dbo].[Consumer] WHERE [Username] = 'barnehage'"));
        }
    }
}

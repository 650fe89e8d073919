/*
 * Serves the REST API site on a new database and checks one download route the vault calls. The
 * constructor stores a customer whose published template is subscribed into a form box served by a
 * Vapour client with a known token, a submitted instance, and a pending aborted process for it. It
 * then writes the instance's "v1" attachment into the files folder the site is started with. xUnit
 * builds a new instance per test, so each test gets its own site, database and folder, all removed
 * in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Xml.Linq;
using eDocument.Core.Model;
using eDocument.Model;
using eDocument.Tests.SqlServer;
using eDocument.Tests.ViewerHost;
using Xunit;

namespace eDocument.Tests.Vault
{
    /// <summary>
    /// The REST API as the vault calls it (its setting belbeVex.Vault.ApiUrl): sites/eDocument.Api served on a fresh
    /// database of the SQL Server stand-in, holding an instance whose process waits for the Vapour agent of its box.
    /// </summary>
    public class VaultApiTests : IDisposable
    {
        /// <summary>
        /// The trailing slash is needed because every path below is built by appending to this
        /// string.
        /// </summary>
        private readonly string _files = Path.Combine(Path.GetTempPath(), "vault-api-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly Site _api;
        private readonly Guid _pendingProcess = Guid.NewGuid(), _instance = Guid.NewGuid();
        /// <summary>
        /// The Vapour client's API token, which Download sends as the header value.
        /// </summary>
        private readonly string _token = Guid.NewGuid().ToString();

        public VaultApiTests()
        {
            var connectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
            Guid customer = Guid.NewGuid(), template = Guid.NewGuid(), version = Guid.NewGuid(), client = Guid.NewGuid(), box = Guid.NewGuid();
            using (var db = new PriroroContext(connectionString))
            {
                db.Customers.Add(new Customer { Id = customer, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.Templates.Add(new Template { Id = template, Name = "Byggesak", FormId = "F1", CustomerId = customer, CurrentVersionId = version, CreatedOn = DateTime.Now, IsPublished = true });
                db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, Version = 1, CreatedOn = DateTime.Now });
                db.VapourClients.Add(new VapourClient { Id = client, Name = "Mottak", CustomerId = customer, Token = _token });
                // The box names the client holding _token, and the subscription below delivers the
                // template into this box.
                db.FormBoxes.Add(new FormBox { Id = box, Name = "Arkiv", CustomerId = customer, VapourClientId = client });
                db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = template, SubscribedByCustomerId = customer, CreatedByCustomerId = customer, CreatedOn = DateTime.Now, PublisherIsActive = true, SubscriberIsActive = true, FormBoxId = box });
                db.Instances.Add(new Instance { Id = _instance, TemplateVersionId = version, CustomerId = customer, RefId = "R1", CreatedOn = DateTime.Now, IsSubmitted = true });
                // The download URL names this aborted process, not the instance, and the process
                // is marked pending.
                db.AbortedProcesses.Add(new AbortedProcess { Id = _pendingProcess, InstanceId = _instance, ProcessId = Guid.NewGuid(), CustomerId = customer, InvokerCustomerId = customer, AbortedOn = DateTime.Now, IsPending = true });
                db.SaveChanges();
            }
            // The folder is created first, and the attachment is stored under the instance id and
            // the name "v1" that ends the URL.
            Directory.CreateDirectory(_files + "AttachmentRepository");
            new FileSystemAttachmentRepository(_files + "AttachmentRepository/").SetBinary(_instance, "v1", new byte[] { 1, 2, 3 });

            // Started only after the database rows and the file are in place.
            _api = Site.Api(connectionString, _files);
        }

        public void Dispose()
        {
            _api.Dispose();
            if (Directory.Exists(_files)) Directory.Delete(_files, true);
        }

        private HttpResponseMessage Download(string token)
        {
            // as the vault asks (VapourController.StreamAttachmentContent): its own id of the customer, the agent's API token
            var request = new HttpRequestMessage(HttpMethod.Get, _api.Url + Guid.NewGuid() + "/vault/download/attachments/" + _pendingProcess + "/v1");
            // null sends no header at all, the first of the two refused cases.
            if (token != null) request.Headers.Add("x-priroro-apiToken", token);
            return _api.Http.SendAsync(request).Result;
        }

        [Fact]
        public void The_vault_gets_a_pending_processs_attachment_as_stored_for_the_agent_of_its_box_only()
        {
            var file = Download(_token);
            Assert.True(file.IsSuccessStatusCode, file.StatusCode + " " + file.Content.ReadAsStringAsync().Result + "\n" + _api.Output);
            Assert.Equal(new byte[] { 1, 2, 3 }, file.Content.ReadAsByteArrayAsync().Result);

            // Both a missing token and an unknown one are refused with 401, not with an empty
            // file.
            Assert.Equal(HttpStatusCode.Unauthorized, Download(null).StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, Download(Guid.NewGuid().ToString()).StatusCode);
        }
    }
}

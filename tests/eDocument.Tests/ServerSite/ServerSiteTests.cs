/*
 * Checks the server's start by its captured output and by the ActionType table, then calls the
 * Viewer service through its proxy and the core service through its client library. Each service
 * test first adds a customer, and the attachment test also seeds a template, a version and a saved
 * instance. Viewer refusals come back as responses with IsSuccess false instead of exceptions.
 */
using System;
using System.IO;
using eDocument.Model;
using Xunit;
using ViewerProxy = global::eDocument.Viewer.Services;

namespace eDocument.Tests.ServerSite
{
    /// <summary>The server's start and its SOAP services through the project's own client proxies (see ServerSite).</summary>
    public class ServerSiteTests : IClassFixture<ServerSite>
    {
        /// <summary>
        /// This fixture is shared by every test of the class; Output holds what the server wrote on
        /// start.
        /// </summary>
        private readonly ServerSite _site;

        public ServerSiteTests(ServerSite site)
        {
            _site = site;
        }

        [Fact]
        public void The_start_registers_the_programs_action_types_in_the_database_and_schedules_the_workflow_timeouts()
        {
            // Both messages must be in the start output, one for the services and one for the
            // workflow timeout trigger.
            Assert.Contains("belbeVex Server Services successfully initialized", _site.Output);
            Assert.Contains("eDocument.Server.WorkflowTimeoutScheduler - Trigger started.", _site.Output);
            // The LIKE pattern matches the action's type name followed by a comma and any assembly
            // part, and exactly one such row is expected.
            var fileSystemSend = _site.Scalar("SELECT COUNT(*) FROM [dbo].[ActionType] WHERE [TypeName] LIKE @type", ("@type", "eDocument.Server.BLL.Processing.Actions.FileSystemSendAction,%"));
            Assert.Equal(1, Convert.ToInt32(fileSystemSend));
        }

        [Fact]
        public void The_viewers_proxy_gets_the_customers_context_from_the_database_and_a_wrong_password_is_refused()
        {
            var id = _site.AddCustomer("viewerkunde", "Viewerkunden", "hemmelig");
            var service = new ViewerProxy.ViewerService { Url = _site.Url + "Services/ViewerService.asmx" };

            // The viewer service takes its credentials inside the request object, next to the
            // customer id.
            var response = service.GetConsumerContext(new ViewerProxy.GetConsumerContextRequest
            {
                Credentials = new ViewerProxy.Credentials { Username = "viewerkunde", Password = "hemmelig" },
                ConsumerID = id
            });
            Assert.True(response.IsSuccess, response.Message);
            Assert.Equal("Viewerkunden", response.ConsumerContext.Consumer.Name);

            var refused = service.GetConsumerContext(new ViewerProxy.GetConsumerContextRequest
            {
                Credentials = new ViewerProxy.Credentials { Username = "viewerkunde", Password = "feil" },
                ConsumerID = id
            });
            Assert.False(refused.IsSuccess);
            // A wrong password gives an unsuccessful response without a context; no exception is
            // raised.
            Assert.Null(refused.ConsumerContext);
        }

        [Fact]
        public void An_instances_attachment_is_saved_by_its_customer_and_another_customer_is_refused_its_deletion()
        {
            var owner = _site.AddCustomer("vedleggkunde", "Vedleggkunden", "hemmelig");
            _site.AddCustomer("annenvedleggkunde", "Annen", "hemmelig");
            Guid template = Guid.NewGuid(), version = Guid.NewGuid(), instance = Guid.NewGuid();
            using (var db = new DefaultDbFactory(_site.ConnectionString).CreateDbContext())
            {
                db.Templates.Add(new Template { Id = template, Name = "Vedlegg", FormId = "VEDLEGG", CustomerId = owner, CreatedOn = DateTime.Now });
                db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, CreatedOn = DateTime.Now, Version = 1 });
                // The instance is saved but not submitted.
                db.Instances.Add(new Instance { Id = instance, TemplateVersionId = version, CustomerId = owner, RefId = "VEDL01", IsSaved = true, CreatedOn = DateTime.Now });
                db.SaveChanges();
            }
            var service = new ViewerProxy.ViewerService { Url = _site.Url + "Services/ViewerService.asmx" };
            // Every call uses the same password and attachment id, so only the username, instance
            // id and content vary.
            Func<string, Guid, string, ViewerProxy.SaveAttachmentResponse> save = (username, id, base64) => service.SaveAttachment(new ViewerProxy.SaveAttachmentRequest
            {
                Credentials = new ViewerProxy.Credentials { Username = username, Password = "hemmelig" },
                eDocumentInstanceID = id, AttachmentID = "vedlegg", Base64Binary = base64
            });
            // The attachment is expected at the instance id joined to the attachment id by an
            // underscore, under AttachmentRepository.
            var file = Path.Combine(_site.DataFolder, "AttachmentRepository", instance + "_vedlegg");

            Assert.True(save("vedleggkunde", instance, "AQID").IsSuccess);
            Assert.True(save("vedleggkunde", Guid.NewGuid(), "AQID").IsSuccess); // a form not saved yet has no instance row
            // The other customer's call with null content is refused.
            Assert.False(save("annenvedleggkunde", instance, null).IsSuccess);
            // The file holds the Base64 text exactly as sent, so the refused call neither removed
            // nor changed it.
            Assert.Equal("AQID", File.ReadAllText(file));
        }

        [Fact]
        public void The_core_service_client_gets_the_customers_context_from_the_database()
        {
            _site.AddCustomer("kjernekunde", "Kjernekunden", "hemmelig");
            var client = new eDocument.Core.Services.CoreService("kjernekunde", "hemmelig", _site.Url);

            // The context is asked for by username instead of by customer id.
            var response = client.GetConsumerContext("kjernekunde");

            Assert.True(response.IsSuccess, response.Message);
            Assert.Equal("Kjernekunden", response.ConsumerContext.Consumer.Name);
        }
    }
}

/*
 * Drives the core service's consumer calls through the client library, which is built from a
 * username, a password and the site Url. AddSubmittedInstance seeds a template, a version and a
 * submitted instance for a customer. The tests then set and look up external references and check
 * the error resources of refused calls. They also check access to another customer's instances
 * through CreatedByConsumerID, and listing and deleting a submit user's instances. Raw SQL through
 * the fixture's Scalar both prepares rows and reads back what was or wasn't written.
 */
using System;
using eDocument.Model;
using Xunit;
using Proxy = global::eDocument.Core.Services.Service;

namespace eDocument.Tests.ServerSite
{
    /// <summary>The core service's consumer calls (Services/CoreService.asmx) through the client library of 024,
    /// as 025's ExternalReferenceExample makes them.</summary>
    public class CoreServiceTests : IClassFixture<ServerSite>
    {
        /// <summary>
        /// This shared fixture also holds the instances the other tests in this class create.
        /// </summary>
        private readonly ServerSite _site;

        public CoreServiceTests(ServerSite site)
        {
            _site = site;
        }

        /// <summary>
        /// Builds the template, version and instance chain for a customer, with the instance marked
        /// submitted and its RefId set to refId. The rows are saved before the id is returned so
        /// the server can find them. The template's FormId is "F" followed by refId, e.g.
        /// "FEXT001".
        /// </summary>
        private Guid AddSubmittedInstance(Guid customer, string refId)
        {
            Guid template = Guid.NewGuid(), version = Guid.NewGuid(), instance = Guid.NewGuid();
            using (var db = new DefaultDbFactory(_site.ConnectionString).CreateDbContext())
            {
                db.Templates.Add(new Template { Id = template, Name = "Søknad", FormId = "F" + refId, CustomerId = customer, CreatedOn = DateTime.Now });
                db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, CreatedOn = DateTime.Now, Version = 1 });
                db.Instances.Add(new Instance { Id = instance, TemplateVersionId = version, CustomerId = customer, RefId = refId, IsSubmitted = true, CreatedOn = DateTime.Now, SubmittedOn = DateTime.Now });
                db.SaveChanges();
            }
            return instance;
        }

        [Fact]
        public void The_client_sets_an_instances_external_reference_and_the_instance_is_found_by_it()
        {
            var customer = _site.AddCustomer("refkunde", "Referansekunden", "hemmelig");
            var instance = AddSubmittedInstance(customer, "EXT001");
            var client = new eDocument.Core.Services.CoreService("refkunde", "hemmelig", _site.Url);

            // This first overload addresses the instance by its id.
            var set = client.SetExternalReference(instance, "123/ABC-001");
            Assert.True(set.IsSuccess, set.Message);
            Assert.Equal("123/ABC-001", client.GetInstanceMeta(instance).Instance.ExternalReferenceId);

            // by the reference number, the new value replaces the old one
            set = client.SetExternalReference("EXT001", "123/ABC-002");
            Assert.True(set.IsSuccess, set.Message);
            // Only ExternalReferenceID is set on the request, so the lookup has to go by the
            // reference just written.
            var request = client.CreateRequest<Proxy.GetInstanceMetaRequest>();
            request.ExternalReferenceID = "123/ABC-002";
            var meta = client.GetInstanceMeta(request);
            Assert.True(meta.IsSuccess, meta.Message);
            Assert.Equal(instance, meta.Instance.eDocumentInstanceID);
            // The instance found by the new reference is the one seeded, and its ReferenceNumber
            // is the RefId given to the helper.
            Assert.Equal("EXT001", meta.Instance.ReferenceNumber);
        }

        [Fact]
        public void An_external_reference_for_an_instance_that_is_not_there_is_refused_and_nothing_is_written()
        {
            var customer = _site.AddCustomer("refkunde2", "Referansekunden", "hemmelig");
            var instance = AddSubmittedInstance(customer, "EXT002");
            var client = new eDocument.Core.Services.CoreService("refkunde2", "hemmelig", _site.Url);

            // No instance carries RefId "EXT999", so the call must fail and leave the seeded
            // instance untouched.
            var set = client.SetExternalReference("EXT999", "123/ABC-003");

            Assert.False(set.IsSuccess);
            Assert.Equal("instance_not_found", set.ErrorResource);
            // Convert.ToString turns both DBNull and null into an empty string, so this holds
            // whether the column is NULL or empty.
            Assert.Equal(string.Empty, Convert.ToString(_site.Scalar("SELECT [ExternalReferenceID] FROM [dbo].[eDocumentInstance] WHERE [eDocumentInstanceID] = @id", ("@id", instance))));
        }

        [Fact]
        public void Another_customer_is_refused_an_instance_also_when_it_names_the_owner_as_its_subscriber()
        {
            var owner = _site.AddCustomer("eierkunde", "Eierkunden", "hemmelig");
            _site.AddCustomer("annenkunde", "Annenkunden", "hemmelig");
            var instance = AddSubmittedInstance(owner, "EXT003");
            // The client signs in as a customer that does not own the instance.
            var client = new eDocument.Core.Services.CoreService("annenkunde", "hemmelig", _site.Url);

            var set = client.SetExternalReference(instance, "123/ABC-004");
            Assert.False(set.IsSuccess);
            Assert.Equal("instance_not_submitted_by_consumer", set.ErrorResource);
            // Naming the owner as the subscriber is refused because the owner was not created by
            // the signed-in customer.
            Assert.Equal("subscriber_not_child_of_consumer", client.GetInstanceMeta(instance, owner).ErrorResource);
            Assert.Equal(string.Empty, Convert.ToString(_site.Scalar("SELECT [ExternalReferenceID] FROM [dbo].[eDocumentInstance] WHERE [eDocumentInstanceID] = @id", ("@id", instance))));

            // the instance of a customer it made (its subscriber) is reached by naming that customer
            var child = _site.AddCustomer("barnekunde", "Barnekunden", "hemmelig");
            // Scalar here runs an UPDATE so that the owner becomes the creator of the new
            // customer.
            _site.Scalar("UPDATE [dbo].[Consumer] SET [CreatedByConsumerID] = @owner WHERE [ConsumerID] = @child", ("@owner", owner), ("@child", child));
            // The owner signs in and asks for the child's new instance by naming the child, which
            // the creator link now allows.
            var meta = new eDocument.Core.Services.CoreService("eierkunde", "hemmelig", _site.Url).GetInstanceMeta(AddSubmittedInstance(child, "EXT004"), child);
            Assert.True(meta.IsSuccess, meta.Message);
        }

        [Fact]
        public void A_submit_users_instances_are_read_and_another_user_is_refused_their_deletion_with_its_message()
        {
            var customer = _site.AddCustomer("listekunde", "Listekunden", "hemmelig");
            var instance = AddSubmittedInstance(customer, "LIST01");
            var user = Guid.NewGuid();
            using (var db = new DefaultDbFactory(_site.ConnectionString).CreateDbContext())
            {
                db.SubmitUsers.Add(new SubmitUser { Id = user, Username = "kari", ConsumerId = customer, CreatedOn = DateTime.Now });
                db.SaveChanges();
            }
            // Links the instance to the submit user "kari" directly in the table.
            _site.Scalar("UPDATE [dbo].[eDocumentInstance] SET [SubmitUserID] = @user WHERE [eDocumentInstanceID] = @id", ("@user", user), ("@id", instance));
            var client = new eDocument.Core.Services.CoreService("listekunde", "hemmelig", _site.Url);

            // The instance's view row (its form id among it) fills the answer; the client's message reads no more of it.
            var listed = client.GetSubmittedInstances("kari");
            Assert.True(listed.IsSuccess, listed.Message);

            // "ola" is not the instance's submit user, so the deletion is refused.
            var deleted = client.DeleteInstance(instance, "ola", customer);
            Assert.False(deleted.IsSuccess);
            // Both the resource key and the English message are checked.
            Assert.Equal("instance_does_not_belong_to_user_username_mismatch", deleted.ErrorResource);
            Assert.Equal("Instance does not belong to user - username mismatch", deleted.Message);
        }
    }
}

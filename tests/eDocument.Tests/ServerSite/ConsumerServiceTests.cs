/*
 * Exercises the server's ConsumerService SOAP endpoint through the generated proxy, against one
 * ServerSite fixture that xUnit shares across all tests of the class. Each test adds its own
 * customers under usernames no other test here uses. It seeds rows through a DbContext built from
 * the fixture's connection string and saves them before calling the service. It then asserts on
 * the returned dataset or bytes, or reads the database back through the fixture's Scalar.
 */
using System;
using System.IO;
using System.Linq;
using System.Web.Services.Protocols;
using eDocument.Model;
using Xunit;
using ConsumerProxy = global::eDocument.Consumer.Service;

namespace eDocument.Tests.ServerSite
{
    /// <summary>The server's ConsumerService through 019's client proxy (see ServerSite).</summary>
    public class ConsumerServiceTests : IClassFixture<ServerSite>
    {
        /// <summary>
        /// The same fixture instance, with its running server and database, is handed to every test
        /// of this class.
        /// </summary>
        private readonly ServerSite _site;

        public ConsumerServiceTests(ServerSite site)
        {
            _site = site;
        }

        [Fact]
        public void A_consumer_gets_the_published_templates_it_subscribes_to_and_a_wrong_password_is_refused()
        {
            // AddCustomer's returned id serves as the owner of templates and as the subscriber of
            // subscriptions.
            var publisher = _site.AddCustomer("utgiver", "Utgiveren", "hemmelig");
            var subscriber = _site.AddCustomer("abonnent", "Abonnenten", "hemmelig");
            using (var db = new DefaultDbFactory(_site.ConnectionString).CreateDbContext())
            {
                // Adds a template owned by the publisher plus a subscription of the subscriber to
                // it. Nothing reaches the database until SaveChanges below, and the service only
                // sees saved rows.
                Func<string, bool, Guid> template = (formId, published) =>
                {
                    var id = Guid.NewGuid();
                    db.Templates.Add(new Template { Id = id, Name = formId, FormId = formId, CustomerId = publisher, CurrentVersionId = Guid.NewGuid(), CreatedOn = DateTime.Now, IsPublished = published });
                    db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = id, SubscribedByCustomerId = subscriber, CreatedByCustomerId = publisher, PublisherIsActive = true, CreatedOn = DateTime.Now });
                    return id;
                };
                // Both templates are subscribed, but only the first is published, so the draft
                // must be filtered out by its publish flag and not by the subscription.
                template("PUBLISERT", true);
                template("UTKAST", false);
                db.SaveChanges();
            }
            // The endpoint path is concatenated directly, so the fixture's Url has to end with a
            // slash.
            var service = new ConsumerProxy.ConsumerService { Url = _site.Url + "Services/ConsumerService.asmx" };

            var ds = service.GetPublishedEDocumentTemplates("abonnent", "hemmelig");

            Assert.Equal(new[] { "PUBLISERT" }, ds.PublishedEDocumentTemplate.Select(t => t.FormID).ToArray());
            // The row names the subscribing customer, not the publisher that owns the template.
            Assert.Equal(subscriber, ds.PublishedEDocumentTemplate[0].SubscribedByConsumerID);
            // A failed sign-in reaches the proxy as a SoapException rather than as an empty
            // dataset.
            var refused = Assert.Throws<SoapException>(() => service.GetPublishedEDocumentTemplates("abonnent", "feil"));
            Assert.Contains("Consumer was not authenticated", refused.Message);
        }

        [Fact]
        public void A_consumers_categories_are_those_of_its_own_and_its_subscribed_templates_under_the_caption_it_gave_them()
        {
            var publisher = _site.AddCustomer("kategoriutgiver", "Kategoriutgiveren", "hemmelig");
            var subscriber = _site.AddCustomer("kategoriabonnent", "Kategoriabonnenten", "hemmelig");
            var school = Guid.NewGuid();
            using (var db = new DefaultDbFactory(_site.ConnectionString).CreateDbContext())
            {
                // Adds a published template with a category owned by the same customer, linked
                // through TemplateOnCategory. FormId is the id in "N" format (32 hex digits
                // without dashes), so each form id is distinct.
                Func<Guid, Guid, string, Guid> template = (owner, categoryId, caption) =>
                {
                    var id = Guid.NewGuid();
                    db.Templates.Add(new Template { Id = id, Name = caption, FormId = id.ToString("N"), CustomerId = owner, CurrentVersionId = Guid.NewGuid(), CreatedOn = DateTime.Now, IsPublished = true });
                    db.Category.Add(new Category { Id = categoryId, Name = caption, Caption = caption, CustomerId = owner, CreatedOn = DateTime.Now });
                    db.TemplateOnCategory.Add(new TemplateOnCategory(id, categoryId));
                    return id;
                };
                // "Skole" is the publisher's category reached through the subscription below,
                // "Bygg" is the subscriber's own, and "Helse" belongs to an unsubscribed template
                // of the publisher.
                var shared = template(publisher, school, "Skole");
                template(subscriber, Guid.NewGuid(), "Bygg");
                template(publisher, Guid.NewGuid(), "Helse");
                db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = shared, SubscribedByCustomerId = subscriber, CreatedByCustomerId = publisher, PublisherIsActive = true, CreatedOn = DateTime.Now });
                db.SaveChanges();
            }
            var service = new ConsumerProxy.ConsumerService { Url = _site.Url + "Services/ConsumerService.asmx" };

            // The subscriber gives the publisher's school category its own caption; the last two
            // arguments are passed as null.
            service.UpdateConsumerOnEDocumentTemplateCategory(subscriber, school, "Skoler", null, null);
            var ds = service.GetEDocumentTemplateCategories("kategoriabonnent", "hemmelig", false, false);

            // Expected result: the subscriber's own category plus the subscribed one under its
            // renamed caption, without "Helse", in exactly this order.
            Assert.Equal(new[] { "Bygg", "Skoler" }, ds.eDocumentTemplateCategory.Select(c => c.Caption).ToArray());
        }

        [Fact]
        public void A_templates_form_is_given_to_a_consumer_that_signs_in_and_refused_with_a_wrong_password()
        {
            var customer = _site.AddCustomer("skjemakunde", "Skjemakunden", "hemmelig");
            Guid template = Guid.NewGuid(), version = Guid.NewGuid();
            // Writes three bytes to a file under the data folder's eDocumentTemplateVersion
            // directory, named by the version id. CreateDirectory does not fail when the directory
            // already exists.
            File.WriteAllBytes(Path.Combine(Directory.CreateDirectory(Path.Combine(_site.DataFolder, "eDocumentTemplateVersion")).FullName, version.ToString()), new byte[] { 1, 2, 3 });
            using (var db = new DefaultDbFactory(_site.ConnectionString).CreateDbContext())
            {
                db.Templates.Add(new Template { Id = template, Name = "Skjema", FormId = "SKJEMAFIL", CustomerId = customer, CurrentVersionId = version, CreatedOn = DateTime.Now, IsPublished = true });
                db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, CreatedOn = DateTime.Now, Version = 1 });
                db.SaveChanges();
            }
            var service = new ConsumerProxy.ConsumerService { Url = _site.Url + "Services/ConsumerService.asmx" };

            // The form returned for the template is exactly the file of its current version.
            Assert.Equal(new byte[] { 1, 2, 3 }, service.GetEDocumentByEDocumentTemplateID("skjemakunde", "hemmelig", template));
            var refused = Assert.Throws<SoapException>(() => service.GetEDocumentByEDocumentTemplateID("skjemakunde", "feil", template));
            Assert.Contains("Consumer was not authenticated", refused.Message);
        }

        [Fact]
        public void CreateSubmitUser_stores_the_user_for_its_consumer()
        {
            var consumer = _site.AddCustomer("brukerkunde", "Brukerkunden", "hemmelig");
            var service = new ConsumerProxy.ConsumerService { Url = _site.Url + "Services/ConsumerService.asmx" };

            // The second argument is passed as an empty string.
            service.CreateSubmitUser("per", "", consumer);

            // The stored row is found by username, and its ConsumerID must be the consumer given
            // to the call.
            Assert.Equal(consumer, _site.Scalar("SELECT [ConsumerID] FROM [dbo].[SubmitUser] WHERE [Username] = @name", ("@name", "per")));
        }
    }
}

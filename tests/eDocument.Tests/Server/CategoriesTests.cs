/*
 * Fills a database with three customers: a publisher, a subscriber the publisher created, and a
 * stranger. There are three templates with one category each, and one active subscription of the
 * subscriber to one of the publisher's templates. Asking as the publisher on the subscriber's
 * behalf yields the categories of the subscriber's own template and of the subscribed one, but not
 * of the unsubscribed template. Asking for the stranger, whom the publisher did not create, is
 * refused.
 */
using System;
using System.Linq;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using Xunit;

namespace eDocument.Tests.Server
{
    /// <summary>The Designer's category list (DesignerService.GetCategories) for a customer and for a customer it created.</summary>
    public class CategoriesTests
    {
        private static GetCategoriesResponse GetCategories(GetCategoriesRequest request)
        {
            // The handler is reached by its name through the generic service call.
            return ServerDatabase.GenericService<GetCategoriesRequest, GetCategoriesResponse>("GetCategoriesHandler", request);
        }

        [Fact]
        public void A_subscriber_sees_the_categories_of_its_own_and_its_subscribed_templates_and_a_stranger_is_refused()
        {
            var dbFactory = new DefaultDbFactory(ServerDatabase.Create());
            Guid publisher = Guid.NewGuid(), subscriber = Guid.NewGuid(), stranger = Guid.NewGuid();
            using (var db = dbFactory.CreateDbContext())
            {
                db.Customers.Add(new Customer { Id = publisher, Username = "fylke", Name = "Fylket", CreatedOn = DateTime.Now });
                db.Customers.Add(new Customer { Id = subscriber, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now, CreatedByCustomerId = publisher });
                db.Customers.Add(new Customer { Id = stranger, Username = "annen", Name = "Annen", CreatedOn = DateTime.Now });
                Func<Guid, string, Guid> template = (owner, formId) =>
                {
                    var id = Guid.NewGuid();
                    db.Templates.Add(new Template { Id = id, Name = formId, FormId = formId, CustomerId = owner, CurrentVersionId = Guid.NewGuid(), CreatedOn = DateTime.Now });
                    return id;
                };
                // Each category is linked to exactly one template through a TemplateOnCategory
                // row.
                Action<Guid, Guid, string> category = (owner, templateId, caption) =>
                {
                    var id = Guid.NewGuid();
                    db.Category.Add(new Category { Id = id, Name = caption, Caption = caption, CustomerId = owner, CreatedOn = DateTime.Now });
                    db.TemplateOnCategory.Add(new TemplateOnCategory(templateId, id));
                };
                var shared = template(publisher, "SHARED");
                category(publisher, shared, "Skole");
                category(subscriber, template(subscriber, "OWN"), "Bygg");
                category(publisher, template(publisher, "NOT-SUBSCRIBED"), "Helse");
                // The subscription is active on the publisher's side, which is what makes the
                // shared template count for the subscriber.
                db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = shared, SubscribedByCustomerId = subscriber, CreatedByCustomerId = publisher, PublisherIsActive = true, CreatedOn = DateTime.Now });
                db.SaveChanges();
            }
            // The container wires the services to this database only for the duration of the using
            // block.
            using (ServerDatabase.Container(dbFactory, new DefaultClock()))
            {
                // The request carries the publisher's username, so the subscriber id below must
                // name one of its own customers.
                var request = ServiceUtil.CreateRequest<GetCategoriesRequest>("fylke");
                request.SubscriberConsumerID = subscriber;
                var response = GetCategories(request);
                Assert.True(response.IsSuccess, response.Message);
                // Exactly these two captions in this order; the unsubscribed template's "Helse" is
                // left out.
                Assert.Equal(new[] { "Bygg", "Skole" }, response.Categories.Select(c => c.Caption).ToArray());

                request.SubscriberConsumerID = stranger;
                response = GetCategories(request);
                Assert.False(response.IsSuccess);
                // The refusal is reported as a resource key rather than as readable text.
                Assert.Equal("subscriber_not_child_of_consumer", response.ErrorResource);
            }
        }
    }
}

/*
 * Creates a subscription linking a consumer, found by username, to one of that consumer's own
 * templates, found by form id, and returns its id; with Force it updates an existing one instead.
 * Process authenticates first, then sets Request and Consumer on the base handler before writing
 * anything. All reads and the write share one context, so an existing subscription is tracked and
 * its edits go out with the single SaveChanges at the end. A failed lookup, or a duplicate without
 * Force, returns a failure message and saves nothing.
 */
using System;
using System.Linq;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class AddSubscriptionHandler : Handler<AddSubscriptionRequest, AddSubscriptionResponse>
    {
        private readonly IClock _clock;
        private readonly IDbFactory _dbFactory;

        public AddSubscriptionHandler(IDbFactory dbFactory, IClock clock)
        {
            _dbFactory = dbFactory;
            _clock = clock;
        }

        public override AddSubscriptionResponse Process(AddSubscriptionRequest request)
        {
            // A failed authentication returns the base Response as it stands, before Request is
            // assigned.
            if (!AuthenticateConsumer(request))
                return Response;

            Request = request;

            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                Customer consumer = db.Customers.AsNoTracking().SingleOrDefault(c => c.Username == request.Username);

                if (consumer == null)
                    return FailFormat("No consumer with username {0}", request.Username);

                // The template must belong to the same consumer; a form id owned by another
                // customer counts as not found.
                Template template = db.Templates.AsNoTracking().SingleOrDefault(t => t.FormId == request.FormId && t.CustomerId == consumer.Id);

                if (template == null)
                    return FailFormat("No form with shortName {0}", request.FormId);

                Consumer = consumer;

                // Loaded without AsNoTracking so that changes made further down to an existing
                // subscription are saved by SaveChanges; SingleOrDefault throws if more than one
                // subscription matches.
                global::eDocument.Model.Subscription subscription = db.Subscriptions.Where(sub => sub.SubscribedByCustomerId == consumer.Id && sub.TemplateId == template.Id).SingleOrDefault();

                bool created = subscription == null;

                if (!created && !request.Force)
                    return FailFormat("Subscription {0} - {1} already exists. Specify -force to update the subscription.", request.Username, request.FormId);

                if (created)
                {
                    // These fixed defaults are written only on creation; an update never touches
                    // them, IsActive included.
                    subscription = new global::eDocument.Model.Subscription
                    {
                        AvailableCultures = string.Empty,
                        Comment = string.Empty,
                        CreatedByCustomerId = Consumer.Id,
                        CreatedOn = _clock.Now,
                        SubscriberIsActive = request.IsActive,
                        PublisherIsActive = request.IsActive,
                        ProcessMode = 2,
                        SignMode = 0,
                        SignObject = 0,
                        PropertyBag = string.Empty,
                        FormBoxId = request.BoxId,
                        TemplateId = template.Id,
                        SubscribedByCustomerId = consumer.Id,
                        Id = Guid.NewGuid()
                    };

                    if (request.CategoryId.HasValue)
                        subscription.CategoryId = request.CategoryId.Value;

                    // Reloads the consumer row to copy its destination system; the default mail
                    // receipt is optional and is left unset when none is flagged.
                    Customer customer = db.Customers.Single(c => c.Id == Consumer.Id);
                    subscription.DestinationSystemId = customer.DestinationSystemId;

                    MailReceipt mailReceipt = db.MailReceipts.AsNoTracking().FirstOrDefault(m => m.CustomerId == customer.Id && m.IsDefault);
                    if (mailReceipt != null)
                        subscription.MailReceiptId = mailReceipt.Id;

                    db.Subscriptions.Add(subscription);
                }

                // Optional values apply to new and forced subscriptions alike, and a null leaves
                // the stored value untouched. Example: Force=true with only ExpiresDate set
                // changes ToDate alone and reports 'Updated'.
                if (request.SecurityLevel.HasValue)
                    subscription.SecurityLevel = request.SecurityLevel.Value;

                if (request.StartsDate.HasValue)
                    subscription.FromDate = request.StartsDate.Value;

                if (request.ExpiresDate.HasValue)
                    subscription.ToDate = request.ExpiresDate.Value;

                db.SaveChanges();

                Response.SubscriptionId = subscription.Id;
                return Success(created ? "Created subscription {0} - {1}" : "Updated subscription {0} - {1}", request.Username, request.FormId);
            }
        }
    }
}

/*
 * Reads a single subscription by ID, by customer and template, or by following an instance to its
 * template version. Each lookup opens a fresh context and returns null when no subscription
 * matches; the instance path throws earlier if the instance or its version is missing.
 */
using eDocument.Api.Common;
using eDocument.Model;
using System;
using System.Linq;

namespace eDocument.Server.BLL
{
    public class SubscriptionRepository : ISubscriptionRepository, IApiService
    {
        private readonly IDbFactory _dbFactory;

        public SubscriptionRepository(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }

        public global::eDocument.Model.Subscription GetById(Guid id)
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                // Returns an untracked row, or null; SingleOrDefault throws if the ID matches
                // several rows.
                global::eDocument.Model.Subscription subscriptionRow = context.Subscriptions.AsNoTracking()
                    .SingleOrDefault(s => s.Id == id);
                return subscriptionRow;
            }
        }

        public global::eDocument.Model.Subscription GetBySubscribedByCustomerIdAndTemplateId(Guid subscribedByCustomerId, Guid templateId)
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                // Each customer and template pair is expected to have at most one subscription; a
                // second matching row makes this call throw.
                global::eDocument.Model.Subscription subscriptionRow = context.Subscriptions.AsNoTracking()
                    .SingleOrDefault(s => s.TemplateId == templateId
                    && s.SubscribedByCustomerId == subscribedByCustomerId);
                return subscriptionRow;
            }
        }

        public global::eDocument.Model.Subscription GetByInstanceId(Guid instanceId)
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                // Single throws on an unknown instance ID, so this path fails loudly instead of
                // returning null.
                Instance instanceRow = context.Instances.Single(i => i.Id == instanceId);
                // The template version gives the TemplateId; the subscription is then matched on
                // that template together with the instance's own CustomerId.
                TemplateVersion templateVersionRow = context.TemplateVersions.Single(v => v.Id == instanceRow.TemplateVersionId);
                global::eDocument.Model.Subscription subscriptionRow = context.Subscriptions.SingleOrDefault(s =>
                    s.TemplateId == templateVersionRow.TemplateId
                    && s.SubscribedByCustomerId == instanceRow.CustomerId);
                return subscriptionRow;
            }
        }
    }
}

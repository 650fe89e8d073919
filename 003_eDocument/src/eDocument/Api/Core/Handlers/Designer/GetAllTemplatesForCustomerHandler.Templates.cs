/*
 * Loads a customer's templates for the designer from two sources: templates the customer owns, and
 * templates in catalogs the customer can reach. Both queries join templates to subscriptions made
 * by this customer, so a template the customer does not subscribe to is left out. Both also skip
 * deleted templates. Both end in ToTemplateWithSubscription, which flattens each row and marks
 * whether it came from a catalog.
 */
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace eDocument.Api.Core.Handlers.Designer
{
    public partial class GetAllTemplatesForCustomerHandler
    {
        /// <summary>
        /// The customer's own templates (not deleted) with the customer's subscription to each.
        /// </summary>
        private static List<TemplateWithSubscription> GetTemplatesWithSubscription(PriroroContext db, Guid customerId)
        {
            // Each matching subscription yields one row, so a template with two subscriptions by
            // the customer appears twice in this list.
            var rows = (from template in db.Templates.AsNoTracking()
                        join subscription in db.Subscriptions.AsNoTracking() on template.Id equals subscription.TemplateId
                        where template.CustomerId == customerId && subscription.SubscribedByCustomerId == customerId && !template.IsDeleted
                        select new { template, subscription }).ToList();
            return rows.Select(r => ToTemplateWithSubscription(r.template, r.subscription, false)).ToList();
        }

        /// <summary>
        /// The templates of the catalogs the customer is linked to (for a super administrator also of
        /// the catalogs the customer made) that the customer subscribes to.
        /// </summary>
        private static List<TemplateWithSubscription> GetTemplatesFromCatalogs(PriroroContext db, Guid customerId, bool isSuperAdmin)
        {
            // Catalog ids are loaded into memory first; the Contains below then becomes an IN list
            // in the SQL.
            var catalogIds = db.ConsumerOnTemplateCatalog.AsNoTracking().Where(c => c.ConsumerId == customerId).Select(c => c.CatalogId).ToList();
            // Catalogs the customer created are added only for a super admin; ids already linked
            // may repeat, which Contains tolerates.
            if (isSuperAdmin)
                catalogIds.AddRange(db.TemplateCatalog.AsNoTracking().Where(c => c.CreatedByConsumerId == customerId).Select(c => c.Id));
            var rows = (from onCatalog in db.TemplateOnTemplateCatalog.AsNoTracking()
                        join template in db.Templates.AsNoTracking() on onCatalog.TemplateId equals template.Id
                        join subscription in db.Subscriptions.AsNoTracking() on template.Id equals subscription.TemplateId
                        where catalogIds.Contains(onCatalog.TemplateCatalogId) && subscription.SubscribedByCustomerId == customerId && !template.IsDeleted
                        select new { template, subscription }).ToList();
            // A template in several catalogs or with several subscriptions yields several rows;
            // grouping by template id keeps the first row of each, so one template in two catalogs
            // gives one entry.
            return rows.GroupBy(r => r.template.Id)
                .Select(g => ToTemplateWithSubscription(g.First().template, g.First().subscription, true))
                .ToList();
        }

        private static TemplateWithSubscription ToTemplateWithSubscription(eDocument.Model.Template template, Subscription subscription, bool isFromCatalog)
        {
            // Copies template and subscription fields into one flat row and keeps the whole
            // subscription object as well.
            return new TemplateWithSubscription
            {
                TemplateId = template.Id,
                FormId = template.FormId,
                Name = template.Name,
                CreatedOn = template.CreatedOn,
                IsPublished = template.IsPublished,
                SubscriptionId = subscription.Id,
                Visibility = template.Visibility,
                FromDate = subscription.FromDate,
                ToDate = subscription.ToDate,
                FormBoxId = subscription.FormBoxId,
                DestinationSystemId = subscription.DestinationSystemId,
                Subscription = subscription,
                IsMaintainedInWebDesigner = template.IsMaintainedInWebDesigner,
                IsLockedBySuperAdmin = template.IsLockedBySuperAdmin,
                CurrentlyEditedByAdminUserId = template.CurrentlyEditedByAdminUserId,
                IsFromCatalog = isFromCatalog
            };
        }
    }
}

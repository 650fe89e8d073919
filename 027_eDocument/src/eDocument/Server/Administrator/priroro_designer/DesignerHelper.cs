/*
 * Builds the rows of the template designer list for one customer and supplies the version, status
 * and draft rules those rows use. GetTemplatesWithSubscription and GetTemplatesFromCatalogs each
 * load template–subscription pairs into memory and pass each pair to ToTemplateWithSubscription.
 * That method combines the activity flag, the draft check and the first-version check into a
 * status through GetStatus, and picks a version number through GetVersion. Every query helper
 * works on the caller's PriroroContext except hasDraft, which opens and disposes its own.
 * CreateDraft turns a status string back into whether a new draft may be started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Model;
using eDocument.Server.Administrator.eDocumentTemplate;

namespace eDocument.Server.Administrator.priroro_designer
{
    using Subscription = global::eDocument.Model.Subscription;
    public class DesignerHelper
    {
        /// <summary>
        /// Display strings for the status column; CreateDraft compares against these exact values,
        /// so changing one changes which rows may start a draft.
        /// </summary>
        public const string STATUS_ALL = "Alle";
        public const string STATUS_ACTIVE = "Aktiv";
        public const string STATUS_INACTIVE = "Inaktiv";
        public const string STATUS_CHANGED = "Endret";
        public const string STATUS_INPROGRESS = "I arbeid";
        public const string STATUS_TIMED = "Tidsbestemt";

        private static readonly global::Common.Logging.ILog Log = global::Common.Logging.LogManager
            .GetLogger(typeof(Index).FullName);

        /// <summary>
        /// Chooses the version number to show. A draft of a template with at most one version shows
        /// its own number. Any other draft shows the number of the version it was made from (its
        /// parent). A non-draft shows its own number. Active and inactive templates follow the same
        /// rule. Example: draft 3 with parent 2 on a template with three versions shows 2.
        /// </summary>
        public static double GetVersion(TemplateVersion templateVersion, PriroroContext db, Guid templateId, bool IsActive, bool isDraft, bool isFirstVersion)
        {
            var parentTemplateVersionId = templateVersion.ParentVersionId;

            // Looks up the parent's version number, limited to this template; it yields 0 when no
            // version of this template has the parent id.
            var previousTemplateVersion = db.TemplateVersions.Join(db.Templates, version => version.TemplateId, temp => temp.Id, (version, temp) => new {version, temp})
                .Where(h => 
                    h.temp.Id == templateId &&
                    h.version.Id == parentTemplateVersionId)
                .Select(h => h.version.Version)
                .FirstOrDefault();

            // A first draft has no parent version to fall back on, so it shows its own number.
            if (isFirstVersion & isDraft)
            {
                return templateVersion.Version;
            }

            if (IsActive)
            {
                if (isDraft)
                {
                    return previousTemplateVersion;
                }

                return templateVersion.Version;
            }
            else
            {
                if (isDraft)
                {
                    return previousTemplateVersion;
                }

                return templateVersion.Version;

            }
        }

        /// <summary>
        /// Returns the template's largest version number converted by Convert.ToInt32, which rounds
        /// half to even (2.5 gives 2, 2.7 gives 3), or 0 when the template has no versions. The Any
        /// check keeps Max from running on an empty set.
        /// </summary>
        public static double GetHighestVersion(PriroroContext db, Guid templateId)
        {
            var templateVersions = db.TemplateVersions.AsNoTracking().Where(v => v.TemplateId == templateId);

            if (templateVersions.Any())
            {
                return Convert.ToInt32(templateVersions.Max(x => x.Version));
            }

            return 0;
        }

        public static string GetStatus(bool isActive, bool hasDraft, bool isFirstVersion)
        {
            if (isActive)
            {
                if (hasDraft)
                {
                    return STATUS_CHANGED;
                }

                return STATUS_ACTIVE;
            }
            else
            {
                if (hasDraft && isFirstVersion)
                {
                    return STATUS_INPROGRESS;
                }

                return STATUS_INACTIVE;
            }
        }

        public static bool CreateDraft(string status, bool hasDraft)
        {
            if (status == STATUS_ACTIVE)
            {
                return true;
            }

            if (status == STATUS_INACTIVE && !hasDraft)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reports whether any version of the template is marked as draft. It opens its own
        /// context, and any query error is logged and reported as false.
        /// </summary>
        public static  bool hasDraft(Guid templateId)
        {
           
            var hasDraft = false;
            using (var db = new PriroroContext())
            {
                try
                {
                    hasDraft = db.TemplateVersions.Join(db.Templates, version => version.TemplateId, temp => temp.Id, (version, temp) => new { version, temp })
                        .Where(h => h.temp.Id == templateId && h.version.IsDraft == true).Select(h => h.version).Any();
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }

                return hasDraft;
            }
        }

        /// <summary>
        /// A template with zero or one stored version counts as a first version; two or more make
        /// it false.
        /// </summary>
        public static bool IsFirstVersion (PriroroContext db, Guid templateId)
        {
           
            var isfirstVersion = true;
            var templateVersions = db.TemplateVersions.Where(v => v.TemplateId == templateId);

            if (templateVersions.Count() > 1)
                isfirstVersion = false;

            return isfirstVersion;
        }

        /// <summary>
        /// Display name of the admin user who last saved the version, or null when no admin user
        /// has that id.
        /// </summary>
        public static string GetLastSavedBy (TemplateVersion templateVersion, PriroroContext db)
        {
            string name = db.AdminUsers.Where(adminuser => adminuser.Id == templateVersion.LastSavedByAdminUserId).Select(adminuser => adminuser.DisplayName).FirstOrDefault();
            return name;
        }

        /// <summary>
        /// Same lookup as GetLastSavedBy, for the user who activated the version; null when none
        /// matches.
        /// </summary>
        public static string GetActivatedBy(TemplateVersion templateVersion, PriroroContext db)
        {
            string name = db.AdminUsers.Where(adminuser => adminuser.Id == templateVersion.ActivatedByAdminUserId).Select(adminuser => adminuser.DisplayName).FirstOrDefault();
            return name;
        }

        /// <summary>
        /// The customer's own templates (not deleted) with the customer's subscription to each.
        /// </summary>
        internal static List<TemplateWithSubscription> GetTemplatesWithSubscription(PriroroContext db, Guid customerId)
        {
            // The pairs are materialized with ToList so the per-row helper, which runs its own
            // queries, works on in-memory objects. A template with more than one subscription by
            // this customer yields one row per subscription.
            var rows = (from template in db.Templates.AsNoTracking()
                        join subscription in db.Subscriptions.AsNoTracking() on template.Id equals subscription.TemplateId
                        where template.CustomerId == customerId && subscription.SubscribedByCustomerId == customerId && !template.IsDeleted
                        select new { template, subscription }).ToList();
            return rows.Select(r => ToTemplateWithSubscription(db, r.template, r.subscription, customerId, false)).ToList();
        }

        /// <summary>
        /// The templates of the catalogs the customer is linked to (for a super administrator also
        /// of the catalogs the customer made) that the customer subscribes to.
        /// </summary>
        internal static List<TemplateWithSubscription> GetTemplatesFromCatalogs(PriroroContext db, Guid customerId, bool isSuperAdmin)
        {
            // Catalog ids are collected in memory first; Contains on this list becomes an IN
            // filter in the main query.
            var catalogIds = db.ConsumerOnTemplateCatalog.AsNoTracking().Where(c => c.ConsumerId == customerId).Select(c => c.CatalogId).ToList();
            // Super administrators also get the catalogs they created, even when they are not
            // linked to them as a consumer.
            if (isSuperAdmin)
                catalogIds.AddRange(db.TemplateCatalog.AsNoTracking().Where(c => c.CreatedByConsumerId == customerId).Select(c => c.Id));
            var rows = (from onCatalog in db.TemplateOnTemplateCatalog.AsNoTracking()
                        join template in db.Templates.AsNoTracking() on onCatalog.TemplateId equals template.Id
                        join subscription in db.Subscriptions.AsNoTracking() on template.Id equals subscription.TemplateId
                        where catalogIds.Contains(onCatalog.TemplateCatalogId) && subscription.SubscribedByCustomerId == customerId && !template.IsDeleted
                        select new { template, subscription }).ToList();
            // A template in several catalogs, or subscribed more than once, yields several joined
            // rows. Grouping by template id keeps the first, so each template appears once, marked
            // as from a catalog.
            return rows
                .GroupBy(r => r.template.Id)
                .Select(g => ToTemplateWithSubscription(db, g.First().template, g.First().subscription, customerId, true))
                .ToList();
        }

        /// <summary>
        /// One list row: active when the publisher is active and the subscriber has not switched the
        /// form off; the version shown and the status as the designer list gives them.
        /// </summary>
        private static TemplateWithSubscription ToTemplateWithSubscription(PriroroContext db, Template template, Subscription subscription, Guid customerId, bool isFromCatalog)
        {
            // A null subscriber flag counts as switched on. Example: PublisherIsActive true and
            // SubscriberIsActive null give active, while false on either side gives inactive.
            var isActive = subscription.PublisherIsActive && (!subscription.SubscriberIsActive.HasValue || subscription.SubscriberIsActive.Value);
            var draft = hasDraft(template.Id);
            var isFirstVersion = IsFirstVersion(db, template.Id);
            // Prefers the draft version and otherwise falls back to the highest-numbered version.
            // It stays null when the template has no versions.
            var templateVersion = db.TemplateVersions.AsNoTracking().Where(v => v.TemplateId == template.Id && v.IsDraft).FirstOrDefault()
                ?? db.TemplateVersions.AsNoTracking().Where(v => v.TemplateId == template.Id).OrderByDescending(v => v.Version).FirstOrDefault();
            // Single throws unless exactly one customer matches, both for the template's owner and
            // for the viewing customer.
            var owner = db.Customers.AsNoTracking().Single(c => c.Id == template.CustomerId);
            var customer = db.Customers.AsNoTracking().Single(c => c.Id == customerId);

            // IsTimed is set when the subscription has a start date, an end date or both.
            // HighestVersion comes from its own query and can differ from the Version chosen
            // below.
            var row = new TemplateWithSubscription
            {
                TemplateId = template.Id,
                FormId = template.FormId,
                Name = template.Name,
                CreatedOn = template.CreatedOn,
                IsPublished = template.IsPublished,
                CustomerUsername = customer.Username,
                ViewerUrl = List.GetViewerUrl(),
                SubscriptionId = subscription.Id,
                HasFieldRelation = db.FieldRelations.AsNoTracking().Any(f => f.TemplateId == template.Id),
                TemplateCreatedByCustomerName = owner.Name,
                IsActive = isActive,
                FromDate = subscription.FromDate,
                ToDate = subscription.ToDate,
                Visibility = template.Visibility,
                IsTimed = subscription.FromDate.HasValue || subscription.ToDate.HasValue,
                FormBoxId = subscription.FormBoxId,
                DestinationSystemId = subscription.DestinationSystemId,
                Subscription = subscription,
                Status = GetStatus(isActive, draft, isFirstVersion),
                HighestVersion = GetHighestVersion(db, template.Id),
                IsMaintainedInWebDesigner = template.IsMaintainedInWebDesigner,
                IsLockedBySuperAdmin = template.IsLockedBySuperAdmin,
                CurrentlyEditedByAdminUserId = template.CurrentlyEditedByAdminUserId,
                IsFromCatalog = isFromCatalog
            };
            // Version-dependent fields are filled only when the template has at least one version;
            // otherwise they keep the row's default values.
            if (templateVersion != null)
            {
                row.Version = GetVersion(templateVersion, db, template.Id, isActive, draft, isFirstVersion);
                row.TemplateVersionId = templateVersion.Id.ToString();
                row.LastChangedBy = GetLastSavedBy(templateVersion, db);
                row.ActivatedBy = GetActivatedBy(templateVersion, db);
            }
            return row;
        }
    }
}

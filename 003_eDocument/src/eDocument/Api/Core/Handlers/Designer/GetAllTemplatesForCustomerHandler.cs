/*
 * Builds the designer's template list for one customer as a JSON array. Templates reached through
 * the customer's subscriptions are merged with catalog templates and reduced to one entry per
 * template id. Each remaining entry then becomes a TemplateItem through a series of per-template
 * queries: whether a draft exists, how many versions there are, the status, the last-changed date,
 * the editors' names and the version number to show. Most helpers share the context opened in
 * GetAllTemplatesForCustomer, and GetStatus must run before CreateDraft, which reads its result. A
 * text filter and the administrator's super-admin flag decide which items are kept, and the kept
 * list is returned in an OK result.
 */
using Autofac;
using eDocument.Api.Common;
using eDocument.Model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Web.Hosting;

namespace eDocument.Api.Core.Handlers.Designer
{
    public partial class GetAllTemplatesForCustomerHandler : IApiService
    {
        /// <summary>
        /// Supplies the context that the main method opens once and passes to the helpers that take
        /// a PriroroContext.
        /// </summary>
        private readonly IDbFactory _dbFactory;

        public GetAllTemplatesForCustomerHandler(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }

        /// <summary>
        /// Both consumer and currentAdministrator are dereferenced at the start, so neither may be
        /// null. Every template runs its own queries, so the number of database round trips grows
        /// with the number of templates. The filter is applied only after an item has been fully
        /// built. When no exception escapes, the result is always OK, and it holds an empty array
        /// if nothing passes the filter.
        /// </summary>
        public Result<JArray> GetAllTemplatesForCustomer(global::eDocument.Model.Customer consumer, AdminUser currentAdministrator, string templateFilter)
        {
            var templates = new List<TemplateItem>();
            JArray jTemplates;
            using (var db = _dbFactory.CreateDbContext())
            {
                var consumerId = consumer.Id;
                // isActive, hasDraft and isFirstVersion are declared outside the loop but are
                // reassigned for every template before they are read.
                var isActive = false;
                var isSuperAdmin = currentAdministrator.IsSuperAdmin;
                var hasDraft = false;
                var isFirstVersion = false;
                var adminUserId = currentAdministrator.Id.ToString();
                

                var templatesForCustomer = GetTemplatesWithSubscription(db, consumerId);
                var templatesFromCatalogs = GetTemplatesFromCatalogs(db, consumerId, isSuperAdmin);

                templatesForCustomer.AddRange(templatesFromCatalogs);

                // The catalog templates were appended after the subscription templates. GroupBy
                // keeps the groups in first-seen order and First takes the earliest member, so
                // when an id appears in both lists the subscription entry wins.
                var filteredTemplates = templatesForCustomer.GroupBy(t => t.TemplateId).Select(g => g.First()).ToList();

                foreach (TemplateWithSubscription template in filteredTemplates)
                {
                    TemplateItem templateItem = new TemplateItem();

                    templateItem.Formid = template.FormId;
                    templateItem.Title = template.Name;
                    templateItem.ID = template.TemplateId.ToString();
                    // A template counts as active when the publisher side is active and the
                    // subscriber flag is either unset or true. For example, PublisherIsActive true
                    // with SubscriberIsActive null gives active, while SubscriberIsActive false
                    // gives inactive. Subscription must therefore be non-null.
                    isActive = (template.Subscription.PublisherIsActive &&
                       (!template.Subscription.SubscriberIsActive.HasValue || (template.Subscription.SubscriberIsActive.HasValue && template.Subscription.SubscriberIsActive.Value))) ? true : false;
                    hasDraft = HasDraft(template.TemplateId);
                    isFirstVersion = IsFirstVersion(db, template.TemplateId);
                    templateItem.Status = GetStatus(isActive, hasDraft, isFirstVersion);
                    templateItem.LastChanged = GetLastChangedDate(hasDraft, db, template, consumerId);
                    templateItem.Visibility = template.Visibility;
                    // The share menu shows "Del skjema" when Visibility is 0 and "Stopp deling"
                    // for any other value.
                    templateItem.shareMenuText = template.Visibility == 0 ? "Del skjema" : "Stopp deling";
                    templateItem.IsMaintainedInWebDesigner = template.IsMaintainedInWebDesigner;
                    templateItem.CurrentlyEditedByAdminUserId = template.CurrentlyEditedByAdminUserId;
                    templateItem.IsLockedBySuperAdmin = template.IsLockedBySuperAdmin;
                    templateItem.RowAction = template.IsMaintainedInWebDesigner ? "openFormInDesigner" : "convertToWebDesigner";
                    // A null CurrentlyEditedByAdminUserId converts to an empty string, so it
                    // matches no administrator whose id string is non-empty.
                    templateItem.IsLockedByCurrentUser = (adminUserId == template.CurrentlyEditedByAdminUserId.ToString());
                    templateItem.IsFromCatalog = template.IsFromCatalog;
                    templateItem.IsLockedBySuperAdmin = template.IsLockedBySuperAdmin;

                    // Picks the draft version if one exists, otherwise the version with the
                    // highest Version number. This record feeds LastChangedBy, ActivatedBy and
                    // GetVersion.
                    var templateVersion = db.TemplateVersions.Join(db.Templates, version => version.TemplateId, temp => temp.Id, (version, temp) => new { version, temp }).Where(h => h.temp.Id == template.TemplateId && h.version.IsDraft == true).Select(h => h.version).FirstOrDefault();
                    if (templateVersion == null)
                    {
                        templateVersion = db.TemplateVersions.Join(db.Templates, version => version.TemplateId, temp => temp.Id, (version, temp) => new { version, temp }).Where(h => h.temp.Id == template.TemplateId).Select(h => h.version).OrderByDescending(x => x.Version).First();
                    }

                    if (templateVersion != null)
                    {
                        templateItem.LastChangedBy = GetLastSavedBy(templateVersion, db);
                        templateItem.ActivatedBy = GetActivatedBy(templateVersion, db);
                    }

                    templateItem.Version = GetVersion(templateVersion, db, template.TemplateId, isActive, hasDraft, isFirstVersion);
                    templateItem.CreateDraft = CreateDraft(templateItem.Status, hasDraft);
                    if (templateFilter == null) templateFilter = "all";
                        templateFilter = templateFilter.ToLower();
                    // Null becomes "all", and the match ignores case. With "all", a super admin
                    // sees everything and anyone else sees only templates that are neither locked
                    // by a super admin nor from a catalog. "customer" applies that same
                    // restriction for every role. "superadmin" returns only locked or catalog
                    // templates, and only to super admins. Any other value keeps nothing.
                    if ((templateFilter == "all" && isSuperAdmin) || (templateFilter == "all" && !isSuperAdmin && (template.IsLockedBySuperAdmin == false && template.IsFromCatalog == false)) || (templateFilter == "customer" && (template.IsLockedBySuperAdmin == false && template.IsFromCatalog == false)) || (templateFilter == "superadmin" && isSuperAdmin && (template.IsLockedBySuperAdmin == true || template.IsFromCatalog == true)))
                    {
                        templates.Add(templateItem);
                    }
                        


                }
            }
            // The TemplateItem property names become the JSON keys exactly as declared, such as
            // "ID" and "shareMenuText".
            jTemplates = JArray.FromObject(templates);
            var result = new Result<JArray>(HttpStatusCode.OK, jTemplates);

            return result;
        }

        /// <summary>
        /// Opens its own PriroroContext instead of using the caller's, so each template costs an extra
        /// connection on top of the shared one.
        /// </summary>
        public static bool HasDraft(Guid templateId)
        {
            var hasDraft = false;
            using (var db = new PriroroContext())
            {
                // A draft exists when at least one version row of this template has IsDraft set to
                // true.
                hasDraft = (db.TemplateVersions.Join(
                db.Templates, version => version.TemplateId, temp => temp.Id,
                (version, temp) => new { version, temp })
                .Where(h => h.temp.Id == templateId && h.version.IsDraft == true)
                .Select(g => g.version)
                .FirstOrDefault()) != null ? true : false;
                return hasDraft;
            }          
        }

        public static bool CreateDraft(string status, bool hasDraft)
        {
            if (status == "Aktiv")
                return true;
            else if (status == "Inaktiv" && hasDraft == false)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// templateVersion is the draft when one exists. draftVersion is the Version of that
        /// record's parent; if no parent row matches, FirstOrDefault yields 0. For example, an
        /// active template whose draft is version 3 with parent version 2 shows 2, the version
        /// currently in use.
        /// </summary>
        public static double GetVersion(TemplateVersion templateVersion, PriroroContext db, Guid templateId, Boolean IsActive, Boolean isDraft, Boolean isFirstVersion)
        {
            var parentTemplateVersionId = templateVersion.ParentVersionId;
            var draftVersion = db.TemplateVersions.Join(
                db.Templates, version => version.TemplateId, temp => temp.Id,
                (version, temp) => new { version, temp })
                .Where(h => h.temp.Id == templateId && h.version.Id == parentTemplateVersionId)
                .Select(h => h.version.Version)
                .FirstOrDefault();
            if (isFirstVersion && isDraft)// Hvis det er første forsåk på malen og det er draft
                return templateVersion.Version;
            else if (IsActive)// hvis malen er aktiv men det er draft ikke aktiv mal
            {
                if (isDraft)
                    return draftVersion;
                else return templateVersion.Version;
            }
            else if (isDraft) // hvis malen ikke er aktiv, men har versjon som ikke er aktiv
            {
                return draftVersion;
            }
            return templateVersion.Version;
        }

        public static string GetLastSavedBy(TemplateVersion templateVersion, PriroroContext db)
        {
            // Returns null when no administrator row matches LastSavedByAdminUserId.
            var lastChangedBy = db.AdminUsers.Where(adminuser => adminuser.Id == templateVersion.LastSavedByAdminUserId).Select(adminuser => adminuser.DisplayName).FirstOrDefault();

            return lastChangedBy;
        }

        public static string GetActivatedBy(TemplateVersion templateVersion, PriroroContext db)
        {
            // Like GetLastSavedBy, but it matches on ActivatedByAdminUserId and returns null when
            // there is no match.
            var activatedBy = db.AdminUsers.Where(adminuser => adminuser.Id == templateVersion.ActivatedByAdminUserId).Select(adminuser => adminuser.DisplayName).FirstOrDefault();
            return activatedBy;
        }

        public static bool IsFirstVersion(PriroroContext db, Guid templateId)
        {
            bool isFirstVersion = true;
            // Only the count is needed. A template with zero or one version rows counts as a first
            // version, and two or more rows make it false.
            var versionCount = db.TemplateVersions.Where(v => v.TemplateId == templateId);
            if (versionCount.Count() > 1)
                isFirstVersion = false;
            return isFirstVersion;
        }

        public static string GetStatus(bool isActive, bool hasDraft, bool isFirstVersion)
        {
            if (isActive)
            {
                if (hasDraft)
                    return "Endret";
                else return "Aktiv";
            }
            else if (hasDraft && isFirstVersion)
                return "I arbeid";
            else if (!isFirstVersion)
                return "Inaktiv";
            else return "Inaktiv";
        }
        /// <summary>
        /// Date of the draft when one exists, otherwise of the template's current version, limited
        /// to templates owned by customerId or coming from a catalog. When several rows match, the
        /// latest date is used; when none match, the latest version of the template is used.
        /// </summary>
        string GetLastChangedDate(bool hasDraft, PriroroContext db, TemplateWithSubscription template, Guid customerId)
        {
            // The current time is the last fallback, and it is also what gets formatted if any
            // query throws, because the catch block leaves createdOn unchanged.
            DateTime createdOn = DateTime.Now;
            try
            {

                if (hasDraft)
                {
                    // Casting to DateTime? makes Max return null instead of throwing when no row
                    // matches, which lets the ?? fallbacks take over.
                    createdOn = db.TemplateVersions.Join(
                    db.Templates, version => version.TemplateId, temp => temp.Id,
                    (version, temp) => new { version, temp })
                    .Where(h => h.temp.Id == template.TemplateId && h.version.IsDraft == true && (h.temp.CustomerId == customerId || template.IsFromCatalog))
                    .Select(g => (DateTime?)g.version.CreatedOn)
                    .Max() ?? db.TemplateVersions.Where(v => v.TemplateId == template.TemplateId).Select(v => (DateTime?)v.CreatedOn).Max() ?? createdOn;
                }
                else
                {
                    // Without a draft, the join goes through the template's CurrentVersionId, so
                    // only the version the template currently points to is dated.
                    createdOn = db.TemplateVersions.Join(
                    db.Templates, version => version.Id, temp => temp.CurrentVersionId,
                    (version, temp) => new { version, temp })
                    .Where(h => h.temp.Id == template.TemplateId && (h.temp.CustomerId == customerId || template.IsFromCatalog))
                    .Select(g => (DateTime?)g.version.CreatedOn)
                    .Max() ?? db.TemplateVersions.Where(v => v.TemplateId == template.TemplateId).Select(v => (DateTime?)v.CreatedOn).Max() ?? createdOn;
                }
            }
            catch (Exception)
            {
            }

            // The date is formatted as two-digit day, two-digit month and four-digit year,
            // separated by dots, in the current culture.
            var formattedDate = createdOn.ToString("dd.MM.yyyy");
            return (formattedDate);
        }

        /// <summary>
        /// One row of the template list, the row the administrator's designer page
        /// (priroro_designer/Index.aspx) binds: the version a double, the dates preformatted strings.
        /// </summary>
        public class TemplateItem
        {
            public string ID { get; set; }
            public string Formid { get; set; }
            public string Title { get; set; }
            public string Status { get; set; }
            public string LastChanged { get; set; }
            public string LastChangedBy { get; set; }
            public string ActivatedBy { get; set; }
            public double Version { get; set; }
            public int Visibility { get; set; }
            public string shareMenuText { get; set; }
            public bool IsMaintainedInWebDesigner { get; set; }
            public Guid? CurrentlyEditedByAdminUserId { get; set; }
            public bool IsLockedBySuperAdmin { get; set; }
            public bool IsLockedByCurrentUser { get; set; }
            public string RowAction { get; set; }
            public bool CreateDraft { get; set; }
            public bool IsFromCatalog { get; set; }
        }

        /// <summary>
        /// Inside this class, the name Result refers to this nested type. That is why
        /// GetAllTemplatesForCustomer spells out Result&lt;JArray&gt; when it builds its return
        /// value.
        /// </summary>
        public class Result : Result<JArray>
        {
            public Result(JArray json) : base(json) { }

            public List<TemplateItem> Templates { get; set; }
        }
    }

    /// <summary>
    /// Carries one template row from the subscription and catalog queries.
    /// GetAllTemplatesForCustomer reads its id, names, Subscription flags, visibility, lock and
    /// catalog fields, and it requires Subscription to be set.
    /// </summary>
    public class TemplateWithSubscription
    {
        public Guid TemplateId { get; set; }
        public string FormId { get; set; }
        public string Name { get; set; }
        public DateTime CreatedOn { get; set; }
        public bool IsPublished { get; set; }
        public string CustomerUsername { get; set; }
        public string ViewerUrl { get; set; }
        public Guid SubscriptionId { get; set; }
        public bool HasFieldRelation { get; set; }
        public string TemplateCreatedByCustomerName { get; set; }
        public bool IsActive { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public int Visibility { get; set; }
        public bool IsTimed { get; set; }
        public Guid? FormBoxId { get; set; }
        public Guid? DestinationSystemId { get; set; }
        public Subscription Subscription { get; set; }
        public string Status { get; set; }
        public double Version { get; set; }
        public double HighestVersion { get; set; }
        public string TemplateVersionId { get; set; }
        public bool IsMaintainedInWebDesigner { get; set; }
        public bool IsLockedBySuperAdmin { get; set; }
        public Guid? CurrentlyEditedByAdminUserId { get; set; }
        public bool IsFromCatalog{ get; set; }
        public string LastChangedBy { get; set; }
        public string ActivatedBy { get; set; }
    }
}

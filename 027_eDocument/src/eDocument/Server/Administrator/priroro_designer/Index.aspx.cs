/*
 * Serves the administrators' template designer list page and a keep-alive page. Index.Page_Load
 * first checks authorization. It then sets the designer and API URLs, customer, current
 * administrator, sharing and super-admin properties, refreshes the API cookie, and chooses between
 * the no-license notice and the list. On the first load and on each change of the filter radio
 * list, GetFilteredTemplates gathers own and catalog templates through DesignerHelper, applies the
 * filter and binds one TemplateItem per template to the repeater. KeepAlive renews the API and
 * forms-authentication cookies on each request.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.Model;
using eDocument.Server.Administrator.ApiAdmin;
using eDocument.Server.Administrator.Common;
using eDocument.Server.Administrator.priroro_sak;
using eDocument.Server.Administrator.eDocumentTemplate;

namespace eDocument.Server.Administrator.priroro_designer
{
    using Util = global::eDocument.Server.Administrator.ApiAdmin.Util;
    public partial class Index : System.Web.UI.Page
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Index).FullName);
        protected HtmlGenericControl divNoLicense;
        protected HtmlGenericControl root;
        protected RadioButtonList rblFilterTable;
        protected HiddenField hiddenCount;
        protected Label lblChoosen;
        protected DropDownList ddlGiveAccess;
        protected Repeater repTemplate;

        /// <summary>
        /// These public properties are set in Page_Load on every request, postbacks included.
        /// </summary>
        public string InstallUrl { get; set; }

        public string ForbiddenUrl { get; set; }
        public string PriroroVersion { get; set; }

        public string ApiUrl { get; set; }

        public string CustomerUsername { get; set; }
        public string CurrentAdministratorId { get; set; }

        public bool IsSharingEnabledForCustomer { get; set; }

        public bool IsSuperAdmin { get; set; }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with only a URL ends the response, so nothing below runs for an
            // unauthorized user.
            if (!Authorizor.IsAuthorized(false, false))
            {
                this.Response.Redirect("~/Forbidden.aspx");
            }

            this.ApiUrl = Common.ConfigurationSettings.Instance.ApiUrl;
            // Must be set before any list is built, because GetFilteredTemplates reads it to apply
            // the filters and to include the catalogs the customer created.
            this.IsSuperAdmin = this.GetIsOnlySuperAdmin();
            var designerUrl = ConfigurationManager.AppSettings[Constants.CONFIG_PRIRORO_DESIGNER_URL];
            // A configured designer URL is kept as given apart from a trailing slash added when
            // missing; without a configured value, the site's own Designer folder is used.
            if (string.IsNullOrWhiteSpace(designerUrl))
                designerUrl = PriroroSakBasePage.GetAbsoluteUrl("~/Designer/");
            else if (!designerUrl.EndsWith("/"))
                designerUrl += "/";
            this.PriroroVersion = Global.PriroroVersion;
            this.InstallUrl = designerUrl;
            this.ForbiddenUrl = PriroroSakBasePage.GetAbsoluteUrl("~/Forbidden.aspx");
            // Sharing counts as enabled only when the consumer's additional-modules string
            // contains templatesShare| ; a null or blank string means disabled.
            this.IsSharingEnabledForCustomer = !string.IsNullOrWhiteSpace(SessionData.CurrentConsumer.AdditionalModules) && SessionData.CurrentConsumer.AdditionalModules.Contains("templatesShare|");
            using (var db = new PriroroContext())
            {
                this.CustomerUsername = db.Customers.Single(c => c.Id == SessionData.ConsumerID).Username;
                // Single throws unless the signed-in name matches exactly one admin user.
                var apiUser = db.AdminUsers.Single(u => u.Username == User.Identity.Name);
                this.CurrentAdministratorId = apiUser.Id.ToString();
                Util.SetApiCookie(apiUser);
                bool hasAccess = ApiWrapper.GetLicenseInfo(this.User).ContainsModule("designer");
                // Super administrators see the list even without the designer module in the
                // license; everyone else without it sees only the notice. Root is shown exactly
                // when the notice is hidden.
                this.divNoLicense.Visible = !hasAccess && !apiUser.IsSuperAdmin;
                this.root.Visible = !this.divNoLicense.Visible;

                // The list is bound only on the first request; on postbacks, rebinding is done by
                // rbl_SelectedIndexChanged.
                if (!this.IsPostBack)
                {
                    List<TemplateItem> templates;

                   
                    // Super administrators start on the all filter, which shows them every
                    // template; others start on customer, their own unlocked templates.
                    if (this.IsSuperAdmin)
                    {
                        templates = this.GetFilteredTemplates("all");
                    }
                    else
                    {
                        templates = this.GetFilteredTemplates("customer");
                    }

                    this.repTemplate.DataSource = templates;
                    this.repTemplate.DataBind();
                }
            }
        }

        /// <summary>
        /// Returns the current admin user's super-administrator flag, read a second time without
        /// change tracking. The first lookup's Single throws unless exactly one user has the
        /// signed-in name.
        /// </summary>
        private bool GetIsOnlySuperAdmin()
        {
            using (PriroroContext db = new PriroroContext())
            {
                var apiUser = db.AdminUsers.Single(u => u.Username == User.Identity.Name);
                if (apiUser == null)
                {
                    return false;
                }

                var user = db.AdminUsers.AsNoTracking().SingleOrDefault(u => u.Id == apiUser.Id);
                if (user == null)
                {
                    return false;
                }

                return user.IsSuperAdmin;
            }
        }

        /// <summary>
        /// Returns the creation date of the template's draft when hasDraft is true, otherwise of
        /// the version the template names as current, formatted as day.month.four-digit year. Only
        /// templates owned by the session's customer, or rows from a catalog, match.
        /// </summary>
        private string GetLastChangedDate(bool hasDraft, PriroroContext db, TemplateWithSubscription template)
        {
            // The current date is the fallback. When no version matches, several match so that
            // Single throws, or the query fails, the error is logged and today's date is shown.
            DateTime date = DateTime.Now;

            if (hasDraft)
            {
                try
                {
                    date = db.TemplateVersions.Join(db.Templates, version => version.TemplateId, temp => temp.Id,
                            (version, temp) => new { version, temp })
                        .Where(h =>
                            h.temp.Id == template.TemplateId &&
                            h.version.IsDraft == true &&
                            (h.temp.CustomerId == SessionData.ConsumerID || template.IsFromCatalog))
                        .Select(h => h.version).Single().CreatedOn;

                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }
            else
            {
                try
                {
                    date = db.TemplateVersions.Join(db.Templates, version => version.Id, temp => temp.CurrentVersionId, (version, temp) => new { version, temp })
                        .Where(h =>
                            h.temp.Id == template.TemplateId &&
                            (h.temp.CustomerId == SessionData.ConsumerID || template.IsFromCatalog))
                        .Select(h => h.version).Single().CreatedOn;
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }

            }

            string dateChanged = date.ToString("dd.MM.yyyy");
            return dateChanged;

        }

        /// <summary>
        /// The designer list for a filter: "all" shows a super administrator everything and others
        /// their own unlocked templates; "customer" the own unlocked templates; "superadmin" (only
        /// for a super administrator) the locked ones and those from catalogues. Own templates come
        /// before catalogue copies of the same template.
        /// </summary>
        private List<TemplateItem> GetFilteredTemplates(string templateFilter)
        {
            // A null filter means all, and lowercasing makes the comparison ignore case, so All
            // behaves like all.
            var filter = (templateFilter ?? "all").ToLower();
            var items = new List<TemplateItem>();
            using (var db = new PriroroContext())
            {
                // Own templates are added before catalog templates, so the first element of each
                // TemplateId group below is the own copy when both exist.
                var templates = DesignerHelper.GetTemplatesWithSubscription(db, SessionData.ConsumerID);
                templates.AddRange(DesignerHelper.GetTemplatesFromCatalogs(db, SessionData.ConsumerID, this.IsSuperAdmin));

                foreach (var template in templates.GroupBy(t => t.TemplateId).Select(g => g.First()))
                {
                    var isOwnUnlocked = !template.IsLockedBySuperAdmin && !template.IsFromCatalog;
                    // A non-super administrator choosing superadmin sees nothing, and an unknown
                    // filter value hides every row. A locked own template appears for a super
                    // administrator under all and superadmin, never under customer.
                    var shown = (filter == "all" && (this.IsSuperAdmin || isOwnUnlocked))
                        || (filter == "customer" && isOwnUnlocked)
                        || (filter == "superadmin" && this.IsSuperAdmin && !isOwnUnlocked);
                    if (!shown)
                        continue;

                    // Queried again per row because GetLastChangedDate and CreateDraft need the
                    // plain draft flag; each call opens its own context.
                    var hasDraft = DesignerHelper.hasDraft(template.TemplateId);
                    // IsLockedByCurrentUser compares id strings: an unset editor id becomes an
                    // empty string and never equals the administrator's Guid string. RowAction is
                    // openFormInDesigner for templates maintained in the web designer and
                    // convertToWebDesigner otherwise.
                    items.Add(new TemplateItem
                    {
                        ID = template.TemplateId.ToString(),
                        Formid = template.FormId,
                        Title = template.Name,
                        Status = template.Status,
                        LastChanged = this.GetLastChangedDate(hasDraft, db, template),
                        LastChangedBy = template.LastChangedBy,
                        ActivatedBy = template.ActivatedBy,
                        Version = template.Version,
                        Visibility = template.Visibility,
                        shareMenuText = template.Visibility == eDocumentTemplateVisibility.Private ? "Del skjema" : "Stopp deling",
                        IsMaintainedInWebDesigner = template.IsMaintainedInWebDesigner,
                        CurrentlyEditedByAdminUserId = template.CurrentlyEditedByAdminUserId,
                        IsLockedBySuperAdmin = template.IsLockedBySuperAdmin,
                        IsLockedByCurrentUser = this.CurrentAdministratorId == template.CurrentlyEditedByAdminUserId.ToString(),
                        RowAction = template.IsMaintainedInWebDesigner ? "openFormInDesigner" : "convertToWebDesigner",
                        CreateDraft = DesignerHelper.CreateDraft(template.Status, hasDraft),
                        IsFromCatalog = template.IsFromCatalog
                    });
                }
            }
            return items;
        }

        /// <summary>
        /// Rebuilds and rebinds the list for the filter value chosen in the radio list.
        /// </summary>
        protected void rbl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var templates = this.GetFilteredTemplates(this.rblFilterTable.SelectedValue);
            this.repTemplate.DataSource = templates;
            this.repTemplate.DataBind();
        }

        /// <summary>
        /// One repeater row; Version holds the number GetVersion chose, which need not be the
        /// highest.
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
    }

    /// <summary>
    /// Runs the same authorization check as Index, then refreshes the admin user's API cookie and
    /// reissues the forms-authentication cookie for the signed-in name.
    /// </summary>
    public class KeepAlive : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!Authorizor.IsAuthorized(false, false))
            {
                this.Response.Redirect("~/Forbidden.aspx");
            }

            using (var db = new PriroroContext())
            {

                var apiUser = db.AdminUsers.Single(u => u.Username == User.Identity.Name);
                // needed to hang onto the Admin user api session cookies  
                Util.SetApiCookie(apiUser);

            }

            // Passing false makes the cookie non-persistent, so it lasts only for the browser
            // session.
            FormsAuthentication.SetAuthCookie(User.Identity.Name, false);

        }

    }
}

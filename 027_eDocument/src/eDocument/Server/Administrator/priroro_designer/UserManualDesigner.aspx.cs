/*
 * Renders the designer user manual: a header with the manual's title and a repeater of its groups,
 * each with a nested repeater of that group's sections. Page_Load checks authorization and shows
 * either a no-license notice or the content, depending on the designer license and the super-admin
 * flag. It then loads the title and groups into fields on every request and binds the group
 * repeater on the first request only. Each bound group row triggers
 * repeaterGroups_OnItemDataBound, which loads that group's sections into the shared _sections
 * field and binds them at once. Script and stylesheet URLs come from cookies when present, else
 * from app settings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Linq;
using System.Web.UI.WebControls;
using eDocument.Model;
using eDocument.Server.Administrator.Common;
using eDocument.Server.Administrator.priroro_sak;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.Administrator.priroro_designer
{
    public partial class UserManualDesigner : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl divNoLicense;
        protected System.Web.UI.HtmlControls.HtmlGenericControl root;
        protected System.Web.UI.WebControls.Literal litHeader;
        protected System.Web.UI.WebControls.Repeater repeaterGroups;

        private string _userManualTitle = string.Empty;

        /// <summary>
        /// Fixed Id of the UserManuals row whose title and groups this page shows.
        /// </summary>
        private readonly Guid designerManualGuid = Guid.Parse("423f1a0f-e2f7-4e00-960b-dfe86ec34142");

        private List<Group> _groups;
        private List<Section> _sections;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authorizor.IsAuthorized())
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            using (var db = new PriroroContext())
            {
                // Single throws if no admin user has the logged-in name, so every viewer must have
                // an AdminUsers row.
                var adminUser = db.AdminUsers.Single(u => u.Username == User.Identity.Name);
                var hasDesignerLicense = ApiWrapper.GetLicenseInfo(User).ContainsModule("designer");
                // The notice is hidden when the license includes the designer module or the user
                // is a super admin; root shows the content exactly when the notice is hidden.
                divNoLicense.Visible = !hasDesignerLicense && !adminUser.IsSuperAdmin;
                root.Visible = !divNoLicense.Visible;
            }

            // Configuration.
            var designerUrl = ConfigurationManager.AppSettings[Constants.CONFIG_PRIRORO_DESIGNER_URL];
            
            // Default location
            if (string.IsNullOrWhiteSpace(designerUrl))
                designerUrl = PriroroSakBasePage.GetAbsoluteUrl("~/Designer/");
            else if(!designerUrl.EndsWith("/")) 
                designerUrl += "/";

            // Data is reloaded on every request, but the repeater below is bound only on the first
            // one.
            GetData();

            // Execute when the page loads the first time.
            if (!IsPostBack)
                BindControls();
        }

        private void GetData()
        {
            using (var db = new PriroroContext())
            {
                // The null-conditional leaves the title null when the manual row does not exist.
                _userManualTitle = db.UserManuals.AsNoTracking().SingleOrDefault(u => u.Id == designerManualGuid)?.Title;

                // The join is filtered to this manual and ordered by group Sequence, so groups
                // appear in their stored order.
                _groups = db.UserManuals.Join(
                        db.UserManualGroups, 
                        UserManual => UserManual.Id, 
                        g => g.UserManualId, 
                        (UserManual, g) => new { UserManual, g })
                    .Where(h => h.UserManual.Id == designerManualGuid)
                    .OrderBy(h => h.g.Sequence)
                    .Select(g => new Group
                    {
                        Id = g.g.Id,
                        Title = g.g.Title,
                        Sequence = g.g.Sequence
                    }).AsNoTracking()
                    .ToList();
            }
        }

        /// <summary>
        /// Loads the sections of one group of the manual, in their order, into _sections.
        /// </summary>
        private void GetSectionData(Guid groupId)
        {
            using (var db = new PriroroContext())
            {
                // Overwrites _sections on every call, so the result is only valid until the next
                // group is loaded.
                _sections = db.UserManualSections.AsNoTracking()
                    .Where(s => s.GroupId == groupId)
                    .OrderBy(s => s.Sequence)
                    .Select(s => new Section { Id = s.Id, Title = s.Title, Body = s.Body, Sequence = s.Sequence, GroupId = s.GroupId })
                    .ToList();
            }
        }

        private void BindControls(bool addExtraRow = false, int index = 0)
        {
            // The group data goes to the repeater as JObjects, and their property names are what
            // the markup binds to.
            litHeader.Text = _userManualTitle;

            var groupsArray = new JArray();

            foreach (var group in _groups)
            {
                groupsArray.Add(new JObject
                {
                    new JProperty("GroupId", group.Id),
                    new JProperty("GroupTitle", group.Title),
                    new JProperty("GroupSequence", group.Sequence),
                });
            }

            repeaterGroups.DataSource = groupsArray;
            repeaterGroups.DataBind();
        }

        private void BindSectionControls(Repeater repeaterSections, bool addExtraRow = false, int index = 0, Guid groupId = default)
        {
            // Section fields are shaped into JObjects the same way; renaming a property here
            // requires the same change in the markup.
            litHeader.Text = _userManualTitle;

            var sectionsArray = new JArray();

            foreach (var section in _sections)
            {
                sectionsArray.Add(new JObject
                {
                    new JProperty("SectionId", section.Id),
                    new JProperty("SectionTitle", section.Title),
                    new JProperty("SectionBody", section.Body),
                    new JProperty("SectionSequence", section.Sequence),
                    new JProperty("GroupId", section.GroupId)
                });
            }

            repeaterSections.DataSource = sectionsArray;
            repeaterSections.DataBind();
        }

        protected void repeaterGroups_OnItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator rows carry no group, so only item rows load sections.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                var repeaterSections = (Repeater)e.Item.FindControl("repeaterSections");
                // The group id is read back from a label in the row, so that label must be bound
                // to GroupId as a Guid string.
                var groupId = Guid.Parse(((Label)e.Item.FindControl("lblGroupRowId")).Text);

                GetSectionData(groupId);
                // Binding right after loading matters because _sections is shared and the next
                // group row replaces it.
                BindSectionControls(repeaterSections, false, 0, groupId);
            }
        }

        protected void repeaterSections_OnItemDataBound(object sender, RepeaterItemEventArgs e)
        { }

        protected void repeaterSections_ItemCommand(object source, RepeaterCommandEventArgs e)
        { }

        protected void repeaterGroups_ItemCommand(object source, RepeaterCommandEventArgs e)
        { }

        protected string GetJsUrl()
        {
            // A non-blank js cookie overrides the configured script URL.
            return GetCookieValue("js") ?? ConfigurationManager.AppSettings["eDocument.Server.Administrator.DesignerJsUrl"];
        }

        protected string GetCssUrl()
        {
            return GetCookieValue("css") ?? ConfigurationManager.AppSettings["eDocument.Server.Administrator.DesignerCssUrl"];
        }

        private string GetCookieValue(string cookieName)
        {
            // A missing cookie and a blank one both return null, so callers fall back to the app
            // setting.
            if (!Request.Cookies.AllKeys.Contains(cookieName))
                return null;

            var value = Request.Cookies[cookieName]?.Value;
            if (string.IsNullOrWhiteSpace(value))
                return null;

            return value;
        }
    }

    /// <summary>
    /// Plain holder for one manual group as read by GetData.
    /// </summary>
    internal class Group
    {
        public Guid Id { get; set; }

        public string Title { get; set; }

        public int Sequence { get; set; }

        public List<Section> Sections { get; set; }
    }

    /// <summary>
    /// Plain holder for one manual section as read by GetSectionData.
    /// </summary>
    internal class Section
    {
        public Guid Id { get; set; }

        public string Title { get; set; }

        public string Body { get; set; }

        public int Sequence { get; set; }

        public Guid GroupId { get; set; }
    }
}

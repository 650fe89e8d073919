/*
 * Searches forms and admin users within the customer held in SessionData.ConsumerID. The search
 * button redirects to a GET request carrying the trimmed query URL-encoded. Page_Load runs both
 * searches whenever that query is present, so a search URL can be reopened directly. Each search
 * binds its grid and shows its empty label when nothing matches.
 */
using eDocument.Core.Web;
using eDocument.Model;
using System;
using System.Data.Entity;
using System.Linq;
using System.Web;

namespace eDocument.Server.Administrator.User
{
    public partial class Search : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            var query = Request["query"];

            if (!string.IsNullOrWhiteSpace(query))
            {
                DoSearch(query.Trim());
            }
        }

        protected void btnSearch_OnClick(object sender, EventArgs e)
        {
            var query = txtSearch.Text.Trim();
            Response.Redirect("~/User/Search.aspx?query=" + HttpUtility.UrlEncode(query));
        }

        private void DoSearch(string query)
        {
            if (String.IsNullOrWhiteSpace(query))
                return;

            SearchTemplates(query);
            SearchUsers(query);
        }

        private void SearchUsers(string query)
        {
	        using var db = new PriroroContext();
            // The join keeps only users linked to the current customer, and email, username and
            // display name are matched as substrings.
            var us = (from user in db.AdminUsers.AsNoTracking()
                join userOnCustomer in db.AdminUserOnCustomer.AsNoTracking() on user.Id equals userOnCustomer.AdminUserId
                where userOnCustomer.CustomerId == SessionData.ConsumerID &&
                      (user.Email.Contains(query) || user.Username.Contains(query) ||
                       user.DisplayName.Contains(query))
                select user).ToArray();
            lblNoUsers.Visible = us.Length == 0;
            gridUsers.DataSource = us;
            gridUsers.DataBind();
            
        }

        private void SearchTemplates(string query)
        {
            using var db = new PriroroContext();
            // A form matches by exact FormId or by name substring, sorted by name; AsNoTracking
            // reads rows without change tracking because they are only displayed.
            var ts = (from template in db.Templates.AsNoTracking()
                where template.CustomerId == SessionData.ConsumerID &&
                      (template.FormId == query || template.Name.Contains(query))
                orderby template.Name
                select template).ToArray();
            
            lblNoForms.Visible = ts.Length == 0;
            gridTemplates.DataSource = ts;
            gridTemplates.DataBind();
            
        }
    }
}

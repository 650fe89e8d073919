/*
 * Lists the current customer's templates flagged IsDeleted, ordered by FormId, after redirecting
 * unauthorized users; the grid is rebound on every load, postbacks included.
 */
using System;
using System.Linq;
using eDocument.Server.Administrator.eDocument.Server.Services;
using eDocument.Server.Services;
using eDocument.Model;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
	public partial class Deleted : System.Web.UI.Page
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            using (var c = new PriroroContext())
            {
                // AsNoTracking, since the rows are only displayed and never saved.
                var templates = c.Templates.AsNoTracking()
                    .Where(t => t.CustomerId == SessionData.ConsumerID && t.IsDeleted == true)
                    .OrderBy(t => t.FormId)
                    .ToList();

                dgTemplates.DataSource = templates;
                dgTemplates.DataBind();
            }
        }
	}
}

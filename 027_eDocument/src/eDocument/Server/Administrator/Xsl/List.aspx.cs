/*
 * Shows the session customer's XSL records in a grid sorted by name, after redirecting
 * unauthorized users to Forbidden.aspx.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.Xsl
{
    /// <summary>The customer's XSL transforms (made by the template wizard through Create.CreateXslt).</summary>
    public class List : Page
    {
        protected GridView gridXsl;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            using (var db = new PriroroContext())
            {
                // The list is materialized before the context is disposed at the end of the using
                // block.
                gridXsl.DataSource = db.Xsl.AsNoTracking().Where(x => x.CustomerId == SessionData.ConsumerID).OrderBy(x => x.Name).ToList();
                gridXsl.DataBind();
            }
        }
    }
}

/*
 * Lists the signed-in customer's mail receipts in a grid, sorted by name. The grid is rebound on
 * every request, postbacks included, from an untracked query filtered by the session's customer.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.MailReceipts
{
    /// <summary>The customer's mail receipts (e-postkvitteringer).</summary>
    public class List : Page
    {
        protected GridView gridMailReceipts;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            using (var db = new PriroroContext())
            {
                gridMailReceipts.DataSource = db.MailReceipts.AsNoTracking().Where(r => r.CustomerId == SessionData.ConsumerID).OrderBy(r => r.Name).ToList();
                gridMailReceipts.DataBind();
            }
        }
    }
}

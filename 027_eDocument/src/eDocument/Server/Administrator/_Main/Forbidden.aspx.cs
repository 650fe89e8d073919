/*
 * Shows the access-denied page, with one panel for signed-in users and another for anonymous
 * visitors. For a signed-in user it shows the requested resource from the "url" query value. It
 * also looks up the admin user and the customer id kept in session, then fills in the user name,
 * the roles on that customer and the current organization. A user with no customer in session is
 * sent to the customer selection page first. For both kinds of visitor, the login link carries the
 * requested url along.
 */
using eDocument.Model;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator._Main
{
    public partial class Forbidden : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.User.Identity.IsAuthenticated)
            {
                pnlLoggedIn.Visible = true;
                pnlAnon.Visible = false;

                if(Request.QueryString["url"] != null)
                {
                    // The query value is HTML-encoded before it goes into both labels, because it
                    // is text taken from the request.
                    lblResource.Text = lblResourceAnon.Text = HttpUtility.HtmlEncode(Request.QueryString["url"]);
                }

                using (PriroroContext ctx = new PriroroContext())
                {
                    // Single throws if no admin user, or more than one, matches the signed-in
                    // name.
                    var user = ctx.AdminUsers.Single(u => u.Username == System.Web.HttpContext.Current.User.Identity.Name);
                    // A missing session entry casts to a null Guid?; a stored value of another
                    // type would make this cast throw.
                    Guid? customerId = (Guid?)(System.Web.HttpContext.Current.Session["customerId"]);

                    if (!customerId.HasValue)
                    {
                        // Passing true ends the response here, so the role lookup below never runs
                        // without a customer id; the current URL is passed so selection can come
                        // back.
                        System.Web.HttpContext.Current.Response.Redirect("~/User/SelectCustomer.aspx?url=" + HttpUtility.UrlEncode(System.Web.HttpContext.Current.Request.Url.ToString()), true);
                    }

                    var userOnCustomer = ctx.AdminUserOnCustomer
                        .FirstOrDefault(u => u.AdminUserId == user.Id && u.CustomerId == customerId);

                    // With no link between this user and customer, the roles label keeps its
                    // markup text.
                    if (userOnCustomer != null)
                    {
                        lblRoles.Text = HttpUtility.HtmlEncode("Roller: " + userOnCustomer.Roles);
                    }

                    lblUser.Text = HttpUtility.HtmlEncode("User: " + this.User.Identity.Name);

                    if (SessionData.CurrentConsumer != null)
                        lblCustomer.Text = HttpUtility.HtmlEncode("Organization: '" + SessionData.CurrentConsumer.Username + "' ,'" + SessionData.CurrentConsumer.Name + "'");
                }
            }
            else
            {
                pnlLoggedIn.Visible = false;
                pnlAnon.Visible = true;
            }

            // Runs for both panels, and is skipped for blank or whitespace values even though the
            // check above accepts them.
            if (!string.IsNullOrWhiteSpace(Request.QueryString["url"]))
            {
                lnkLogin.NavigateUrl += "?url=" + HttpUtility.UrlEncode(Request.QueryString["url"]);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
    }
}

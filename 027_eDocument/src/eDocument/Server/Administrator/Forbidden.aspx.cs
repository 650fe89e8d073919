/*
 * Forbidden page that forwards each request to ~/_Main/Forbidden.aspx, and its own panels and
 * labels are not set in this code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eDocument.Model;
using eDocument.Server.Administrator.User;

namespace eDocument.Server.Administrator
{
    public class Forbidden : System.Web.UI.Page
    {
        protected Panel pnlLoggedIn;
        protected Label lblResource;
        protected Label lblUser;
        protected Label lblCustomer;
        protected Label lblRoles;
        protected Panel pnlAnon;
        protected Label lblResourceAnon;
        protected HyperLink lnkLogin;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Url.Query includes its leading '?', so the reason and url parameters added by
            // Authorizor's redirects pass through unchanged. The true argument ends the response
            // here.
            Response.Redirect("~/_Main/Forbidden.aspx" + this.Request.Url.Query, true);
        }

        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}

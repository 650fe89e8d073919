/*
 * Forwards every request to Edit.aspx with the same query string, and false lets the current
 * request finish normally.
 */
using System;
using System.Web;
using System.Web.UI;
using eDocument.Model;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.Action
{
    public partial class Details : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.Redirect("Edit.aspx?" + Request.QueryString?.ToString(), false);
        }
    }
}

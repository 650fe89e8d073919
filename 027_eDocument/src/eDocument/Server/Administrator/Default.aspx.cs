/*
 * Entry page that sends every request on to Index.aspx.
 */
using System;
using eDocument.Model;

namespace eDocument.Server.Administrator
{
    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Passing false lets the page life cycle finish instead of ending the response at
            // once.
            Response.Redirect("~/Index.aspx", false);
        }
    }
}

/*
 * Behaves like Index: it redirects to ~/_Main/Index3.aspx, keeps the query string and never uses
 * ContentMainWindow.
 */
using System;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator
{
public class Index2 : System.Web.UI.Page
{
	protected System.Web.UI.HtmlControls.HtmlGenericControl ContentMainWindow;

	protected void Page_Load(object sender, EventArgs e)
	{
            Response.Redirect("~/_Main/Index3.aspx?" + Request.QueryString?.ToString(), false);
        }
}
}

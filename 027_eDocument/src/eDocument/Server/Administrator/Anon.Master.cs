/*
 * Master page for pages seen before anyone signs in. On every load it stores the application root
 * URL in AdminPath for the markup to use. It also hides the signed-in panel and shows the
 * anonymous one, whatever the request's actual login state.
 */
using System;
using eDocument.Server.Administrator.Common;

namespace eDocument.Server.Administrator
{
public class AnonMaster : System.Web.UI.MasterPage
{
	protected System.Web.UI.WebControls.ContentPlaceHolder head;
	protected System.Web.UI.HtmlControls.HtmlForm form1;
	protected System.Web.UI.WebControls.Panel AuthenticatedMessagePanel;
	protected System.Web.UI.WebControls.Label lblUsername;
	protected System.Web.UI.WebControls.Label lblCustomer;
	protected System.Web.UI.WebControls.HyperLink selectCustomer;
	protected Telerik.WebControls.RadPanelbar RadPanelbar6;
	protected System.Web.UI.WebControls.Panel AnonymousMessagePanel;
	protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;

	protected void Page_Load(object sender, EventArgs e)
	{
	    // ResolveUrl("~") gives the site-relative application root, for example "/" at the web
	    // root or "/admin/" under a virtual directory.
	    this.AdminPath = this.ResolveUrl("~");
	    this.AuthenticatedMessagePanel.Visible = false;
	    this.AnonymousMessagePanel.Visible = true;
	}

	public string AdminPath { get; set; }
}
}

/*
 * Case index page. It shows the no-licence notice when the licence lacks the priroro-case module,
 * then runs the shared base setup.
 */
using eDocument.Server.Administrator.eDocumentMenu.edocmenu;
using System;
using System.Web.UI.HtmlControls;

namespace eDocument.Server.Administrator.priroro_sak
{
	public partial class Index : PriroroSakBasePage
	{
		protected HtmlGenericControl divNoLicense;

		protected override void Page_Load(object sender, EventArgs e)
		{
			if (!Authorizor.IsAuthorized(false, false))
			{
				Response.Redirect("~/Forbidden.aspx");
			}

			divNoLicense.Visible = !ApiWrapper.GetLicenseInfo(this.User).ContainsModule("priroro-case");

			base.Page_Load(sender, e);
		}
	}
}

/*
 * Case viewer page: checks authorization, then runs the shared base setup.
 */
using System;

namespace eDocument.Server.Administrator.priroro_sak
{
	public partial class Viewer : PriroroSakBasePage
	{
		protected override void Page_Load(object sender, EventArgs e)
		{
			if (!Authorizor.IsAuthorized(false, false))
			{
				Response.Redirect("~/Forbidden.aspx");
			}

			base.Page_Load(sender, e);
		}
	}
}

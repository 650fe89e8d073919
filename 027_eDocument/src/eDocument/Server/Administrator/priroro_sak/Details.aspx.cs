/*
 * Case-details page. Each stylesheet and script URL can be overridden by a cookie. Otherwise it
 * falls back to a file under InstallUrl; the details files get a version query string. These
 * properties depend on InstallUrl and PriroroVersion, which the base Page_Load sets, so they must
 * be read after it runs.
 */
using System;

namespace eDocument.Server.Administrator.priroro_sak
{
	public partial class Details : PriroroSakBasePage
	{
		protected override void Page_Load(object sender, EventArgs e)
		{
			if (!Authorizor.IsAuthorized(false, false))
			{
				Response.Redirect("~/Forbidden.aspx");
			}

			base.Page_Load(sender, e);
		}

		public string ViewerCssUrl
		{
			get
			{
				var css = Request.Cookies.Get("viewer-css")?.Value;

				if (string.IsNullOrWhiteSpace(css))
					css = InstallUrl + "alrador.min.css";

				return css;
			}
		}

		public string DetailsJsUrl
		{
			get
			{
				var js = Request.Cookies.Get("details-js")?.Value;

				if (string.IsNullOrWhiteSpace(js))
					js = InstallUrl + "details.min.js?v="  + PriroroVersion;

				return js;
			}
		}

		public string DetailsCssUrl
		{
			get
			{
				var css = Request.Cookies.Get("details-css")?.Value;

				if (string.IsNullOrWhiteSpace(css))
					css = InstallUrl + "details.min.css?v=" + PriroroVersion;

				return css;
			}
		}
	}
}

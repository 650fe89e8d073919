/*
 * Shared base for the case pages. Page_Load resolves the API URL, the case install URL and its
 * path, and the version. It also finds the selected customer and the current admin, and sets the
 * API cookie for that admin. Derived pages call base.Page_Load, and their URL properties read the
 * values set here.
 */
using eDocument.Model;
using eDocument.Server.Administrator.ApiAdmin;
using eDocument.Server.Administrator.Common;
using System;
using System.Configuration;
using System.Linq;

namespace eDocument.Server.Administrator.priroro_sak
{
	using Util = global::eDocument.Server.Administrator.ApiAdmin.Util;
	public class PriroroSakBasePage : System.Web.UI.Page
	{
		public string ApiUrl { get; set; }
		public string CustomerUsername { get; set; }
		public string InstallUrl { get; set; }
		public string InstallPath { get; set; }
		public string AdminPath { get; set; }
		public string ViewerJsUrl { get; set; }
		public string PriroroVersion { get; set; }

		protected virtual void Page_Load(object sender, EventArgs e)
		{
			if (!Authorizor.IsAuthorized(false, false))
			{
				Response.Redirect("~/Forbidden.aspx");
			}

			ApiUrl = Common.ConfigurationSettings.Instance.ApiUrl;
			var installUrl = ConfigurationManager.AppSettings[Constants.CONFIG_PRIRORO_CASE_URL];

			// A blank setting defaults to the absolute URL of ~/Sak/. A trailing slash is ensured,
			// so file names can be appended directly.
			if (string.IsNullOrWhiteSpace(installUrl))
				installUrl = GetAbsoluteUrl("~/Sak/");
			else if (!installUrl.EndsWith("/"))
				installUrl += "/";

			PriroroVersion = Global.PriroroVersion;
			InstallUrl = installUrl;
			AdminPath = ResolveUrl("~/priroro-sak");

			ViewerJsUrl = Request.Cookies.Get("viewer-js")?.Value;

			var baseUri = new Uri(InstallUrl);
			InstallPath = baseUri.PathAndQuery;

			using(var context = new PriroroContext())
			{
				// Single throws when the session consumer id matches no customer or the identity
				// matches no admin.
				CustomerUsername = context.Customers.Single(c => c.Id == SessionData.ConsumerID).Username;
				var currentAdmin = context.AdminUsers.Single(u => u.Username == User.Identity.Name);

				Util.SetApiCookie(currentAdmin);
			}
		}

		/// <summary>
		/// Returns the input unchanged when there is no HTTP context. A path starting with "/" is
		/// prefixed with scheme, authority and application path. Any other path, such as "~/Sak/",
		/// is resolved by VirtualPathUtility.ToAbsolute and then prefixed with scheme and
		/// authority.
		/// </summary>
		public static string GetAbsoluteUrl(string url)
		{
			if (System.Web.HttpContext.Current == null)
			{
				return url;
			}

			if (System.Web.VirtualPathUtility.IsAbsolute(url))
			{
				return System.Web.HttpContext.Current.Request.Url.Scheme
					+ "://" + System.Web.HttpContext.Current.Request.Url.Authority
					+ System.Web.HttpContext.Current.Request.ApplicationPath
					+ url;
			}
			else
			{
				return System.Web.HttpContext.Current.Request.Url.Scheme
					+ "://" + System.Web.HttpContext.Current.Request.Url.Authority
					+ System.Web.VirtualPathUtility.ToAbsolute(url);
			}
		}
	}
}

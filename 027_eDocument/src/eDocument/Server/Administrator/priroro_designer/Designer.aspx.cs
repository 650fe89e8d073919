/*
 * Code-behind for the designer page. It checks authorization, then exposes the API URL, the host
 * URL, the selected customer's username and the administrator id to the page markup. It hides the
 * page content behind a no-licence notice when the licence lacks the designer module and the user
 * is not a super admin. The script and stylesheet URLs come from the "js" and "css" cookies, and
 * fall back to app settings when those cookies are missing or blank.
 */
using eDocument.Model;
using eDocument.Server.Administrator.ApiAdmin;
using eDocument.Server.Administrator.Common;
using eDocument.Server.Administrator.eDocumentMenu.edocmenu;
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.priroro_designer
{
	public partial class Designer : System.Web.UI.Page
	{
		protected HtmlGenericControl divNoLicense;

		public string CustomerUsername { get; set; }
		public string ApiUrl { get; set; }
		public string HostUrl { get; set; }
		public string CurrentAdministratorId { get; set; }

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!Authorizor.IsAuthorized(false, false))
			{
				Response.Redirect("~/Forbidden.aspx");
			}

			ApiUrl = ConfigurationSettings.Instance.ApiUrl;
			// Built from scheme and host only, so any port in the request URL is dropped.
			HostUrl = Request.Url.Scheme + Uri.SchemeDelimiter + Request.Url.Host;

			using(var context = new PriroroContext())
			{
				Guid? customerId = null;

				// Single throws when no admin user matches the identity name.
				var adminUser = context.AdminUsers.Single(u => u.Username == User.Identity.Name);

				if (adminUser != null && adminUser.LastSelectedCustomerId != null)
				{
					customerId = adminUser.LastSelectedCustomerId;
				}

				// When no customer was selected, customerId stays null, nothing matches and
				// CustomerUsername is null.
				CustomerUsername = context.Customers.SingleOrDefault(c => c.Id == customerId)?.Username;
				CurrentAdministratorId = adminUser.Id.ToString();

				var hasModule = ApiWrapper.GetLicenseInfo(User).ContainsModule("designer");
				divNoLicense.Visible = !hasModule && !adminUser.IsSuperAdmin;
			}

			if (Page.Master != null)
			{
				var mainContent = (ContentPlaceHolder)Page.Master.FindControl("MainContent");

				if (mainContent != null)
				{
					// The content placeholder and the no-licence notice are always in opposite
					// visibility states.
					mainContent.Visible = !divNoLicense.Visible;
				}
			}
		}

		protected string GetJsUrl()
		{
			return GetCookieValue("js") ?? System.Configuration.ConfigurationManager.AppSettings["eDocument.Server.Administrator.DesignerJsUrl"];
		}

		protected string GetCssUrl()
		{
			return GetCookieValue("css") ?? System.Configuration.ConfigurationManager.AppSettings["eDocument.Server.Administrator.DesignerCssUrl"];
		}

		private string GetCookieValue(string cookieName)
		{
			// A cookie that is absent or holds only whitespace gives null, so the app-setting
			// fallback applies.
			if (!Request.Cookies.AllKeys.Contains(cookieName)) return null;

			var cookie = Request.Cookies[cookieName];

			if (string.IsNullOrWhiteSpace(cookie?.Value)) return null;

			return cookie.Value;
		}
	}
}

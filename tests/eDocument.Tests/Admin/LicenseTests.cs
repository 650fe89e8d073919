/*
 * Tests how the administrator side reads a customer's licence through the AdminApi fake, and what
 * follows from that licence: the admin-user limit and which menus MenuCreator builds. Each test
 * sets _api.Answer to choose the response for each request path. The menu tests first install an
 * HttpContext whose session holds the customer, so that code reading HttpContext.Current finds a
 * request. Dispose disposes the fake and clears HttpContext.Current, so no later test in the
 * AdminApi collection sees this test's request.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Web;
using System.Web.SessionState;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Administrator;
using Constants = eDocument.Server.Administrator.Common.Constants;
using eDocument.Server.Administrator.eDocumentMenu.edocmenu;
using Xunit;

namespace eDocument.Tests.Admin
{
	/// <summary>The customer's licence as the administrator reads it from the API, and what it decides.</summary>
	[Collection("AdminApi")]
	public class LicenseTests : IDisposable
	{
		private readonly AdminApi _api = new AdminApi();

		public void Dispose()
		{
			_api.Dispose();
			HttpContext.Current = null;
		}

		/// <summary>
		/// Answers only the licence lookup path, with JSON whose MaxAdminUserCount is max and whose
		/// LicenseRequest.CurrentAdminUserCount is current; every other path gets 404.
		/// </summary>
		private void LicenceWithAdminUsers(int current, int max)
		{
			_api.Answer = (request, body) => request.Url.AbsolutePath == "/licenses/licenseByCustomerId"
				? (200, "application/json", "{\"Modules\":\"designer|\",\"MaxAdminUserCount\":" + max + ",\"LicenseRequest\":{\"CurrentAdminUserCount\":" + current + "}}")
				: (404, "text/plain", "");
		}

		[Fact]
		public void Admin_user_limit_refuses_one_user_more_than_the_licence_allows()
		{
			var customerId = Guid.NewGuid();
			string url;

			// With two admin users out of two allowed, the limit already counts as reached,
			// because one more user would exceed the licence.
			LicenceWithAdminUsers(current: 2, max: 2);
			Assert.True(ApiWrapper.GetLicenseInfo(customerId, "admin@kommune.example", out url).HasReachedMaxAdminUsers());
			// The customer id and the admin e-mail travel as query parameters of the licence
			// lookup.
			Assert.Equal("/licenses/licenseByCustomerId?customerId=" + customerId + "&adminUserEmail=admin@kommune.example", _api.LastPath);
		}

		/// <summary>A request of an anonymous visitor whose session holds the chosen customer.</summary>
		private static void Request(Customer customer)
		{
			// Sets the application's virtual path to the root, which an HttpContext built outside
			// a web host does not otherwise have.
			AppDomain.CurrentDomain.SetData(".appVPath", "/");
			var context = new HttpContext(new HttpRequest("Home.aspx", "http://localhost/User/Home.aspx", ""), new HttpResponse(new StringWriter()));
			SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
				new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
			// An identity with an empty name is unauthenticated, which matches an anonymous
			// visitor.
			context.User = new GenericPrincipal(new GenericIdentity(""), new string[0]);
			context.Session[Constants.KEY_CURRENT_CONSUMER] = customer;
			HttpContext.Current = context;
		}

		[Fact]
		public void Menu_builder_shows_no_menus_to_a_customer_whose_licence_does_not_come_back()
		{
			Request(new Customer { Id = Guid.NewGuid(), AdditionalModules = string.Empty });
			// Every request fails, the licence lookup included, so a non-super administrator gets
			// no menu groups at all.
			_api.Answer = (request, body) => (404, "text/plain", "no licence");
			var unlicensed = new MenuCreator(new AdminUser { IsSuperAdmin = false }).Create(UserRoles.Integration);
			Assert.Empty(unlicensed.Group.Item);
		}

		[Fact]
		public void Menu_builder_hides_the_receiving_clients_when_no_licence_names_the_vault_module()
		{
			// A super administrator gets the menus without a licence; the vault's receiving clients
			// ("Mottak") still need the licence's vault module, and no licence comes back.
			Request(new Customer { Id = Guid.NewGuid(), AdditionalModules = string.Empty });
			// Only the installation type answers (with 0); the licence lookup falls through to
			// 404.
			_api.Answer = (request, body) => request.Url.AbsolutePath == "/licenses/installationType"
				? (200, "text/plain", "0")
				: (404, "text/plain", "no licence");
			var menu = new MenuCreator(new AdminUser { IsSuperAdmin = true }).Create(UserRoles.Integration);
			var items = menu.Group.Item.SelectMany(group => group.Group.Item).ToList();
			Assert.Contains(items, item => item.Href == "/Process/List.aspx");
			Assert.DoesNotContain(items, item => item.Href == "/VapourClients/List.aspx");
		}
	}
}

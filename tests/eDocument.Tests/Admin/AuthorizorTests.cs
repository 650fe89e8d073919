using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.IO;
using System.Security.Principal;
using System.Web;
using System.Web.SessionState;
using eDocument.Model;
using eDocument.Server.Administrator;
using eDocument.Tests.SqlServer;
using Xunit;
using Constants = eDocument.Server.Administrator.Common.Constants;

namespace eDocument.Tests.Admin
{
	/// <summary>The administrator's access check on a database made from db/ (the SQL Server stand-in).</summary>
	[Collection("AdminApi")]
	public class AuthorizorTests : IDisposable
	{
		public void Dispose()
		{
			HttpContext.Current = null;
		}

		[Fact]
		public void A_customer_without_an_active_licence_is_sent_to_forbidden()
		{
			// The pages' PriroroContext() names its database "eDocumentConnectionString"; with no
			// such connection string it is that database on the server of the default factory.
			var connection = new System.Data.SqlClient.SqlConnectionStringBuilder(StandIn.ConnectionString("master"));
			global::SqlServer.Program.RunScripts("eDocumentConnectionString", new[] { Path.Combine(StandIn.Root, "db", "eDocument.sql") });
			connection.InitialCatalog = "";
#pragma warning disable 618
			Database.DefaultConnectionFactory = new SqlConnectionFactory(connection.ConnectionString);
#pragma warning restore 618
			Database.SetInitializer<PriroroContext>(null);

			var customer = new Customer { Id = Guid.NewGuid(), Username = "kommune" + Guid.NewGuid().ToString("N"), Name = "Kommunen", CreatedOn = DateTime.Now, IsLicenseActive = false };
			var user = new AdminUser { Id = Guid.NewGuid(), Username = "admin" + Guid.NewGuid().ToString("N"), Email = "admin@kommune.example" };
			using (var db = new PriroroContext())
			{
				db.Customers.Add(customer);
				db.AdminUsers.Add(user);
				db.AdminUserOnCustomer.Add(new AdminUserOnCustomer { AdminUserId = user.Id, CustomerId = customer.Id, Roles = "[super]" });
				db.SaveChanges();
			}

			// The web host's site (its web.config) serves configuration; the page request comes from a
			// worker request, which gives the application path the check strips off.
			Viewer.WebHost.NewRequest("http://localhost/");
			var context = new HttpContext(new PageRequest("Process/List.aspx"));
			HttpContext.Current = context;
			var response = context.Response;
			SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
				new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
			context.User = new GenericPrincipal(new GenericIdentity(user.Username, "Forms"), new string[0]);
			context.Session["customerId"] = customer.Id;
			context.Session[Constants.KEY_CURRENT_CONSUMER] = customer;

			Assert.False(Authorizor.IsAuthorized(false, false));
			Assert.Equal(302, response.StatusCode);
			Assert.Equal("/Forbidden.aspx", response.RedirectLocation);
		}
	}

	/// <summary>A page request in the test site; virtual paths map below the site's folder.</summary>
	internal sealed class PageRequest : System.Web.Hosting.SimpleWorkerRequest
	{
		public PageRequest(string page) : base("/", HttpRuntime.AppDomainAppPath, page, "", new StringWriter())
		{
		}

		public override string MapPath(string path)
		{
			return Path.Combine(HttpRuntime.AppDomainAppPath, (path ?? "").TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
		}
	}
}

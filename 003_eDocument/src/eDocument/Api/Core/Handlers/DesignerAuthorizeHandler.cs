/*
 * Gates the designer features per customer. A caller passes with an existing customer, a known
 * admin user, and either super-admin status or a link to the customer whose roles include
 * UserRoles.Designer2. Authorize checks in the same order as the admin check, looking the customer
 * up first and throwing an ApiException with 403 on each failed step. CheckIfDesignerOrSuperAdmin
 * answers the same question as a Result holding a JSON object with isSuccess, plus errors on
 * refusal. It tests super-admin status before looking up the customer, so super admins pass even
 * for an unknown username.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using eDocument.Api.Common;
using eDocument.Core.Web;
using eDocument.Model;
using Environment = System.Environment;

namespace eDocument.Api.Core.Handlers
{
	public class DesignerAuthorizeHandler : IApiService
	{
		private readonly IDbFactory _dbFactory;

		public DesignerAuthorizeHandler(IDbFactory dbFactory)
		{
			_dbFactory = dbFactory;
		}

		public global::eDocument.Model.Customer Authorize(string customerUsername, ApiUser apiUser)
		{
			AdminUser adminUser;

			return Authorize(customerUsername, out adminUser, apiUser);
		}

		public global::eDocument.Model.Customer Authorize(string customerUsername, out AdminUser adminUser, ApiUser apiUser)
		{
			global::eDocument.Model.Customer customer;
			using (var context = _dbFactory.CreateDbContext())
			{
				customer = AuthorizeCustomer(customerUsername);

				var adminUserIdHashed = apiUser?.IdHashed;
				if (string.IsNullOrWhiteSpace(adminUserIdHashed))
				{
					throw new ApiException(HttpStatusCode.Forbidden, "Bruker er ikke autentisert.");
				}

				// Throws a FormatException rather than an ApiException when IdHashed is not in
				// GUID form.
				var adminUserId = new Guid(adminUserIdHashed);

				//Check if admin exists
				adminUser = context.AdminUsers.Where(a => a.Id == adminUserId).Select(a => a).FirstOrDefault();
				if (adminUser == null)
				{
					throw new ApiException(HttpStatusCode.Forbidden, "Ingen bruker med id: " + adminUserId);
				}

				//Super admins can always design
				if (adminUser.IsSuperAdmin)
					return customer;

				//Check if admin is connected to customer
				var customerGuid = customer.Id;
				var adminUserGuid = adminUser.Id;
				// SingleOrDefault throws if more than one link row matches the admin and customer.
				var adminUserOnCustomerModel = context.AdminUserOnCustomer.SingleOrDefault(a => a.AdminUserId == adminUserGuid && a.CustomerId == customerGuid);
				if (adminUserOnCustomerModel == null)
				{
					throw new ApiException(HttpStatusCode.Forbidden, $"Bruker {adminUserId} har ikke tilgang til {customerUsername}.");
				}

				//Check if admin has designer role
				if (!adminUserOnCustomerModel.Roles.Contains(UserRoles.Designer2))
				{
					throw new ApiException(HttpStatusCode.Forbidden, "Bruker " + adminUserIdHashed + " har ikke design rettigheter for " + customer.Username + ".");
				}

				return customer;
			}
		}

		public global::eDocument.Model.Customer AuthorizeCustomer(string customerUsername)
		{
			using (var context = _dbFactory.CreateDbContext())
			{
				// SingleOrDefault throws if two customers share the username.
				var customer = context.Customers.Where(c => c.Username == customerUsername).Select(c => c).SingleOrDefault();

				if (customer == null)
				{
					throw new ApiException(HttpStatusCode.Forbidden, "Ingen bruker med id " + customerUsername);
				}

				return customer;
			}
		}

		public Result<JObject> CheckIfDesignerOrSuperAdmin(string customerUsername, ApiUser apiUser)
		{
			// Reads AdminUserId rather than IdHashed as Authorize does; a null apiUser throws
			// here, and Guid.Parse throws on a value not in GUID form.
			var adminUserId = apiUser.AdminUserId;
			using (var context = _dbFactory.CreateDbContext())
			{
				var adminUserIdGuid = Guid.Parse(adminUserId);
				//Check if admin exists
				var adminUser = context.AdminUsers.AsNoTracking().SingleOrDefault(u => u.Id == adminUserIdGuid);

				//Super admins can always design
				if (adminUser != null && adminUser.IsSuperAdmin)
				{
					return new Result<JObject>(HttpStatusCode.OK, new JObject(new JProperty("isSuccess", true)));
				}

				// An unknown customer throws an ApiException here instead of returning a Result.
				var customer = AuthorizeCustomer(customerUsername);

				//Check if admin is connected to customer
				var adminUserOnCustomerModel = context.AdminUserOnCustomer.AsNoTracking().SingleOrDefault(u => u.AdminUserId == adminUserIdGuid && u.CustomerId == customer.Id);
				if (adminUserOnCustomerModel == null)
				{
					return new Result<JObject>(HttpStatusCode.Forbidden, new JObject(
						new JProperty("isSuccess", false),
						new JProperty("errors", string.Format("Bruker {0} har ikke tilgang til {1}.", adminUserId, customer.Id))));
				}

				//Check if admin has designer role
				var isDesigner = adminUserOnCustomerModel.Roles.Contains(UserRoles.Designer2);
				if (!isDesigner)
				{
					return new Result<JObject>(HttpStatusCode.Forbidden, new JObject(
						new JProperty("isSuccess", false),
						new JProperty("errors", "Bruker " + adminUserId + " har ikke design rettigheter.")));
				}
			}
			return new Result<JObject>(HttpStatusCode.OK, new JObject(new JProperty("isSuccess", true)));
		}
	}
}

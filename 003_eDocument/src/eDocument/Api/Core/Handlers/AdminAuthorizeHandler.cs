/*
 * Checks that a caller may act as an administrator for one customer, given by username, and
 * returns that customer's record. The customer lookup runs first, so an unknown username is
 * rejected before the caller is examined. The caller's IdHashed is then parsed as a GUID and
 * matched to an AdminUser row. Super admins pass for any existing customer, and every other admin
 * needs an AdminUserOnCustomer row linking them to it. Each refusal is thrown as an ApiException
 * with status 403.
 */
using System;
using System.Linq;
using System.Net;
using eDocument.Api.Common;
using eDocument.Core.Web;
using eDocument.Model;

namespace eDocument.Api.Core.Handlers
{
	public class AdminAuthorizeHandler : IApiService
	{
		private readonly IDbFactory _dbFactory;

		public AdminAuthorizeHandler(IDbFactory dbFactory)
		{
			_dbFactory = dbFactory;
		}

		/// <summary>
		/// Convenience overload that discards the resolved AdminUser and returns only the customer.
		/// </summary>
		public global::eDocument.Model.Customer Authorize(string customerUsername, ApiUser apiUser, string requiredRole = null)
		{
			AdminUser adminUser;

			return Authorize(customerUsername, out adminUser, apiUser, requiredRole);
		}

		public global::eDocument.Model.Customer Authorize(string customerUsername, out AdminUser adminUser, ApiUser apiUser, string requiredRole = null)
		{
			global::eDocument.Model.Customer customer;
			using (var context = _dbFactory.CreateDbContext())
			{
				customer = AuthorizeCustomer(customerUsername);

				var adminUserIdHashed = apiUser?.IdHashed;
				if (string.IsNullOrWhiteSpace(adminUserIdHashed))
				{
					throw new ApiException(HttpStatusCode.Forbidden, "User not authenticated.");
				}

				// new Guid throws a FormatException, not an ApiException, when the value is not in
				// GUID form.
				var adminUserId = new Guid(adminUserIdHashed);

				//Check if admin exists
				adminUser = context.AdminUsers.Where(a => a.Id == adminUserId).Select(a => a).FirstOrDefault();
				if (adminUser == null)
				{
					throw new ApiException(HttpStatusCode.Forbidden, "Not a user: " + adminUserId);
				}

				//Super admins always have access
				if (adminUser.IsSuperAdmin)
					return customer;

				//Check if admin is connected to customer
				var customerGuid = customer.Id;
				var adminUserGuid = adminUser.Id;
				// SingleOrDefault throws if more than one link row exists for the same admin and
				// customer.
				var adminUserOnCustomerModel = context.AdminUserOnCustomer.SingleOrDefault(a => a.AdminUserId == adminUserGuid && a.CustomerId == customerGuid);
				if (adminUserOnCustomerModel == null)
				{
					throw new ApiException(HttpStatusCode.Forbidden, $"User {adminUserId} no access on customer {customerUsername}.");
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
					throw new ApiException(HttpStatusCode.Forbidden, "No customer with id " + customerUsername);
				}

				return customer;
			}
		}
	}
}

/*
 * Web API authentication filter that admits a request for one customer only when the caller sends
 * the app token configured for that customer and category. AuthenticateAsync runs its checks in a
 * fixed order: route value, header presence, header value, configured token, token match, customer
 * lookup and then licence. It stops at the first failure by setting context.ErrorResult to a 401
 * result, and leaves ErrorResult unset on success. On success the customer entity is stored in the
 * per-request HttpContext items, where the static GetCustomer reads it later in the same request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using eDocument.Core.Web.Filters;
using eDocument.Model;

namespace eDocument.Api
{
    /// <summary>
    /// Authenticates trusted apps per customer and category. It checks the X-PRIRORO-APP-TOKEN header
    /// against an app setting, then requires that the customer exists and holds an active licence.
    /// </summary>
    public class AppAuthenticateAttribute : Attribute, IAuthenticationFilter
    {
        /// <summary>
        /// Set per attribute usage and used as the last segment of the app-setting key, so each
        /// category can carry its own token for the same customer.
        /// </summary>
        private readonly string _category;
        public AppAuthenticateAttribute(string category)
        {
            _category = category;
            AllowMultiple = false;
        }

        public bool AllowMultiple { get; }

        public Task AuthenticateAsync(HttpAuthenticationContext context, CancellationToken cancellationToken)
        {
            var request = context.Request;
            var customerUsername = (string)context.ActionContext.RequestContext.RouteData.Values["customerUsername"];
            // The route template must define {customerUsername}; a missing value surfaces as an
            // exception rather than a 401 result.
            if (string.IsNullOrWhiteSpace(customerUsername)) throw new Exception("Unable to find customerUsername in RouteData - verify that route contains 'customerUsername'.");

            if (!request.Headers.Contains("X-PRIRORO-APP-TOKEN"))
            {
                var errorMessage = @"Missing http header X-PRIRORO-APP-TOKEN";
                context.ErrorResult = new TokenAuthenticationFilter.AuthenticationFailureResult(errorMessage, request, HttpStatusCode.Unauthorized);
                return Task.CompletedTask;
            }

            IEnumerable<string> values = request.Headers.GetValues("X-PRIRORO-APP-TOKEN");
            // Only the first value of the header is compared; any further values are ignored.
            var token = values.FirstOrDefault();
            if (string.IsNullOrWhiteSpace(token))
            {
                var errorMessage = @"Http header X-PRIRORO-APP-TOKEN has no value.";
                context.ErrorResult = new TokenAuthenticationFilter.AuthenticationFailureResult(errorMessage, request, HttpStatusCode.Unauthorized);
                return Task.CompletedTask;
            }
            
            // Example: customerUsername "shop1" with category "orders" reads the setting
            // "eDocument.Api.Customer-shop1.TrustedToken.orders".
            var appSettingKey = $@"eDocument.Api.Customer-{customerUsername}.TrustedToken.{_category}";
            var trustedToken = System.Configuration.ConfigurationSettings.AppSettings[appSettingKey];
            // An absent or blank setting rejects every token for that customer and category, so an
            // unconfigured category can never authenticate.
            if (string.IsNullOrWhiteSpace(trustedToken))
            {
                var errorMessage = $@"No trusted-app is configured for category {_category}.";
                context.ErrorResult = new TokenAuthenticationFilter.AuthenticationFailureResult(errorMessage, request, HttpStatusCode.Unauthorized);
                return Task.CompletedTask;
            }

            // Plain string inequality is an ordinal, case-sensitive comparison, so tokens must
            // match exactly.
            if (trustedToken != token)
            {
                var errorMessage = $@"Given app-token is not valid for category {_category}.";
                context.ErrorResult = new TokenAuthenticationFilter.AuthenticationFailureResult(errorMessage, request, HttpStatusCode.Unauthorized);
                return Task.CompletedTask;
            }

            using (var ctx = new PriroroContext())
            {
                // AsNoTracking returns a detached entity that stays readable after the context is
                // disposed; SingleOrDefault throws if two customers share the username.
                var selectedCustomer = ctx.Customers.AsNoTracking().SingleOrDefault(c => c.Username == customerUsername);
                if (selectedCustomer == null)
                {
                    var errorMessage = $@"Customer with username {customerUsername} does not exist.";
                    context.ErrorResult = new TokenAuthenticationFilter.AuthenticationFailureResult(errorMessage, request, HttpStatusCode.Unauthorized);
                    return Task.CompletedTask;
                }

                if (!selectedCustomer.IsLicenseActive)
                {
                    var errorMessage = $@"Customer with username {customerUsername} does not have an active license.";
                    context.ErrorResult = new TokenAuthenticationFilter.AuthenticationFailureResult(errorMessage, request, HttpStatusCode.Unauthorized);
                    return Task.CompletedTask;
                }
                
                // Stored under the key that GetCustomer reads; HttpContext.Current must be
                // available during authentication.
                HttpContext.Current.Items[KEY_CUSTOMER] = selectedCustomer;
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Adds no challenge; failure responses come only from the ErrorResult set in
        /// AuthenticateAsync.
        /// </summary>
        public Task ChallengeAsync(HttpAuthenticationChallengeContext context, CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        public static Customer GetCustomer()
        {
            // Returns null when authentication stored no customer for the current request, for
            // example on an action without this filter.
            return HttpContext.Current.Items[KEY_CUSTOMER] as Customer;
        }

        private static String KEY_CUSTOMER = "__customer";
    }
}

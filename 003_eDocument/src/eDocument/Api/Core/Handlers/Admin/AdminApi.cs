/*
 * Exposes admin operations as async entry points. Each one opens a lifetime scope from the scoped
 * service locator, resolves one handler from it, returns that handler's result and disposes the
 * scope on exit. Checks run before delegation: some methods answer 403 when there is no user,
 * while others throw on missing ids. The template and customer-selection calls first pass the
 * customer username through AdminAuthorizeHandler, and the customer it returns goes to the next
 * handler. RenewToken skips the locator, reads the admin user directly and writes a freshly signed
 * JWT cookie to the current HTTP response.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Instance;
using eDocument.Core.Web;
using eDocument.Core.Web.Token;
using eDocument.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Admin
{
    public sealed class AdminApi : IApiService
    {
        /// <summary>
        /// Source of per-call lifetime scopes, so every resolved handler and its dependencies live
        /// only for that call.
        /// </summary>
        private readonly IScopedServiceLocator _serviceLocator;
        /// <summary>
        /// Read only when a token is renewed, for the cookie name and domain, the token lifetime
        /// and the signing key.
        /// </summary>
        private readonly IConfigurationSettings _configurationSettings;

        /// <summary>
        /// Only the service locator is required here; the settings are first dereferenced when a
        /// token is renewed.
        /// </summary>
        public AdminApi(IConfigurationSettings configurationSettings, IScopedServiceLocator serviceLocator)
        {
            _configurationSettings = configurationSettings;
            _serviceLocator = serviceLocator ?? throw new ArgumentNullException(nameof(serviceLocator));
        }

        public async Task<AttachmentResult<byte[]>> GetInstancePdf(string customerUsername, ApiUser apiUser, string refId, JObject request)
        {
            using (var scope = _serviceLocator.BeginLifetimeScope())
            {
                // A missing user yields a 403 result instead of an exception; the using block
                // still disposes the already-opened scope.
                if (apiUser == null)
                    return new AttachmentResult<byte[]>(HttpStatusCode.Forbidden, "not authenticated");

                var handler = scope.Resolve<GetPdfHandler>();
                // Awaited inside the using block so the scope and the handler's dependencies
                // outlive the asynchronous work.
                var result = await handler.GetPdfSubmittedFromAdmin(customerUsername, refId, request, apiUser).ConfigureAwait(false);

                return result;
            }
        }

        public async Task<Result> DeleteInstance(string customerUsername, ApiUser apiUser, Guid instanceId)
        {
            using (var scope = _serviceLocator.BeginLifetimeScope())
            {
                if (apiUser == null)
                    return new Result(HttpStatusCode.Forbidden, "not authenticated");

                var handler = scope.Resolve<DeleteInstanceHandler>();
                var result = await handler.DeleteInstance(customerUsername, apiUser, instanceId).ConfigureAwait(false);

                return result;
            }
        }

        /// <summary>
        /// Delete ALL instances for given customer
        /// </summary>
        public async Task<Result> DeleteCustomerInstances(JObject request)
        {
            // This entry point takes no user argument; the request alone carries the customer id
            // and username that the handler matches.
            if (request == null) throw new ArgumentNullException(nameof(request));

            using (var scope = _serviceLocator.BeginLifetimeScope())
            {

                var handler = scope.Resolve<DeleteInstanceHandler>();
                var result = await handler.DeleteCustomerInstances(request).ConfigureAwait(false);

                return result;
            }
        }

        /// <summary>
        /// Download csv-file for form
        /// </summary>
        public async Task<JsonResult> DownloadFormData(string customerUsername, JObject request, ApiUser apiUser)
        {
            using (var scope = _serviceLocator.BeginLifetimeScope())
            {
                var handler = scope.Resolve<FormDataHandler>();
                var result = await handler.DownloadFormData(customerUsername, request, apiUser).ConfigureAwait(false);

                return result;
            }
        }

        public async Task<Result<JObject>> GetAdminUser(ApiUser apiUser)
        {
            // A null apiUser fails on this access before any check; only a missing AdminUserId is
            // reported by name.
            var adminUserId = apiUser.AdminUserId;

            if (adminUserId == null)
                throw new ArgumentNullException(nameof(adminUserId));

            using (var scope = _serviceLocator.BeginLifetimeScope())
            {
                var handler = scope.Resolve<GetAdminUserHandler>();

                return await handler.GetAdminUser(apiUser).ConfigureAwait(false);
            }
        }

        public Task<Result<JObject>> SetSelectedCustomer(JObject request, ApiUser apiUser)
        {
            // The username comes from the request body; a missing key gives null through the
            // null-conditional and throws below.
            var customerUsername = request["customerUsername"]?.ToString();

            if (customerUsername == null)
                throw new ArgumentNullException(nameof(customerUsername));

            var adminUserId = apiUser.AdminUserId;

            if (adminUserId == null)
                throw new ArgumentNullException(nameof(adminUserId));

            using (var scope = _serviceLocator.BeginLifetimeScope())
            {
                var authorizeHandler = scope.Resolve<AdminAuthorizeHandler>();
                // Authorize turns the username into the customer object that the selection handler
                // receives, so that handler never works from the raw username.
                var customer = authorizeHandler.Authorize(customerUsername, apiUser);

                var handler = scope.Resolve<SetSelectedCustomerHandler>();
                return handler.SetSelectedCustomer(customer, apiUser);
            }
        }

        #region Template
        /// <summary>
        /// Guards run in order (user, customer username, then admin id), each throwing
        /// ArgumentNullException; templateId is passed on as given.
        /// </summary>
        public Task<Result<JObject>> GetTemplateSourceFile(string customerUsername, string templateId, ApiUser apiUser)
        {
            if (apiUser == null)
                throw new ArgumentNullException(nameof(apiUser));

            if (customerUsername == null)
                throw new ArgumentNullException(nameof(customerUsername));

            var adminUserId = apiUser.AdminUserId;

            if (adminUserId == null)
                throw new ArgumentNullException(nameof(adminUserId));

            using (var scope = _serviceLocator.BeginLifetimeScope())
            {
                var authorizeHandler = scope.Resolve<AdminAuthorizeHandler>();
                var customer = authorizeHandler.Authorize(customerUsername, apiUser);

                var handler = scope.Resolve<GetTemplateSourceFileHandler>();
                return handler.GetTemplateSourceFile(templateId, customer);
            }
        }
        #endregion

        /// <summary>
        /// Payload returned by RenewToken: when the new token expires, plus a fixed confirmation
        /// text.
        /// </summary>
        public class TokenRenewalResult
        {
            public DateTime Expires { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Looks up the admin user by the caller's id, mints a new token, sets it as the admin
        /// cookie and reports the expiry. A missing admin user gives 404 and no cookie is written.
        /// All work runs synchronously and is wrapped in completed tasks.
        /// </summary>
        public Task<Result<TokenRenewalResult>> RenewToken(string customerUsername, ApiUser apiUser)
        {
            if (apiUser == null)
                throw new ArgumentNullException(nameof(apiUser));

            using (var db = new PriroroContext())
            {
                // apiUser.Id must parse as a GUID or the Guid constructor throws; SingleOrDefault
                // also throws if more than one row matches.
                var adminUser = db.AdminUsers.AsNoTracking().SingleOrDefault(u => u.Id == new Guid(apiUser.Id));

                if (adminUser == null)
                    return Task.FromResult(new Result<TokenRenewalResult>(HttpStatusCode.NotFound, "Admin user not found"));

                var expirationDate = GetApiToken(adminUser, out var newToken);

                // JwtCookie.Create supplies the name, value, domain, path and flags, which are
                // then copied onto a System.Web cookie for the response.
                var cookie = JwtCookie.Create(
                    newToken,
                    _configurationSettings.JwtAdminCookieName,
                    _configurationSettings.JwtCookieDomain,
                    sameSiteNone: true);

                var newCookie = new HttpCookie(cookie.Name, cookie.Value)
                {
                    Domain = cookie.Domain,
                    Path = cookie.Path,
                    Secure = cookie.Secure,
                    HttpOnly = cookie.HttpOnly
                };


                // Set replaces any cookie of the same name already on the response, so only one
                // admin token cookie is sent.
                HttpContext.Current.Response.Cookies.Set(newCookie);

                var result = new TokenRenewalResult()
                {
                    Expires = expirationDate,
                    Message = "Admin token renewed successfully."
                };

                return Task.FromResult(new Result<TokenRenewalResult>(HttpStatusCode.OK, result));
            }
        }

        /// <summary>
        /// Rebuilds an ApiUser from the stored admin row, with a lowercased e-mail and security
        /// level 1. It signs this user with the configured key and returns the time until which the
        /// token is valid.
        /// </summary>
        private DateTime GetApiToken(AdminUser adminUser, out string newToken)
        {
            var apiUser = new ApiUser(adminUser.Id.ToString())
            {
                Id = adminUser.Id.ToString(),
                EMail = adminUser.Email.ToLower(),
                SecurityLevel = 1,
                IdleTimeoutMinutes = _configurationSettings.JwtTokenLifetimeMinutes,
                DisplayName = adminUser.DisplayName,
                AdminUserId = adminUser.Id.ToString()
            };

            var reissueThresholdInMinutes = _configurationSettings.JwtTokenLifetimeMinutes;
            // Expiry is the local current time plus the configured lifetime; with a lifetime of 60
            // and a call at 14:00, the token expires at 15:00.
            var expirationDate = DateTime.Now.AddMinutes(reissueThresholdInMinutes);

            newToken = apiUser.ToToken(expirationDate, _configurationSettings.JwtTokenKey);

            return expirationDate;
        }
    }
}

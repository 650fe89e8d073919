/*
 * Exposes designer operations by opening a fresh lifetime scope from the injected service locator
 * for each call, resolving the handler that does the work inside it and returning that handler's
 * result. The scope is disposed when the call returns, so nothing resolved in it outlives the
 * call. Template listing and publishing first reject a null customer username or admin user id,
 * then authorize the caller against the customer before the work handler is resolved.
 */
using System;
using Autofac;
using eDocument.Api.Common;
using eDocument.Core;
using eDocument.Model;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Designer
{
    using eDocument.Core.Web;
    using Customer = eDocument.Model.Customer;

    public class DesignerApi : IDesignerApi, IApiService
    {
        private readonly IServiceLocator _serviceLocator;

        public DesignerApi(IServiceLocator serviceLocator)
        {
            _serviceLocator = serviceLocator;
        }

        public Result<JObject> ConvertBinaryToJson(ApiUser apiUser, Guid templateId, bool dryRun, bool setAsCurrentVersion)
        {
            // No argument check or authorization happens here; the handler receives the API user
            // and flags unchanged.
            using (var scopedServiceLocator = _serviceLocator.BeginLifetimeScope())
            {
                var handler = scopedServiceLocator.Resolve<ConvertBinaryToJsonHandler>();
                return handler.ConvertBinaryToJson(apiUser, templateId, dryRun, setAsCurrentVersion);
            }
        }

        public Result<JArray> GetAllTemplates(ApiUser apiUser, string customerUsername, string templateFilter)
        {
            if (customerUsername == null) throw new ArgumentNullException("customerUsername");
            var adminUserId = apiUser.AdminUserId;
            // The id is only null-checked and not passed on. A null apiUser would already fail on
            // the read above.
            if (adminUserId == null) throw new ArgumentNullException("adminUserId");

            using (var scopedServiceLocator = _serviceLocator.BeginLifetimeScope())
            {
                var authorizeHandler = scopedServiceLocator.Resolve<DesignerAuthorizeHandler>();
                AdminUser adminUser;
                // Authorize returns the customer and fills adminUser through the out parameter,
                // and both go to the listing handler.
                Customer customer = authorizeHandler.Authorize(customerUsername, out adminUser, apiUser);
                
                var getAllTemplates = scopedServiceLocator.Resolve<GetAllTemplatesForCustomerHandler>();
                return getAllTemplates.GetAllTemplatesForCustomer(customer, adminUser, templateFilter);
            }
        }
        
        public Result<JObject> Publish(ApiUser apiUser, string customerUsername, Guid templateVersionId, bool dryRun)
        {
            if (customerUsername == null) throw new ArgumentNullException("customerUsername");
            var adminUserId = apiUser.AdminUserId;
            if (adminUserId == null) throw new ArgumentNullException("adminUserId");

            using (var scopedServiceLocator = _serviceLocator.BeginLifetimeScope())
            {
                var authorizeHandler = scopedServiceLocator.Resolve<DesignerAuthorizeHandler>();
                AdminUser adminUser;
                Customer customer = authorizeHandler.Authorize(customerUsername, out adminUser, apiUser);
                
                // A second check on the same username and API user. A failed result is returned as
                // is, so PublishHandler is never resolved.
                var authorizeDesignerOrSuperAdminResult = authorizeHandler.CheckIfDesignerOrSuperAdmin(customerUsername, apiUser);
                if (!authorizeDesignerOrSuperAdminResult.IsSuccess)
                    return authorizeDesignerOrSuperAdminResult;

                var publishHandler = scopedServiceLocator.Resolve<PublishHandler>();
                return publishHandler.Publish(customer, templateVersionId, dryRun);
            }
        }
    }
}

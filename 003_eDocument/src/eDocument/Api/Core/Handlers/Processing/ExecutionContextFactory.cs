/*
 * Builds the prefill ExecutionContext for one customer and template from licence checks, a DI
 * resolver, the consumer row, an optional subscription, consumer credentials and the zip-code
 * table. CreateContext calls CoreService in a fixed order. The consumer context comes first,
 * because its consumer Id feeds both the database lookup and the subscription request; the
 * subscription and the zip codes follow. A failed consumer-context or zip-code call throws, while
 * a failed subscription call only leaves Subscription unset.
 */
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Customer;
using eDocument.Core.Web;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Model.Requests;
using eDocument.Server.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using eDocument.Controls;
using eDocument.Core.Actions;
using eDocument.Server;
using eDocument.Core.PrefillExecution;
using eDocument.Model;

namespace eDocument.Api.Core.Handlers.Processing
{
    public class ExecutionContextFactory : IExecutionContextFactory, IApiService
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ExecutionContextFactory).FullName);
        
        private readonly CoreService service;
        private readonly Server.LicenseHandler _licenseHandler;
        private readonly IScopedServiceLocator _serviceLocator;
        private readonly IDbFactory _dbFactory;

        public ExecutionContextFactory(CoreService service, Server.LicenseHandler licenseHandler, IScopedServiceLocator serviceLocator, IDbFactory dbFactory)
        {
            this.service = service;
            _licenseHandler = licenseHandler;
            _serviceLocator = serviceLocator;
            _dbFactory = dbFactory;
        }

        /// <summary>
        /// Create prefill execution context
        /// </summary>
        public IExecutionContext CreateContext(ApiUser apiUser, string customerUsername, Guid templateId, HttpRequest httpRequest = null)
        {
            // The licence check runs each time HasLicense is invoked, blocking on the async
            // HasLicenseFor through Result.
            var ec = new eDocument.Core.PrefillExecution.ExecutionContext
            {
                HasLicense = executable => _licenseHandler.HasLicenseFor(customerUsername, executable, true).Result,
            };

            // SecurityLevel is set again together with User further down. Without an apiUser,
            // neither is assigned.
            if(apiUser != null)
                ec.SecurityLevel = apiUser.SecurityLevel;

            ec.DependencyContainer = new AutofacResolver(_serviceLocator);

            var getConsumerContextRequest = ServiceUtil.CreateRequest<GetConsumerContextRequest>(customerUsername);
            getConsumerContextRequest.Username = customerUsername;
            var ccResponse = service.GetConsumerContext(getConsumerContextRequest);

            if (!ccResponse.IsSuccess)
            {
                Log.Error("CreateContext(): GetConsumerContext failed:" + ccResponse.Message);
                throw new Exception(ccResponse.Message);
            }

            eDocument.Model.Customer consumer;
            using (var _context = _dbFactory.CreateDbContext()) 
            {
                // Single throws when no customer row, or more than one, has the consumer's Id. The
                // row is read untracked before the context is disposed.
                consumer = _context.Customers.AsNoTracking().Single(c => c.Id == ccResponse.ConsumerContext.Consumer.Id);
                ec.Consumer = consumer;
            }

            ec.HttpRequest = httpRequest;

            var consumerSubscriptionContextRequest = ServiceUtil.CreateRequest<GetSubscriptionContextRequest>(customerUsername);
            consumerSubscriptionContextRequest.TemplateID = templateId;
            consumerSubscriptionContextRequest.SubscriberConsumerID = ec.Consumer.Id;

            var csResponse = service.GetSubscriptionContext(consumerSubscriptionContextRequest);

            if (csResponse.IsSuccess)
                ec.Subscription = csResponse.SubscriptionContext;

            // Credentials are set only when the consumer context supplies them. Enhetsregisteret
            // credentials are rebuilt as a ConsumerCredentials from username and password, while
            // DsfConsumer is assigned directly.
            if (ccResponse.ConsumerContext != null)
            {
                if (ccResponse.ConsumerContext.EnhetsregisteretConsumer != null)
                {
                    ec.EnhetsregisteretConsumer = new ConsumerCredentials(ccResponse.ConsumerContext.EnhetsregisteretConsumer.Username, ccResponse.ConsumerContext.EnhetsregisteretConsumer.Password);
                }
                if (ccResponse.ConsumerContext.DsfConsumer != null)
                {
                    ec.DsfConsumer = ccResponse.ConsumerContext.DsfConsumer;
                }
            }
            var citiesRequest = ServiceUtil.CreateRequest<GetZipCodesRequest>(customerUsername);
            var citiesResponse = service.GetZipCodes(citiesRequest);
            
            if (!citiesResponse.IsSuccess)
            {
                Log.Error("CreateContext(): GetZipCodes failed:" + citiesResponse.Message);
                throw new Exception(citiesResponse.Message);
            }
            // The capacity is set to the zip count. A zip listed twice keeps the city of its last
            // entry, e.g. entries (Z, A) then (Z, B) map Z to B.
            ec.Cities = new Dictionary<string, string>(citiesResponse.ZipCodes.Length);
            for (var i = 0; i < citiesResponse.ZipCodes.Length; i++)
            {
                ec.Cities[citiesResponse.ZipCodes[i].Zip] = citiesResponse.ZipCodes[i].City;
            }

            if (apiUser != null)
            {
                ec.SecurityLevel = apiUser.SecurityLevel;
                // Maps ApiUser fields onto ContextUser; EMail and MobilePhone become Email and
                // Mobile.
                ec.User = new ContextUser
                {
                    IdentityProvider = apiUser.IdentityProvider,
                    Id = apiUser.Id,
                    IdHashed = apiUser.IdHashed,
                    Email = apiUser.EMail,
                    Mobile = apiUser.MobilePhone,
                    PropertyBag = apiUser.PropertyBag
                };
            }
            return ec;
        }
    }
}

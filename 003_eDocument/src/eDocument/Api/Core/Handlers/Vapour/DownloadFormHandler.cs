/*
 * Resolves an API token to a vapour client and its customer, then checks that the instance's
 * subscription points to a form box bound to that same client. Only after those checks does it
 * fetch the instance's template through GetTemplateHandler and hand back its binary, JSON and form
 * unchanged. Every failed lookup or check throws, so a Result exists only when all checks pass.
 * The database context lives for the length of one call.
 */
using System;
using System.Data.Entity;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Instance;
using eDocument.Api.Core.Handlers.Template;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server.BLL;

namespace eDocument.Api.Core.Handlers.Vapour
{
    public class DownloadFormHandler : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly GetTemplateHandler _getTemplateHandler;
        private readonly SubscriptionRepository _subscriptionRepository;
        /// <summary>
        /// Carries the three outputs of a successful template response, copied across as they are.
        /// </summary>
        public class Result
        {
            public byte[] Binary { get; set; }
            public string Json { get; set; }
            public priroRo Form { get; set; }
        }

        public DownloadFormHandler(IDbFactory dbFactory, GetTemplateHandler getTemplateHandler, SubscriptionRepository subscriptionRepository)
        {
            _dbFactory = dbFactory;
            _getTemplateHandler = getTemplateHandler;
            _subscriptionRepository = subscriptionRepository;
        }

        public Result DownloadForm(Guid instanceId, string apiToken)
        {
            if (apiToken == null)
                throw new ArgumentNullException("apiToken");

            using (var db = _dbFactory.CreateDbContext())
            {
                // An unknown token gives null and is rejected below; SingleOrDefault throws
                // instead if two clients share the token.
                var vapourClient = db.VapourClients.Where(x => x.Token == apiToken).SingleOrDefault();
                if (vapourClient == null)
                    throw new Exception("invalid apiToken");

                // Single throws if the client's customer row is missing; the customer's username
                // is what the template fetch runs under.
                var customer = db.Customers.Where(c => c.Id == vapourClient.CustomerId).Single();

                // Single throws for an unknown instanceId rather than returning null.
                var instance = db.Instances.Single(i => i.Id == instanceId);

                var subscription = _subscriptionRepository.GetByInstanceId(instance.Id);
                if (subscription == null)
                    throw new Exception(string.Format("No subscription found for instance {0}, therefore unable to determine FormBoxId.", instance.Id));

                var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                    throw new Exception(string.Format("No box with id {0} found for instance {1}.", subscription.FormBoxId, instance.Id));

                // A box needs a VapourClientId at all, and then it must equal the calling client's
                // id, so a token for one client cannot read another client's boxes.
                if (!box.VapourClientId.HasValue)
                    throw new Exception("box is not configured to use vapour.");

                if (box.VapourClientId != vapourClient.Id)
                    throw new Exception("vapour client not authorized on given box.");

                // The template version id is passed as a string together with the customer's
                // username and the instance's RefId.
                var downloadTemplateResponse = _getTemplateHandler.GetTemplate(instance.TemplateVersionId.ToString(), customer.Username, instance.RefId, true, false);
                if (!downloadTemplateResponse.IsSuccess)
                    throw new Exception(downloadTemplateResponse.Message);

                return new Result
                {
                    Binary = downloadTemplateResponse.Binary,
                    Json = downloadTemplateResponse.Json,
                    Form = downloadTemplateResponse.Form
                };
            }
        }
    }
}

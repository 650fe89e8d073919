/*
 * Checks whether a template version can be activated for a customer: it loads the version, finds
 * the customer's subscription to the version's template and the first process row linked to that
 * subscription, then asks CanBePublished. It only reads the database and writes nothing. Each
 * failed step returns a BadRequest result with a Norwegian message. Success returns OK with
 * {"isSuccess": true}.
 */
using Common.Logging;
using eDocument.Model;
using Newtonsoft.Json.Linq;
using System;
using System.Data.Entity;
using System.Linq;
using System.Net;
// klasse trengs for å validere publisere form
namespace eDocument.Api.Core.Handlers.Designer
{
    public class PublishHandler : eDocument.Api.Common.IApiService
    {
        private readonly IDbFactory _dbFactory;

        public PublishHandler(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }


        /// <summary>
        /// A missing version or subscription stops the method before CanBePublished, so that method
        /// always gets a non-null subscription from here.
        /// </summary>
        public Result<JObject> Publish(global::eDocument.Model.Customer customer, Guid templateVersionId, bool dryRun)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var version = db.TemplateVersions.AsNoTracking().SingleOrDefault(v => v.Id == templateVersionId);
                if (version == null)
                {
                    return new Result<JObject>(HttpStatusCode.BadRequest, $"Det finnes ingen versjon med id {templateVersionId}.");
                }

                var subscription = db.Subscriptions.FirstOrDefault(s => s.TemplateId == version.TemplateId && s.SubscribedByCustomerId == customer.Id);
                if (subscription == null)
                {
                    return new Result<JObject>(HttpStatusCode.BadRequest, $"Det finnes ingen subscription for TemplateId {version.TemplateId} for {customer.Id}.");
                }

                // The process row may be null; CanBePublished handles that.
                var processesOnSubscriptions = db.ProcessesOnSubscriptions.AsNoTracking().FirstOrDefault(p => p.SubscriptionId == subscription.Id);

                var result = CanBePublished(subscription, processesOnSubscriptions);
                if (!result)
                {
                    return new Result<JObject>(HttpStatusCode.BadRequest, "Skjemaet kan ikke aktiveres. Forsendelse mangler og må legges inn før skjeamet aktiveres.");
                }

                return new Result<JObject>(HttpStatusCode.OK, new JObject(new JProperty("isSuccess", true)));
            }
        }

        /// <summary>
        /// The rule is met in one of three ways: a flow process is set; or both a destination
        /// system and a mail receipt are set; or a process row with a ProcessId exists and a mail
        /// receipt is set. For example, with no flow, destination unset and MailReceiptId set, the
        /// result depends only on whether the process row has a ProcessId.
        /// </summary>
        public bool CanBePublished(Subscription subscription, ProcessOnSubscription processesOnSubscriptions)
        {
            var result = false;
            result = subscription.FlowProcessId.HasValue;
            if (!result) result = subscription.DestinationSystemId.HasValue && subscription.MailReceiptId.HasValue;
            if (!result) result = processesOnSubscriptions?.ProcessId != null ? subscription.MailReceiptId.HasValue : false;
            return result;
        }
    }
}

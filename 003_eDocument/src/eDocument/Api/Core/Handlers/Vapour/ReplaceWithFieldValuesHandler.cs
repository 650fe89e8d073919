/*
 * Fills placeholders in a caller-supplied text for one pending process, after checking that the
 * caller's API token belongs to the client configured on that process's form box. The single
 * method keeps one database context open for the whole call. It walks from token to client, and
 * from process id to instance, subscription and box. It then loads the instance's core model,
 * applies the supplied field XML and fetches the template for the customer. Last, it runs two
 * replacement passes in order, action placeholders and then field values.
 */
using eDocument.Server.BLL.AbstractionLayer;
namespace eDocument.Api.Core.Handlers.Vapour
{
    using System;
    using System.Linq;
    using Common;
    using eDocument.Core.Actions;
    using eDocument.Core.Model;
    using eDocument.Model;
    using Server.BLL.AbstractionLayer;
    using Template;
    using GetTemplateHandler = eDocument.Api.Core.Handlers.Template.GetTemplateHandler;

    /// <summary>
    /// Handler erstatter verdier med feltverdier.
    /// </summary>
    public class ReplaceWithFieldValuesHandler : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly GetTemplateHandler _getTemplateHandler;
        private readonly IScopedServiceLocator _serviceLocator;
        /// <summary>
        /// Supplies the subscription for an instance, which is the only route from a pending
        /// process to its form box.
        /// </summary>
        private readonly Server.BLL.SubscriptionRepository _subscriptionRepository;

        public ReplaceWithFieldValuesHandler(IDbFactory dbFactory, ICoreModelRepository coreModelRepository, GetTemplateHandler getTemplateHandler, IScopedServiceLocator serviceLocator, Server.BLL.SubscriptionRepository subscriptionRepository)
        {
            _dbFactory = dbFactory;
            _coreModelRepository = coreModelRepository;
            _getTemplateHandler = getTemplateHandler;
            _serviceLocator = serviceLocator;
            _subscriptionRepository = subscriptionRepository;
        }

        /// <summary>
        /// Erstatter verdier med feltverdier. Returnerer gitt string med verdiene.
        /// </summary>
        /// <param name="text">String som feltverdier skal erstattes i.</param>
        /// <param name="xmlFieldsString">Feltverdiene i en XML-string.</param>
        /// <param name="customerId">Id til bruker i Altinn.</param>
        /// <param name="pendingProcessId">Id til prosessen som tilhører Vapour</param>
        /// <param name="apiToken">Api-token.</param>
        /// <returns>String med verdier erstattet.</returns>
        public string ReplaceWithFieldValues(string text, string xmlFieldsString, string customerId, Guid pendingProcessId, string apiToken)
        {
            // Only customerId, text and apiToken are checked here; a null in any of them throws
            // before the database is opened.
            if (customerId == null)
            {
                throw new ArgumentNullException(nameof(customerId));
            }

            if (text == null)
            {
                throw new ArgumentNullException(nameof(text));
            }

            if (apiToken == null)
            {
                throw new ArgumentNullException(nameof(apiToken));
            }

            // The context is disposed when the method returns or throws, so every query below
            // shares it.
            using (var db = _dbFactory.CreateDbContext())
            {
                // The token must match exactly one client. No match throws "invalid apiToken", and
                // several matches make SingleOrDefault throw as well.
                var client = db.VapourClients.Where(vapourClient => vapourClient.Token == apiToken).SingleOrDefault();
                if (client == null)
                {
                    throw new Exception("invalid apiToken");
                }

                // The process is looked up among aborted processes. Its InstanceId keys both the
                // subscription and the core model below.
                var abortedProcess = db.AbortedProcesses.SingleOrDefault(x => x.Id == pendingProcessId);
                if (abortedProcess == null)
                {
                    throw new Exception($"No pending process with id {pendingProcessId}");
                }

                // The box id is taken from the subscription, not the process, so a process without
                // a subscription cannot be authorized.
                var subscription = _subscriptionRepository.GetByInstanceId(abortedProcess.InstanceId);
                if (subscription == null)
                {
                    throw new Exception($"No subscription found for instance {abortedProcess.InstanceId}, therefore unable to determine FormBoxId.");
                }

                var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                {
                    throw new Exception($"No box with id {subscription.FormBoxId} found for pending process {pendingProcessId}.");
                }

                // Authorization needs both conditions: the box must name a client, and it must be
                // the client that owns the token.
                if (!box.VapourClientId.HasValue)
                {
                    throw new Exception("box is not configured to use vapour.");
                }

                if (box.VapourClientId.Value != client.Id)
                {
                    throw new Exception("vapour client not authorized on given box.");
                }

                // The field XML is loaded into the model before any replacement, so both passes
                // see the model after that load.
                var model = _coreModelRepository.GetCoreModelAsObject(abortedProcess.InstanceId, ApplyTasks.None);
                model.LoadFieldsXml(xmlFieldsString);

                // A customerId that is not Guid-formatted throws a FormatException, and an unknown
                // id makes Single throw.
                var customerGuid = new Guid(customerId);
                var customer = db.Customers.Single(c => c.Id == customerGuid);
                // The template version comes from the loaded model. A failed response is rethrown
                // with its message.
                var templateResponse = _getTemplateHandler.GetTemplate(model.eDocumentTemplateVersionID.ToString(), customer.Username, null, true, false);
                if (!templateResponse.IsSuccess)
                {
                    throw new Exception(templateResponse.Message);
                }

                // The localized template name is set only when a template was returned and the
                // model has a culture; otherwise the name is kept as returned.
                if (templateResponse.eDocumentTemplate != null && !string.IsNullOrWhiteSpace(model.EffectiveUICulture))
                {
                    var templateNameRepository = _serviceLocator.Resolve<ITemplateNameRepository>();
                    templateResponse.eDocumentTemplate.Name = templateNameRepository.GetTemplateName(templateResponse.eDocumentTemplate, model.EffectiveUICulture);
                }

                // Action placeholders are replaced first. Their output is then the input of the
                // field-value pass.
                var actionTextReplacer = new ActionTextReplacer();
                var value = actionTextReplacer.Replace(text, new ActionContext
                {
                    InvokerConsumer = customer,
                    Template = templateResponse.eDocumentTemplate,
                    CoreModel = model,
                    EndpointName = templateResponse.CurrentEndpointName
                });

                bool replaced;
                // The field-value pass uses the form from the template response, and its output is
                // the returned text.
                value = actionTextReplacer.ReplaceWithFieldValues(value, templateResponse.Form, model, false, out replaced);
                return value;
            }
        }
    }
}

/*
 * Builds a "friendly" PDF through the injected generator, either filled from a form instance's
 * model or empty for a template's current version. Both public methods follow the same path. They
 * resolve the document, load the consumer, turn the consumer's logo into an absolute URI, load the
 * template and fetch a subscription context with the consumer's stored credentials. Then they wrap
 * all of it in a GeneratePdfRequest. The static logo base read from app settings is shared by
 * every instance and gets a trailing slash on first use.
 */
using System;
using System.Configuration;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Core.Model;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Core.Actions;
using eDocument.Server.BLL.Flow;
using eDocument.Server.Model.Requests;
using eDocument.Controls;

namespace eDocument.Server.BLL
{
    /// <summary>
    /// Public entry points return the generator's bytes unchanged; missing lookups surface as nulls
    /// in the request or as exceptions.
    /// </summary>
    internal class FriendlyPdfResponse : eDocument.Api.Common.IApiService
    {
        
        /// <summary>ctor</summary>
        public FriendlyPdfResponse(TemplateVersionRepository templateVersionRepository,
            TemplateRepository templateRepository,
            FlowHistoryRepository flowHistoryRepository,
            IConsumerRepository consumerRepository,
            FriendlyPdfGeneratorHandler generator)
        {
            this._templateVersionRepository = templateVersionRepository;
            this._templateRepository = templateRepository;
            this._flowHistoryRepository = flowHistoryRepository;
            this._consumerRepository = consumerRepository;
            this._generator = generator;
        }

        /// <summary>
        /// A null document is loaded from the model's template version, so callers that already
        /// hold it avoid a second load. A null consumer skips both the logo step and the
        /// subscription lookup, and the request then carries null for both.
        /// </summary>
        public byte[] GetFriendlyPdfResponseAsBinary(ICoreModel model, Guid consumerId, priroRo document)
        {
            if (model == null) throw new ArgumentNullException("model");
            if (document == null)
            {
                document = _templateVersionRepository.GetEDocumentObject(model.eDocumentTemplateVersionID);
            }
            var consumer = _consumerRepository.GetByCustomerId(consumerId);
            // An absolute ImageUrl is kept in its normalized form. A relative one such as
            // "logos/a.png" is appended to the configured base, so a base ending in "img" gives
            // "img/logos/a.png" under it. If neither parses, ImageUrl is left as stored.
            if (consumer != null && !String.IsNullOrEmpty(consumer.ImageUrl))
            {
                Uri fullLogoUri;
                var urlValid = Uri.TryCreate(consumer.ImageUrl, UriKind.Absolute, out fullLogoUri);

                // The slash is written back into the static field, so only the first call changes
                // it and later calls reuse it.
                if (!_logoUrl.EndsWith("/")) _logoUrl += "/";
                if (!urlValid) urlValid = Uri.TryCreate(_logoUrl + consumer.ImageUrl, UriKind.Absolute, out fullLogoUri);

                // The consumer object itself is changed, and the generator reads the logo from it
                // through the request.
                if (urlValid) consumer.ImageUrl = fullLogoUri.AbsoluteUri;
            }
            var templateRepository = _templateRepository;
            var template = templateRepository.GetByTemplateId(model.eDocumentTemplateID);
            eDocument.Controls.ISubscription subscriptionContext = null;
            if (consumer != null)
            {
                // Each call gets a new RequestID; the template ID ties the context to this
                // template.
                var sfocRequest = new GetSubscriptionContextRequest
                {
                    Credentials = new Server.Model.Credentials
                    {
                        Username = consumer.Username,
                        Password = consumer.Password,
                    },
                    RequestID = Guid.NewGuid().ToString(),
                    SubscriberConsumerID = consumer.Id,
                    TemplateID = model.eDocumentTemplateID
                };
                var coreService = new CoreService();
                subscriptionContext = coreService.GetSubscriptionContext(sfocRequest).SubscriptionContext;
            }
            // Culture is null here, while the empty-form path passes the caller's culture. Flow
            // history for the instance is attached so the generator can include it.
            var generatePdfRequest = new GeneratePdfRequest(document, model, consumer, subscriptionContext, template, culture: null)
            {
                FlowHistory = _flowHistoryRepository.GetByInstanceId(model.eDocumentInstanceID)
            };
            var result = _generator.GeneratePdf(generatePdfRequest);
            return result;
        }

        /// <summary>
        /// Model is null, so no field values or flow history reach the generator, and the
        /// template's current version is used instead of one the caller picks.
        /// </summary>
        public byte[] GetEmptyFriendlyPdfAsBinary(Guid templateId, Guid customerId, string culture)
        {
            var templateRepository = _templateRepository;
            var template = templateRepository.GetByTemplateId(templateId);
            if (template != null)
            {
                var templateVersion = _templateRepository.GetCurrentEDocumentTemplateVersion(templateId);
                if (templateVersion != null)
                {
                    var templateVersionId = templateVersion.Id;
                    var document = _templateVersionRepository.GetEDocumentObject(templateVersionId);
                    var consumer = _consumerRepository.GetByCustomerId(customerId);
                    if (consumer != null && !String.IsNullOrEmpty(consumer.ImageUrl))
                    {
                        Uri fullLogoUri;
                        var urlValid = Uri.TryCreate(consumer.ImageUrl, UriKind.Absolute, out fullLogoUri);

                        if (!_logoUrl.EndsWith("/")) _logoUrl += "/";
                        if (!urlValid) urlValid = Uri.TryCreate(_logoUrl + consumer.ImageUrl, UriKind.Absolute, out fullLogoUri);

                        if (urlValid) consumer.ImageUrl = fullLogoUri.AbsoluteUri;
                    }
                    eDocument.Controls.ISubscription subscriptionContext = null;
                    if (consumer != null)
                    {
                        var sfocRequest = new GetSubscriptionContextRequest
                        {
                            Credentials = new Server.Model.Credentials
                            {
                                Username = consumer.Username,
                                Password = consumer.Password,
                            },
                            RequestID = Guid.NewGuid().ToString(),
                            SubscriberConsumerID = consumer.Id,
                            TemplateID = templateId
                        };
                        var coreService = new CoreService();
                        subscriptionContext = coreService.GetSubscriptionContext(sfocRequest).SubscriptionContext;
                    }
                    var generatePdfRequest = new GeneratePdfRequest(document, null, consumer, subscriptionContext, template, culture);
                    var result = _generator.GeneratePdf(generatePdfRequest);
                    return result;
                }
                // Reached when the template exists but has no current version.
                throw new Exception("Cannot get template version for the template.");
            }
            // Reached when no template matches templateId; nothing else is loaded in that case.
            throw new Exception("Cannot get friendly Pdf for the template.");
        }

        private static string _logoUrl = ConfigurationManager.AppSettings["eDocument.Api.LogoUrl"];
        private readonly TemplateVersionRepository _templateVersionRepository;
        private readonly TemplateRepository _templateRepository;
        private readonly FlowHistoryRepository _flowHistoryRepository;
        private readonly IConsumerRepository _consumerRepository;
        private readonly FriendlyPdfGeneratorHandler _generator;
    }
}

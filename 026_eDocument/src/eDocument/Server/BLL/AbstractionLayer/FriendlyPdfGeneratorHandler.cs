/*
 * Renders a friendly PDF for a form once its culture, footer text and localized resources are
 * settled. GeneratePdf resolves the culture first, because both the standard footer and the
 * template resources are looked up by it. It then applies resources either from a supplied core
 * model or from the template version in the database, and hands the request to
 * FriendlyPdfGenerator. GetStandardFooter reads the 'pdf-footer' resource, where a
 * consumer-specific value takes precedence over the base value.
 */
using System;
using System.Data.Entity;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Controls;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.DOM;
using eDocument.Model;
using Newtonsoft.Json.Linq;
using Common.Logging;
using Template = eDocument.Model.Template;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class FriendlyPdfGeneratorHandler : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly IResourceRepository _resourceRepository;
        private static readonly ILog Log = LogManager.GetLogger<FriendlyPdfGeneratorHandler>();

        public FriendlyPdfGeneratorHandler(IDbFactory dbFactory, IResourceRepository resourceRepository)
        {
            _dbFactory = dbFactory;
            _resourceRepository = resourceRepository;
        }

        public byte[] GeneratePdf(GeneratePdfRequest request)
        {
            string culture = request.Culture;
            // Culture precedence is the model's non-empty EffectiveUICulture, then
            // request.Culture, then the consumer's 'standardCulture' JSON property, then 'nb-no'.
            // For example, no model, a null Culture and properties {"standardCulture":"en-gb"}
            // give 'en-gb'. Only null triggers the fallback, so an empty request.Culture is kept.
            if (request.Model != null && !string.IsNullOrEmpty(request.Model.EffectiveUICulture))
                culture = request.Model.EffectiveUICulture;

            if (culture == null)
            {
                // Null JsonProperties are parsed as an empty object; a string that is not JSON
                // makes JObject.Parse throw.
                JObject consumerJsonProperties = JObject.Parse(request.Consumer.JsonProperties ?? "{}");
                if (consumerJsonProperties["standardCulture"] != null)
                    culture = consumerJsonProperties["standardCulture"].ToString();

                if (culture == null)
                    culture = "nb-no";
            }

                        // A blank footer on the form is replaced with the standard footer for the
                        // resolved culture, which may itself come back empty or null.
                        if (string.IsNullOrWhiteSpace(request.PriroRo.PdfFooterText))
                                request.PriroRo.PdfFooterText = GetStandardFooter(request.Consumer, culture);

            Template template;
            Guid templateVersionId;

            // With a model, the resources come from it and the template lookup below is skipped.
            if (request.Model != null)
            {
                _resourceRepository.ApplyResources(request.PriroRo, request.Model);
            }
            else
            {
                using (PriroroContext db = _dbFactory.CreateDbContext())
                {
                    // find Template
                    template = db.Templates.AsNoTracking().SingleOrDefault(t => t.Id == request.Template.Id);
                    // A missing template throws rather than rendering without resources.
                    if (template == null)
                        throw new Exception($"Template with id does not exist: '{request.Template.Id}'");

                    templateVersionId = template.CurrentVersionId;

                    // use TemplateVersionId from request if it is available
                    if (request.TemplateVersionId.HasValue
                        && request.TemplateVersionId.Value != Guid.Empty)
                    {
                        templateVersionId = request.TemplateVersionId.Value;
                    }

                    _resourceRepository.ApplyResources(request.PriroRo, culture, request.Template.Id, templateVersionId);
                }
            }

            var friendlyPdfGenerator = new FriendlyPdfGenerator();
            var bytes = friendlyPdfGenerator.GeneratePdf(request);

            return bytes;
        }

        public byte[] GeneratePdf(
            priroRo form,
            Customer customer,
            Template template,
            Guid templateVersionId)
        {
            return GeneratePdf(new GeneratePdfRequest(form, null, customer, null, template, null, null, null, templateVersionId));
        }

        public string GetStandardFooter(IConsumer customer, string culture)
        {
            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                // Finn resource nøkkel med key 'pdf-footer'
                ResourceKey resourceKey = db.ResourceKey.AsNoTracking().FirstOrDefault(x => x.Key == "pdf-footer");
                // A missing key or culture logs a warning and returns an empty string; these are
                // the only exits that return an empty string.
                if (resourceKey == null)
                {
                    Log.Warn("ResourceKey 'pdf-footer' does not exist in DB.");
                    return string.Empty;
                }

                // Finn riktig culture.
                string normalizeCulture = ResourceRepository.DbNormalizeCulture(culture);

                // The culture is normalized to the database's form before it is matched against
                // ResourceCulture.Value.
                ResourceCulture resourceCulture = db.ResourceCulture.FirstOrDefault(x => x.Value == normalizeCulture);
                if (resourceCulture == null)
                {
                    Log.Warn("ResourceCulture for Culture does not exist in DB: '" + normalizeCulture + "'");
                    return string.Empty;
                }

                // 1. Forsøk å hente medling med spesifikk text for denne sluttbrukeren på denne kultur-versjonen.
                ResourceValue value = db.ResourceValue.SingleOrDefault(x =>
                        x.ResourceKeyId == resourceKey.Id
                        && x.CustomerId == customer.Id
                        && x.ResourceCultureId == resourceCulture.Id
                        && x.IsBaseValue == false);

                // An empty customer value falls through to the base value; both lookups use
                // SingleOrDefault, which throws if duplicates exist.
                if (value != null && !string.IsNullOrEmpty(value.Value))
                {
                    // 1. Spesifik for sluttbruker
                    return value.Value;
                }

                // 2. Hent baseverdi for resurse
                value = db.ResourceValue.SingleOrDefault(x =>
                    x.ResourceKeyId == resourceKey.Id
                    && x.ResourceCultureId == resourceCulture.Id
                    && x.IsBaseValue == true);

                // Null when no base value exists either.
                return value?.Value;
            }
        }

    }
}

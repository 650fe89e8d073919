/*
 * Produces a downloadable PDF of a form template with no instance data filled in. It loads the
 * template through GetTemplateHandler, resolves the customer's consumer context, optionally
 * applies culture-specific resources to the form, and fetches PDF texts for the consumer. It then
 * passes all of this to the PDF generator. Any failed lookup becomes an ApiException with
 * BadRequest before rendering starts, and the bytes are wrapped as an attachment named after the
 * template.
 */
using System.Net;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Resources;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Services;

namespace eDocument.Api.Core.Handlers.Template
{
    /// <summary>
    /// Generates a PDF representation of an eDocument Template
    /// 
    /// Renders the Form in its initial state with all controls empty (no instance data is filled in)
    /// </summary>
    public class GetPdfTemplateHandler : IApiService
    {

        private readonly GetTemplateHandler _getTemplateHandler;
        private readonly IResourceRepository _resourceRepository;
        private readonly CoreService _service;
        private readonly IDbFactory _dbFactory;
        private readonly FriendlyPdfGeneratorHandler _pdfGen;

        public GetPdfTemplateHandler(GetTemplateHandler getTemplateHandler, IResourceRepository resourceRepository, CoreService service, IDbFactory dbFactory, FriendlyPdfGeneratorHandler pdfGen)
        {
            _getTemplateHandler = getTemplateHandler;
            _resourceRepository = resourceRepository;
            _service = service;
            _dbFactory = dbFactory;
            _pdfGen = pdfGen;
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task. The template lookup passes
        /// null as refId, so no instance is attached to the request and no instance values can
        /// reach the PDF.
        /// </summary>
        public Task<AttachmentResult<byte[]>> GetPdfTemplate(string customerId, string id, string culture)
        {
            var result = _getTemplateHandler.GetTemplate(id, customerId, null);
            if (!result.IsSuccess)
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(result));

            var consumerReq = ServiceUtil.CreateRequest<Server.Model.Requests.GetConsumerContextRequest>(customerId);
            var consumerResponse = _service.GetConsumerContext(consumerReq);
            if (!consumerResponse.IsSuccess)
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(consumerResponse));
            var consumer = consumerResponse.ConsumerContext.Consumer;

            // Resources are applied to result.Form in place, so this must happen before
            // GeneratePdf reads the form. A blank or null culture skips the step and leaves the
            // form unchanged.
            if (!string.IsNullOrWhiteSpace(culture))
                _resourceRepository.ApplyResources(result.Form, culture, result.eDocumentTemplate.eDocumentTemplateID, result.eDocumentTemplate.CurrentEDocumentTemplateVersionID);

            // This lookup runs even when the culture is blank, and it is keyed by the consumer id
            // resolved above rather than by the customer id passed in.
            var texts = ResourceManager.GetPdfTexts(culture, consumerResponse.ConsumerContext.Consumer.Id, _dbFactory);

            var bytes = _pdfGen.GeneratePdf(new GeneratePdfRequest(result.Form, null, consumer, null, result.eDocumentTemplate, culture, texts, null));

            // The file name is the template name plus .pdf, so a template named Leave yields
            // Leave.pdf.
            var obj = new AttachmentResult<byte[]>(bytes)
            {
                FileName = result.eDocumentTemplate.Name + ".pdf",
                ContentType = "application/pdf",
            };
            return Task.FromResult(obj);
        }
    }
}

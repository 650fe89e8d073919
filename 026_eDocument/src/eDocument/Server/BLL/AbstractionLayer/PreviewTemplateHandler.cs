/*
 * Loads a stored preview by id and returns it in every form a viewer needs. That means the binary
 * serialization of the form, its resources, a JSON rendering in preview mode and the core model
 * XML. It reads what CreatePreviewHandler stored: the form through PreviewRepository, and the
 * resource files and core model from the configured preview folder, all keyed by the preview id.
 */
using System.Linq;
using eDocument.Api.Common;
using eDocument.Controls;
using eDocument.Core.Actions;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class PreviewTemplateHandler : Handler<PreviewEDocumentTemplateRequest, PreviewEDocumentTemplateResourceContainerResponse>
    {
        private readonly IConfigurationSettings _configurationSettings;
        private readonly IResourceRepository _resourceRepository;
        private readonly PreviewRepository _previewRepository;
        private readonly DAL.CoreModelRepository _coreModelRepository;

        public PreviewTemplateHandler(IConfigurationSettings configurationSettings, IResourceRepository resourceRepository,
            PreviewRepository previewRepository, DAL.CoreModelRepository coreModelRepository)
        {
            _configurationSettings = configurationSettings;
            _resourceRepository = resourceRepository;
            _previewRepository = previewRepository;
            _coreModelRepository = coreModelRepository;
        }

        public override PreviewEDocumentTemplateResourceContainerResponse Process(PreviewEDocumentTemplateRequest request)
        {
            // The row and its form content are checked separately, giving "preview_not_found" and
            // "preview_binary_not_found" respectively.
            global::eDocument.Model.Preview preview = _previewRepository.GetByPreviewId(request.eDocumentPreviewID);

            if (preview == null)
                return Fail("preview_not_found");

            Response.eDocumentPreview = new Model.eDocumentPreview();
            Response.eDocumentPreview.eDocumentPreviewID = request.eDocumentPreviewID;
            Response.eDocumentPreview.Form = _previewRepository.GetForm(request.eDocumentPreviewID);

            if (Response.eDocumentPreview.Form == null)
            {
                return Fail("preview_binary_not_found");
            }
            // The binary is always re-serialized from the loaded form, even when the preview was
            // stored as JSON.
            Response.eDocumentPreview.Binary = Response.eDocumentPreview.Form.BinarySerialize();

            // The key is just the preview id, matching the "<id>_<culture>.resx" file names that
            // CreatePreviewHandler writes.
            string requestKey = $"{request.eDocumentPreviewID}";

            Response.eDocumentPreview.Resources = _resourceRepository
                .GetResources(_configurationSettings.PreviewFolder, requestKey).ToArray();
            var hasResources = Response.eDocumentPreview.Resources != null &&
                   Response.eDocumentPreview.Resources.Length > 0;

            // The serializer is told whether the preview was stored as JSON or otherwise (XML
            // here) and whether resources exist, so the JSON preview reflects both.
            var json = Response.eDocumentPreview.Form.JsonSerialize(
                new JsonSerializeContext
                {
                    SerializationMode = JsonSerializeContext.Mode.Preview,
                    HasResources = hasResources,
                    SourceFileType = _previewRepository.IsJson(request.eDocumentPreviewID)
                        ? SourceFileType.JSON
                        : SourceFileType.XML,
                    Consumer = Consumer
                });
            Response.eDocumentPreview.JsonPreview = json;
            // The folder is a shared property on the repository, so it is set right before reading
            // the core model.
            _coreModelRepository.CoreModelFolder = _configurationSettings.PreviewFolder;
            Response.eDocumentPreview.ModelXml = _coreModelRepository.GetCoreModelAsString(request.eDocumentPreviewID);
            Success();

            return Response;
        }
    }
}

/*
 * Computes prefill data for a template on behalf of a submit user. The template document is
 * resolved, PrefillCodeHandler fills it for that user, and only a changed model is returned as
 * XML. An unknown user is not an error: the response succeeds with a message and no model.
 */
using eDocument.DOM;
using eDocument.Core.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.BLL.PrefillSupport;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetPrefillDataHandler : Handler<GetPrefillDataRequest, GetPrefillDataResponse>
    {
        private readonly TemplateRepository _templateRepository;
        private readonly TemplateVersionRepository _templateVersionRepository;
        private readonly PrefillCodeHandler _prefillCodeHandler;
        private readonly ISubmitUserRepository _submitUserRepository;

        public GetPrefillDataHandler(TemplateRepository templateRepository, TemplateVersionRepository templateVersionRepository,
                                     PrefillCodeHandler prefillCodeHandler, ISubmitUserRepository submitUserRepository)
        {
            _templateRepository = templateRepository;
            _templateVersionRepository = templateVersionRepository;
            _prefillCodeHandler = prefillCodeHandler;
            _submitUserRepository = submitUserRepository;
        }

        public override GetPrefillDataResponse Process(GetPrefillDataRequest request)
        {
            var user = _submitUserRepository.GetByUsername(request.SubmitUser.Username);
            if (user != null)
            {
                priroRo eDocumentObj;

                // Template lookup order is TemplateID if set, else TemplateVersionID, else FormId
                // looked up under the caller's credential username. The first non-empty id decides
                // even if it names nothing, which ends in template_not_found.
                bool isTemplateId = request.TemplateID != System.Guid.Empty;
                if (isTemplateId)
                {
                    eDocumentObj = _templateRepository.GetEDocumentObject(request.TemplateID);
                }
                else if (request.TemplateVersionID != System.Guid.Empty)
                {
                    eDocumentObj = _templateVersionRepository.GetEDocumentObject(request.TemplateVersionID);
                }
                else
                {
                    eDocumentObj = _templateRepository.GetEDocumentObject(request.FormId, request.Credentials.Username, false);
                }

                if (eDocumentObj == null)
                    return Fail("template_not_found");

                var prefillCodeHandler = _prefillCodeHandler;

                ICoreModel model = new CoreModel();

                bool dirty = false;

                if (user != null)
                {
                    var documentModel = prefillCodeHandler.Prefill(eDocumentObj, user.Id);
                    // IsDirty marks that prefill changed something. The prefilled XML is loaded
                    // into a fresh CoreModel and extracted again with the same flags, so ModelXml
                    // carries the CoreModel's serialization.
                    if (documentModel.IsDirty)
                    {
                        dirty = true;
                        model.LoadXml(documentModel.ExtractXml(false, false, true));
                    }
                }

                // When nothing was prefilled, ModelXml is left unset, yet the call still succeeds.
                if (dirty)
                {
                    Response.ModelXml = model.ExtractXml(false, false, true).InnerXml;
                }

                Success();
            }
            else
            {
                // The success message names both the consumer's credential username and the submit
                // username that was not found.
                Response.ModelXml = null;
                Success("User not found [Consumer={0}] [Username={1}]", request.Credentials.Username, request.SubmitUser.Username);
            }

            return Response;
        }
    }
}

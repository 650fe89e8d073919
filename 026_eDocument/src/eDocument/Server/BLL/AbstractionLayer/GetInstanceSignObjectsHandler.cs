/*
 * Returns the stored BankID sign object of a document instance. The attachment saved under the key
 * "BANKIDSDO" is read as base64 and decoded into the single SignObject of the response.
 */
using System;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using static eDocument.Server.Model.eDocumentDataSet;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetInstanceSignObjectsHandler : GetInstanceDataHandler<GetInstanceSignObjectsRequest, GetInstanceSignObjectsResponse>
    {
        public GetInstanceSignObjectsHandler(ITemplateVersionRepository templateVersionRepository, IInstanceRepository instanceRepository,
                                 ICoreModelRepository coreModelRepository, IInstanceAccessHelper instanceAccessHelper,
                                 IAttachmentRepository attachmentRepository, IResourceRepository resourceRepository, eDocument.Model.IDbFactory dbFactory)
            : base(templateVersionRepository, instanceRepository, coreModelRepository, instanceAccessHelper, attachmentRepository, resourceRepository, dbFactory)
        {
        }

        protected override void Generate(GetInstanceSignObjectsRequest request, DOM.priroRo document,
            ICoreModel model, IConsumer consumer, Guid instanceId)
        {
            var instance = new eDocumentInstance().GetByEDocumentInstanceID(instanceId);
            var attRepo = new AttachmentRepository();
            // The lookup uses request.eDocumentInstanceID rather than the instanceId passed in by
            // the base handler.
            var base64 = attRepo.GetBinaryAsBase64(request.eDocumentInstanceID, "BANKIDSDO");
            // No stored data fails the call with "signobjects_not_found" and leaves SignObjects
            // unset.
            if (base64 != null)
            {
                Success();
                Response.SignObjects = new SignObject[1];
                Response.SignObjects[0] = new SignObject();
                Response.SignObjects[0].PkiProvider = PkiProvider.BankID;
                // Convert.FromBase64String throws FormatException if the stored text is not valid
                // base64.
                Response.SignObjects[0].Data = Convert.FromBase64String(base64);
                Success();
            }
            else
            {
                Fail("signobjects_not_found");
            }
        }
    }
}

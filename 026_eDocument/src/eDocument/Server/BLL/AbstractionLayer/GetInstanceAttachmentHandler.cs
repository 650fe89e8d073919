/*
 * Serves a single attachment of a document instance. The base GetInstanceDataHandler resolves the
 * document, the core model, the consumer and the instance id, then calls Generate.
 */
using System;
using eDocument.Controls;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using static eDocument.Server.Model.eDocumentDataSet;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetInstanceAttachmentHandler : GetInstanceDataHandler<GetInstanceAttachmentRequest, GetInstanceAttachmentResponse>
    {
        public GetInstanceAttachmentHandler(ITemplateVersionRepository templateVersionRepository, IInstanceRepository instanceRepository,
                                 ICoreModelRepository coreModelRepository, IInstanceAccessHelper instanceAccessHelper,
                                 Core.Model.IAttachmentRepository attachmentRepository, IResourceRepository resourceRepository, eDocument.Model.IDbFactory dbFactory)
            : base(templateVersionRepository, instanceRepository, coreModelRepository, instanceAccessHelper, attachmentRepository, resourceRepository, dbFactory)
        {
        }

        protected override void Generate(GetInstanceAttachmentRequest request, DOM.priroRo document, ICoreModel model, IConsumer consumer, Guid instanceId)
        {
            var instance = new eDocumentInstance().GetByEDocumentInstanceID(instanceId);
            // The model's attachment repository is replaced with a fresh AttachmentRepository
            // before it is read, so the lookup goes through that repository rather than one set
            // earlier.
            model.AttachmentRepository = new AttachmentRepository();
            var actualStream = model.GetAttachment(new FieldIdentificator(request.AttachmentID), true);
            Success();
            // The response always carries exactly one attachment, holding the stream returned for
            // the requested id.
            Response.Attachments = new Model.Attachment[1];
            Response.Attachments[0] = new Model.Attachment();
            Response.Attachments[0].Binary = actualStream;
            // The filename comes from the value of the field that has the same id. When no such
            // field exists, Filename stays unset.
            var field = model.GetField(new FieldIdentificator(request.AttachmentID));
            if (field != null)
            {
                Response.Attachments[0].Filename = field.Value;
            }
        }
    }
}

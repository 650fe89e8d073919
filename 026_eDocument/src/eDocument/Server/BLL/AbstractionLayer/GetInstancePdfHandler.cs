/*
 * Produces a PDF of a document instance by one of two routes. If the submitter's subscription
 * names a blankett id, or the template has a PdfTemplateId, the MimelioBlankett merge produces the
 * PDF. Otherwise FriendlyPdfGenerator renders the document and model with the consumer, the
 * template entity and the flow history. Data comes both from the DataSet-based DAL classes and
 * from a PriroroContext, which is disposed when generation ends.
 */
using System;
using System.Linq;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using static eDocument.Server.Model.eDocumentDataSet;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetInstancePdfHandler : GetInstanceDataHandler<GetInstancePdfRequest, GetInstancePdfResponse>
    {
        public GetInstancePdfHandler(ITemplateVersionRepository templateVersionRepository, IInstanceRepository instanceRepository,
                                 ICoreModelRepository coreModelRepository, IInstanceAccessHelper instanceAccessHelper,
                                 Core.Model.IAttachmentRepository attachmentRepository, IResourceRepository resourceRepository, eDocument.Model.IDbFactory dbFactory)
            : base(templateVersionRepository, instanceRepository, coreModelRepository, instanceAccessHelper, attachmentRepository, resourceRepository, dbFactory)
        {
        }

        protected override void Generate(GetInstancePdfRequest request, DOM.priroRo document, Core.Model.ICoreModel model, Core.Actions.IConsumer consumer,
            Guid instanceId)
        {
            var instance = new eDocumentInstance().GetByEDocumentInstanceID(instanceId);
            using (var ctx = new eDocument.Model.PriroroContext())
            {
                // Success is set before generation, so a response that comes back from this method
                // reports success unless generation throws.
                Success();
                var templates = new eDocumentTemplate();
                var templateRow = templates.GetByEDocumentInstanceID(instance.eDocumentInstanceID);
                var consumers = new Consumer();
                var consumerx = consumers.GetByConsumerID(instance.SubmittedByConsumerID);
                var subscriptions = new Subscription();
                var subscriptionRow =
                    subscriptions.GetBySubscribedByConsumerIDIDAndEDocumentTemplateID(instance.SubmittedByConsumerID,
                        model.eDocumentTemplateID);

                // Single requires exactly one template entity with the row's id and throws when
                // there is none or more than one.
                var ourTemplate = ctx.Templates.Single(x => x.Id == templateRow.eDocumentTemplateID);
                // This counts only when a subscription exists for the submitting consumer and this
                // template and its blankett id is both non-null and not Guid.Empty.
                var hasMimelioBlanketId = subscriptionRow != null && !subscriptionRow.IsMimelioBlankettIDNull() &&
                                                 subscriptionRow.MimelioBlankettID != System.Guid.Empty;
                var hasXftId = ourTemplate != null && ourTemplate.PdfTemplateId != null;
                // Either condition alone selects the merged PDF, which is built from the
                // submitting consumer's id and the model.
                if (hasMimelioBlanketId || hasXftId)
                {
                    var mimelioBlankett = new BLL.MimelioBlankett();
                    Response.PdfBinary =
                        mimelioBlankett.GetMimelioBlankettPdfMergedWithConsumerDataAndEDocumentInstanceData(
                            instance.SubmittedByConsumerID, model);

                }
                else
                {
                    var pdfProducer = new FriendlyPdfGenerator();
                    Response.PdfBinary = pdfProducer.GeneratePdf(
                        new GeneratePdfRequest(document, model, consumerx, null, ourTemplate, null, null, null)
                        {
                            FlowHistory = Flow.FlowHistory.GetByInstanceId(instance.eDocumentInstanceID)
                        });
                }
            }
        }
    }
}

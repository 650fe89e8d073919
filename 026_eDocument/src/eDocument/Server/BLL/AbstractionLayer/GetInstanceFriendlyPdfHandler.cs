/*
 * Produces a human-readable PDF of an instance. The base Process does the lookup, access checks
 * and model loading, and Generate here passes the template document, model and consumer to
 * FriendlyPdfGeneratorHandler together with the instance's flow history, storing the returned
 * bytes in FriendlyPdfBinary.
 */
using System;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server.BLL.Flow;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public sealed class GetInstanceFriendlyPdfHandler : GetInstanceDataHandler<GetInstanceFriendlyPdfRequest, GetInstanceFriendlyPdfResponse>
    {
        /// <summary>
        /// Flow history is fetched by instance id at generation time, so the PDF shows the history
        /// stored when the request is served.
        /// </summary>
        private readonly FlowHistoryRepository _flowHistoryRepository;
        private readonly FriendlyPdfGeneratorHandler _friendlyPdfGeneratorHandler;

        public GetInstanceFriendlyPdfHandler(ITemplateVersionRepository templateVersionRepository,
                                             IInstanceRepository instanceRepository,
                                             ICoreModelRepository coreModelRepository,
                                             IInstanceAccessHelper instanceAccessHelper,
                                             IAttachmentRepository attachmentRepository,
                                             IResourceRepository resourceRepository,
                                             FlowHistoryRepository flowHistoryRepository,
                                             IDbFactory dbFactory,
                                             FriendlyPdfGeneratorHandler friendlyPdfGeneratorHandler)
            : base(templateVersionRepository, instanceRepository, coreModelRepository, instanceAccessHelper, attachmentRepository, resourceRepository, dbFactory)
        {
            _flowHistoryRepository = flowHistoryRepository;
            _friendlyPdfGeneratorHandler = friendlyPdfGeneratorHandler;
        }

        /// <summary>
        /// Success is set before generation, so the response is already marked successful when
        /// GeneratePdf runs. An exception from it propagates out of Process instead of becoming a
        /// Fail.
        /// </summary>
        protected override void Generate(GetInstanceFriendlyPdfRequest request, priroRo document, ICoreModel model, IConsumer consumer, Guid instanceId)
        {
            Success();

            Response.FriendlyPdfBinary = _friendlyPdfGeneratorHandler.GeneratePdf(new Core.ResponseGen.FriendlyPdf.GeneratePdfRequest(document, model, consumer, null, null, null, null, null, null)
            {
                FlowHistory = _flowHistoryRepository.GetByInstanceId(instanceId)
            });
        }
    }
}

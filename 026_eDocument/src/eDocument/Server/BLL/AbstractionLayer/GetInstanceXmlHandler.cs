/*
 * Returns a document instance's data as XML. Without a transform, the model is serialized at once.
 * With PerformXslTransform set, the requested process is first run for the instance in dry-run
 * mode, without persisting its result. After that, the model is serialized the same way.
 */
using System;
using Autofac;
using eDocument.Core.Model;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using static eDocument.Server.Model.eDocumentDataSet;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetInstanceXmlHandler : GetInstanceDataHandler<GetInstanceXmlRequest, GetInstanceXmlResponse>
    {
        /// <summary>
        /// Kept so that Generate can load the instance through the injected repository.
        /// </summary>
        private readonly IInstanceRepository _instanceRepository;

        public GetInstanceXmlHandler(ITemplateVersionRepository templateVersionRepository, IInstanceRepository instanceRepository,
                                 ICoreModelRepository coreModelRepository, IInstanceAccessHelper instanceAccessHelper,
                                 Core.Model.IAttachmentRepository attachmentRepository, IResourceRepository resourceRepository, eDocument.Model.IDbFactory dbFactory)
            : base(templateVersionRepository, instanceRepository, coreModelRepository, instanceAccessHelper, attachmentRepository, resourceRepository, dbFactory)
        {
            _instanceRepository = instanceRepository;
        }

        protected override void Generate(GetInstanceXmlRequest request, DOM.priroRo document, ICoreModel model,
            Core.Actions.IConsumer consumer, Guid instanceId)
        {
            var instance = _instanceRepository.Get(instanceId);
            if (request.PerformXslTransform == false)
            {
                var xmlDoc = document.GetXml(model);
                Response.Xml = xmlDoc.OuterXml;
                Success();
                return;
            }

            var consumerId = request.SubscriberConsumerID != Guid.Empty ? request.SubscriberConsumerID : Consumer.ConsumerID;
            // DryRun together with PersistExecutionResult = false runs the process without storing
            // its execution result.
            var processRequest = new BLL.Processing.ProcessRequest(instance, null, Core.Actions.ProcessModes.EmbeddedApi);
            processRequest.DryRun = true;
            processRequest.PersistExecutionResult = false;
            processRequest.ProcessID = request.ProcessID;
            // A lifetime scope resolves ProcessHandler and its dependencies and disposes them once
            // processing ends. The async Process call is waited on synchronously because Generate
            // is void.
            using (var scope = AutofacFacade.Container.BeginLifetimeScope())
            {
                var processHandler = scope.Resolve<BLL.Processing.ProcessHandler>();
                processHandler.Process(processRequest).GetAwaiter().GetResult();
            }

            System.Xml.XmlDocument xml = null;
            xml = document.GetXml(model);

            Response.Xml = xml.OuterXml;
            Success();
        }
    }
}

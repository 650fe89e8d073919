/*
 * Renders a PDF for an aborted process after the same token and box authorization used for JSON
 * downloads. It reads postData in one of two formats chosen by apiEndpointVersion and turns it
 * into a fields XML string plus an attachment repository. It then loads the instance's core model,
 * attaches that repository, loads the fields and renders through VaultVapourDownloadHandler. The
 * PDF bytes are stored in IVapourItemsContainer under the instance id and returned.
 */
using System;
using System.Data.Entity;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Instance;
using eDocument.Core.Model;
using eDocument.Model;
using eDocument.Server.BLL;
using eDocument.Server.BLL.AbstractionLayer;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Vapour
{
    public class DownloadPdfHandler : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly eDocument.Core.Model.IAttachmentRepository _attachmentRepository;
        private readonly VaultVapourDownloadHandler _vaultVapourDownloadHandler;
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly IVapourItemsContainer _vapourItemsContainer;
        private readonly SubscriptionRepository _subscriptionRepository;

        public DownloadPdfHandler(IDbFactory dbFactory, eDocument.Core.Model.IAttachmentRepository attachmentRepository, VaultVapourDownloadHandler vaultVapourDownloadHandler, ICoreModelRepository coreModelRepository, IVapourItemsContainer vapourItemsContainer, SubscriptionRepository subscriptionRepository)
        {
            _dbFactory = dbFactory;
            _attachmentRepository = attachmentRepository;
            _vaultVapourDownloadHandler = vaultVapourDownloadHandler;
            _coreModelRepository = coreModelRepository;
            _vapourItemsContainer = vapourItemsContainer;
            _subscriptionRepository = subscriptionRepository;
        }


        /// <summary>
        /// apiEndpointVersion picks how postData is read: 1 means raw fields XML, 2 means a JSON
        /// object; any other value throws only after the authorization checks have passed.
        /// </summary>
        public byte[] DownloadPdf(Guid pendingProcessId, int apiEndpointVersion, string postData, string apiToken)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var vapourClient = db.VapourClients.Where(vapourClient => vapourClient.Token == apiToken).SingleOrDefault();
                if (vapourClient == null)
                    throw new Exception("invalid apiToken");

                var customer = db.Customers.Where(c => c.Id == vapourClient.CustomerId).Single();


                // Get on single id
                var abortedProcess = db.AbortedProcesses.SingleOrDefault(x => x.Id == pendingProcessId);
                if (abortedProcess == null)
                    throw new Exception(string.Format("No pending process with id {0}", pendingProcessId));

                var subscription = _subscriptionRepository.GetByInstanceId(abortedProcess.InstanceId);
                if (subscription == null)
                    throw new Exception(string.Format("No subscription found for instance {0}, therefore unable to determine FormBoxId.", abortedProcess.InstanceId));

                var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                    throw new Exception(string.Format("No box with id {0} found for pending process {1}.", subscription.FormBoxId, pendingProcessId));

                if (!box.VapourClientId.HasValue)
                    throw new Exception("box is not configured to use vapour.");

                // Rejects a token whose client is not the one the box is bound to.
                if (box.VapourClientId != vapourClient.Id)
                    throw new Exception("vapour client not authorized on given box.");


                string fieldsXml;
                eDocument.Core.Model.IAttachmentRepository attachmentRepository;
                // In version 1 the injected attachment repository is kept, so attachments come
                // from the usual store rather than from the request.
                if (apiEndpointVersion == 1)
                {
                    fieldsXml = postData;
                    attachmentRepository = _attachmentRepository; // The CoreModel's current attachmentRepository
                }
                else if (apiEndpointVersion == 2)
                {
                    // JObject.Parse throws if postData is not valid JSON, so the version 2 body
                    // must be a JSON object with a FieldsXml string.
                    var data = JObject.Parse(postData);
                    fieldsXml = data["FieldsXml"].Value<string>();
                    // The whole parsed object, not just FieldsXml, goes to
                    // MapAttachmentRepository, so attachment data travels in the same request
                    // body.
                    attachmentRepository = new MapAttachmentRepository(data);
                }
                else
                {
                    throw new NotSupportedException(string.Format("Unknown apiEndpointVersion for DownloadPdfHelper(): {0}", apiEndpointVersion));
                }

                
                // The model is requested with ApplyTasks.None.
                var coreModel = _coreModelRepository.GetCoreModelAsObject(abortedProcess.InstanceId, ApplyTasks.None);

                // Replaces the model's attachment repository with the one chosen above, then loads
                // the posted fields into that same model, which is the one the helper renders.
                coreModel.AttachmentRepository = attachmentRepository;
                coreModel.LoadFieldsXml(fieldsXml);

                var pdf = _vaultVapourDownloadHandler.DownloadPdfHelper(customer.Username, coreModel, abortedProcess.EndpointName);



                // Stored under the model's instance id like the JSON download; the action sets
                // only the Pdf member of that entry.
                _vapourItemsContainer.SetItem(coreModel.eDocumentInstanceID, items => items.Pdf = pdf);

                return pdf;
            }
        }
    }
}

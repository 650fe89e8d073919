/*
 * Runs prefill saving off the calling thread. Update checks its arguments, copies them into
 * instance fields and queues ExecuteUpdateAsync on the thread pool. That callback later loads the
 * document for the template version and passes it, with the model, to
 * PrefillCodeHandler.UpdatePrefillData. The fields are the only way the arguments reach the pool
 * thread, since the callback ignores its state argument. A failure to queue is logged as an error
 * and a failure during the update as a warning; neither reaches the caller.
 */
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Model;
using System;
using System.Threading;

namespace eDocument.Server.BLL.PrefillSupport
{
    internal sealed class AsyncPrefillUpdater : IPrefillUpdater, IApiService
    {
        /// <summary>
        /// The logger object for this class
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(AsyncPrefillUpdater).FullName);

        /// <summary>
        /// Set by Update and read later by ExecuteUpdateAsync on a pool thread.
        /// </summary>
        private ICoreModel _model;
        private Guid _submitUserID;
        private Guid _templateVersionID;

        private readonly PrefillCodeHandler _prefillCodeHandler;
        private readonly TemplateVersionRepository _templateVersionRepository;

        public AsyncPrefillUpdater(PrefillCodeHandler prefillCodeHandler, TemplateVersionRepository templateVersionRepository)
        {
            _prefillCodeHandler = prefillCodeHandler;
            _templateVersionRepository = templateVersionRepository;
        }

        /// <summary>
        /// Queues an update job in the thread pool which runs UpdatePrefillData asynchronously.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="submitUserID"></param>
        /// <param name="templateVersionID"></param>
        public void Update(ICoreModel model, Guid submitUserID, Guid templateVersionID)
        {
            if (model == null)
                throw new ArgumentNullException("model");
            if (submitUserID == Guid.Empty)
                throw new ArgumentException("submitUserID cannot be Guid.Empty", "submitUserID");
            if (templateVersionID == Guid.Empty)
                throw new ArgumentException("templateVersionID cannot be Guid.Empty", "templateVersionID");

            _model = model;
            _submitUserID = submitUserID;
            _templateVersionID = templateVersionID;

            var callback = new WaitCallback(ExecuteUpdateAsync);

            try
            {
                // QueueUserWorkItem returns once the item is queued, so Update returns before any
                // prefill data is written.
                ThreadPool.QueueUserWorkItem(callback);
            }
            catch (Exception e)
            {
                log.Error(string.Format("Failed to queue prefillupdate for instance [InstanceID={0}] [ReferenceNumber={1}]: {2}", model.eDocumentInstanceID, model.ReferenceNumber, e.Message), e);
            }
        }

        private void ExecuteUpdateAsync(object o)
        {
            try
            {
                // This runs on a thread-pool thread, where an uncaught exception would end the
                // process, so every exception is caught and logged below.
                var document = _templateVersionRepository.GetEDocumentObject(_templateVersionID);
                _prefillCodeHandler.UpdatePrefillData(_model, _templateVersionID, _submitUserID, document);
            }
            catch (Exception e)
            {
                log.Warn(string.Format("Failed to update prefilldata. [SubmitUserID={0}] [TemplateVersionID={1}]", _submitUserID, _templateVersionID), e);
            }
        }
    }
}

/*
 * Runs a process against a stored document instance by resolving a ProcessHandler in its own
 * lifetime scope and blocking until that handler finishes. The instance is loaded through
 * InstanceRepository. A deleted core model, an unsubmitted instance or a missing instance ends in
 * a failed response carrying a message key. Only a submitted instance is processed.
 */
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Core.Util;
using eDocument.Model;
using eDocument.Server.BLL.Processing;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class ExecuteProcessHandler : IApiService
    {
        readonly InstanceRepository _instanceRepository;
        readonly IScopedServiceLocator _serviceLocator;
        readonly IDbFactory _dbFactory;


        public ExecuteProcessHandler(InstanceRepository instanceRepository, IScopedServiceLocator serviceLocator,
            IDbFactory dbFactory)
        {
            this._instanceRepository = instanceRepository;
            this._serviceLocator = serviceLocator;
            _dbFactory = dbFactory;
        }


        public ExecuteProcessResponse Process(ExecuteProcessRequest request)
        {
            var response = new ExecuteProcessResponse();


            var instanceRow = _instanceRepository.GetByInstanceId(request.InstanceID);
            if (instanceRow != null)
            {
                if (instanceRow.IsCoreModelDeleted)
                {
                    // The deletion time is passed as a message argument, or "?" when none was
                    // recorded; the cast to object gives both branches of the conditional a common
                    // type.
                    response.Fail("coremodel_deleted", request, _dbFactory,
                        !instanceRow.CoreModelDeletedOn.HasValue
                            ? "?"
                            : (object)instanceRow.CoreModelDeletedOn);
                    return response;
                }

                if (instanceRow.IsSubmitted)
                {
                    var processRequest = new ProcessRequest(instanceRow);
                    processRequest.ProcessID = request.ProcessID;
                    using (var serviceScope = _serviceLocator.BeginLifetimeScope())
                    {
                        var processHandler = serviceScope.Resolve<ProcessHandler>();
                        // GetAwaiter().GetResult() blocks this thread until the async Process
                        // completes and rethrows its exception directly rather than wrapped in an
                        // AggregateException.
                        processHandler.Process(processRequest).GetAwaiter().GetResult();
                    }

                    response.Success();
                    return response;
                }
            }

            // Reached both when no instance exists and when one exists but is not submitted, so
            // both cases report "instance_not_found".
            response.Fail("instance_not_found", request, _dbFactory);
            return response;
        }
    }
}

/*
 * Records a template repository synchronization failure reported by a client. Process writes the
 * request's string form to the error log and always answers with success.
 */
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Common.Logging;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class RegisterSynchronizeTemplateRepositoryErrorHandler : Handler<RegisterSynchronizeTemplateRepositoryErrorRequest, RegisterSynchronizeTemplateRepositoryErrorResponse>
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(RegisterSynchronizeTemplateRepositoryErrorHandler));

        public override RegisterSynchronizeTemplateRepositoryErrorResponse Process(RegisterSynchronizeTemplateRepositoryErrorRequest request)
        {
            var message = $"RepositorySynchrionizationFailure reported error: {request}";
            log.Error(message);
            Success();
            return Response;
        }
    }
}

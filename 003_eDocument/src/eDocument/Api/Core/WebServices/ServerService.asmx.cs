/*
 * ASMX web service that stores template repositories and records synchronization errors.
 * SynchronizeTemplateRepository resolves its handler from a lifetime scope of the static
 * ServiceLocator, which has to be assigned before the first call. The error method goes through
 * ServiceUtil.GenericService, like the designer service.
 */
using System.Web;
using System.Web.Services;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using eDocument.Api.Common;

namespace eDocument.Api.Core.WebServices
{
    /// <summary>
    /// Web service for the server
    /// </summary>
    [WebService(Namespace = "http://tempservice.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ServerService : WebService
    {
        public static IServiceLocator ServiceLocator { get; set; }

        /// <summary>
        /// Web method that saves a Template repo to the database
        /// </summary>
        /// <param name="request">SynchronizeTemplateRepositoryRequest</param>
        /// <returns></returns>
        [WebMethod(EnableSession = false)]
        public SynchronizeTemplateRepositoryResponse SynchronizeTemplateRepository(SynchronizeTemplateRepositoryRequest request)
        {
            // The scope is disposed once Process returns, so the handler and anything it resolved
            // live only for this call.
            using (var scope = ServiceLocator.BeginLifetimeScope())
            {
                var handler = scope.Resolve<SynchronizeTemplateRepositoryHandler>();
                return handler.Process(request);
            }
        }

        [WebMethod(EnableSession = false)]
        public RegisterSynchronizeTemplateRepositoryErrorResponse RegisterSynchronizeTemplateRepositoryError(RegisterSynchronizeTemplateRepositoryErrorRequest request)
        {
            // Uses the same generic delegation as the designer methods, with the error handler as
            // its third type argument.
            return ServiceUtil.GenericService<RegisterSynchronizeTemplateRepositoryErrorRequest, RegisterSynchronizeTemplateRepositoryErrorResponse, RegisterSynchronizeTemplateRepositoryErrorHandler>(request);
        }
    }
}

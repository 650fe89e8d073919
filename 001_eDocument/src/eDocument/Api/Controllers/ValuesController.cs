using System;
using System.Web.Http;
using eDocument.Api.Core;
using eDocument.Controls;
using eDocument.Core.PrefillExecution;
using eDocument.Core.Web;
using eDocument.Server;

namespace eDocument.Api.Controllers
{
    public class ValuesController : ApiController
    {
        /// <summary>
        /// The prefill context of the API's handlers (003's ExecutionContextFactory) over the given core
        /// service, with the licence check and the container of the API's state. The context resolves
        /// from its scope while the prefills run, after this call returns, so the scope is left open.
        /// </summary>
        public class ExecutionContextFactory : IExecutionContextFactory
        {
            private readonly CoreService _service;

            public ExecutionContextFactory(CoreService service)
            {
                _service = service;
            }

            public IExecutionContext CreateContext(ApiUser apiUser, string customerUsername, Guid templateId, ExecutionMode executionMode)
            {
                var scope = Global.State.ServiceLocator.BeginLifetimeScope();
                var factory = new Core.Handlers.Processing.ExecutionContextFactory(_service, scope.Resolve<LicenseHandler>(), scope, Global.State.DbFactory);
                var context = factory.CreateContext(apiUser, customerUsername, templateId, System.Web.HttpContext.Current?.Request);
                context.ExecutionMode = executionMode;
                return context;
            }
        }
    }
}

/*
 * Creates the execution context that executables receive, from the API user, the customer
 * username, the template id and the execution mode.
 */
namespace eDocument.Api.Core
{
    using System;
    using eDocument.Core.PrefillExecution;
    using eDocument.Core.Web;
    using Controls;

    public interface IExecutionContextFactory
    {
        IExecutionContext CreateContext(ApiUser apiUser, string customerUsername, Guid templateId, ExecutionMode executionMode);
    }
}

/*
 * Builds a prefill execution context from a user, a customer, a template id and the current
 * HttpRequest.
 */
using eDocument.Core.Web;
using System;
using System.Web;

namespace eDocument.Api.Core.Handlers.Processing
{
    public interface IExecutionContextFactory
    {
        eDocument.Core.PrefillExecution.IExecutionContext CreateContext(ApiUser apiUser, string customerUsername, Guid templateId, HttpRequest httpRequest);
    }
}

/*
 * Turns unhandled Web API action exceptions into logged 500 responses, and supplies an
 * IHttpActionResult for authentication failures. OnException names a logger after the controller
 * type and logs cancellations at debug level only. For other errors it logs the whole
 * inner-exception chain, then replaces the outcome with a 500 response whose reason phrase is the
 * cleaned, shortened message. AuthenticationFailureResult applies the same cleaning and length cap
 * to its own reason phrase and builds its response when the pipeline executes it.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using System.Web.Http.ExceptionHandling;
using Common.Logging;

namespace eDocument.Core.Web.Filters
{
    public class ApiExceptionFilterAttribute : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext context)
        {
            // determine controller and action names
            var controllerName = context.ActionContext?.ControllerContext?.ControllerDescriptor?.ControllerType?.FullName;
            var actionName = context.ActionContext?.ActionDescriptor?.ActionName;
            // Placeholders keep the logger name and log prefix readable when any link of the
            // descriptor chain is missing.
            if (string.IsNullOrWhiteSpace(controllerName)) controllerName = "[unknown controller]";
            if (string.IsNullOrWhiteSpace(actionName)) actionName = "[unknown action]";

            // create a logger scoped to the specific controller type
            var log = LogManager.GetLogger(controllerName);
            var exception = context.Exception;
            // Cancelled requests are logged at debug level only, and no replacement response is
            // thrown for them.
            if (exception is OperationCanceledException)
            {
                log.Debug(actionName + "(): " + exception.Message, exception);
            }
            else
            {
                log.Error(actionName + "(): " + exception.Message, exception);
                var httpResponseException = exception as HttpResponseException;
                if (httpResponseException != null)
                {
                    if (httpResponseException.Response != null)
                        log.Error($"{httpResponseException.Response.ReasonPhrase} {httpResponseException.Response.StatusCode}");
                }
                // Walks the inner-exception chain: for A wrapping B wrapping C it logs B and then
                // C after A, plus the reason and status of any HttpResponseException met on the
                // way.
                var inner = exception;
                while (inner.InnerException != null)
                {
                    log.Error(inner.InnerException.Message, inner.InnerException);
                    inner = inner.InnerException;
                    httpResponseException = inner as HttpResponseException;
                    if (httpResponseException != null)
                    {
                        if (httpResponseException.Response != null)
                            log.Error($"{httpResponseException.Response.ReasonPhrase} {httpResponseException.Response.StatusCode}");
                    }
                }
                var message = exception.Message;
                // Tabs and line breaks are stripped because the reason phrase travels in the HTTP
                // status line, where line breaks are not allowed.
                message = Regex.Replace(message, @"\t|\n|\r", string.Empty);
                // Capped at 512 characters, so a 600-character message keeps only its first 512.
                if (message.Length > 512)
                {
                    message = message.Substring(0, 512);
                }
                // The body carries the full, uncleaned message; only the reason phrase is cleaned
                // and cut.
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.InternalServerError)
                {
                    Content = new StringContent(exception.Message),
                    ReasonPhrase = message
                });
            }
        }
    }

    public class AuthenticationFailureResult : IHttpActionResult
    {
        public AuthenticationFailureResult(string reasonPhrase, HttpRequestMessage request, HttpStatusCode statusCode = HttpStatusCode.Unauthorized)
        {
            // A null or blank reason leaves ReasonPhrase null, and the null-conditional length
            // check below tolerates that.
            if (!string.IsNullOrWhiteSpace(reasonPhrase))
                ReasonPhrase = Regex.Replace(reasonPhrase, @"\t|\n|\r", string.Empty);
            if(ReasonPhrase?.Length > 512)
                ReasonPhrase = ReasonPhrase.Substring(0, 512);
            Request = request;
            HttpStatusCode = statusCode;
        }

        private HttpStatusCode HttpStatusCode { get; }

        private string ReasonPhrase { get; }

        private HttpRequestMessage Request { get; }

        public Task<HttpResponseMessage> ExecuteAsync(CancellationToken cancellationToken)
        {
            // The response is built synchronously, and the cancellation token is not consulted.
            return Task.FromResult(Execute());
        }

        private HttpResponseMessage Execute()
        {
            var response = new HttpResponseMessage(HttpStatusCode)
            {
                RequestMessage = Request,
                ReasonPhrase = ReasonPhrase
            };
            return response;
        }
    }
}

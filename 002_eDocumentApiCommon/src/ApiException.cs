/*
 * Wraps a status code and a text or JSON body in an HttpResponseException, so Web API sends
 * exactly that response when it is thrown. The body text is also kept as the exception's Message.
 */
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Common
{
    /// <summary>
    /// Ends a request with the given status: Web API sends the response this exception carries.
    /// </summary>
    public class ApiException : HttpResponseException
    {
        private readonly string _message;

        /// <summary>
        /// A null message gives an empty body, and Message then falls back to the base message.
        /// </summary>
        public ApiException(HttpStatusCode statusCode, string message)
            : base(new HttpResponseMessage(statusCode) { Content = new StringContent(message ?? string.Empty, Encoding.UTF8) })
        {
            _message = message;
        }

        /// <summary>
        /// The JSON body is sent as UTF-8 with content type application/json.
        /// </summary>
        public ApiException(HttpStatusCode statusCode, JObject content)
            : base(new HttpResponseMessage(statusCode) { Content = new StringContent(content?.ToString() ?? string.Empty, Encoding.UTF8, "application/json") })
        {
            _message = content?.ToString();
        }

        public HttpStatusCode StatusCode => Response.StatusCode;

        public override string Message => _message ?? base.Message;
    }
}

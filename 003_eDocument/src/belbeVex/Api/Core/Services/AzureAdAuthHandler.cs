using System.Web;
using System.Web.SessionState;
using Common.Logging;
using belbeVex.Api.Common;
using belbeVex.Api.Common.Exceptions;
using belbeVex.Api.Common.Services;
using belbeVex.Core.Web.Filters;
using belbeVex.Core.Web.Token;

namespace belbeVex.Api.Core.Services
{
    /// <summary>
    /// IsReusable is true, so ASP.NET may serve many requests with one instance. Any per-request
    /// state must stay out of fields.
    /// </summary>
    public class AzureAdAuthHandler : IHttpHandler, IRequiresSessionState
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(AzureAdAuthHandler).FullName);

        public void ProcessRequest(HttpContext context)
        {
        }

        public bool IsReusable
        {
            get { return true; }
        }
    }
}

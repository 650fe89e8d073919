/*
 * HTTP handler with session access that writes nothing when a request reaches it.
 */
using System.Web;
using System.Web.SessionState;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Core.Web.Filters;
using eDocument.Core.Web.Token;

namespace eDocument.Api.Core.Services
{
    public class AzureAdAuthHandler : IHttpHandler, IRequiresSessionState
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(AzureAdAuthHandler).FullName);

        public void ProcessRequest(HttpContext context)
        {
        }

        /// <summary>
        /// True lets ASP.NET reuse one instance for many requests.
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }
    }
}

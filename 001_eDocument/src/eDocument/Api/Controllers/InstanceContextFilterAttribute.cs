/*
 * Resolves the workflow instance named by the route's id value, either as a Guid or as a reference
 * id. It then follows that instance to its case and to the flow endpoint that owns the case's
 * current status, and copies the endpoint's identity providers into a response header. The filter
 * never sets a principal or an error result, so it only adds information to the response and never
 * rejects a request.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Filters;
using eDocument.Model;
using Common.Logging;
using eDocument.Server;

namespace eDocument.Api.Controllers
{
    public class InstanceContextFilterAttribute : Attribute, IAuthenticationFilter
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(InstanceContextFilterAttribute).FullName);
        private readonly CoreService _service;

        public bool AllowMultiple => false;

        public InstanceContextFilterAttribute()
        {
            _service = new CoreService();
        }

        public Task AuthenticateAsync(HttpAuthenticationContext context, CancellationToken cancellationToken)
        {
            using (var db = new PriroroContext())
            {
                var refId = (string) context.ActionContext.RequestContext.RouteData.Values["id"];
                // When parsing fails, instanceId stays Guid.Empty, which sends the lookup below to
                // the RefId branch; for example, an id of "ABC-42" is matched against RefId.
                Guid.TryParse(refId, out var instanceId);
                // The RefId branch uses Single, which throws unless exactly one instance matches,
                // so the null check below can only return early for the Guid branch.
                var instance = instanceId != Guid.Empty
                    ? db.Instances.SingleOrDefault(i => i.Id == instanceId)
                    : db.Instances.Single(i => i.RefId == refId);

                if (instance == null)
                {
                    return Task.CompletedTask;
                }

                var @case = db.Cases.FirstOrDefault(c => c.InstanceId == instance.Id);
                if (@case == null)
                {
                    return Task.CompletedTask;
                }

                // Finds the endpoint whose statuses include the case's current status; Single
                // throws if the join yields no endpoint or several.
                var endpoint = (from e in db.FlowEndpoints
                    join status in db.FlowStatuses on e.Id equals status.ParentEndpointId
                    where status.Id == @case.FlowStatusId
                    select e).Single();

                if (endpoint.IdentityProviders != null && !string.IsNullOrWhiteSpace(endpoint.IdentityProviders))
                {
                    HttpContext.Current.Response.Headers.Add("X-priroro-requiredIdentityProviders",
                        endpoint.IdentityProviders);
                }

                Log.DebugFormat("IdentityProviders is '{0}' for endpoint '{1}': ", endpoint.IdentityProviders, endpoint.Name);

                return Task.CompletedTask;
            }
        }

        /// <summary>
        /// No challenge is added, so responses pass through unchanged.
        /// </summary>
        public Task ChallengeAsync(HttpAuthenticationChallengeContext context, CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

    }
}

/*
 * Admits a Web API request only when its header carries a GUID token that exists in the database,
 * belongs to the instance whose RefId equals the route's "id" value, and is at most one day old.
 * The checks run in that order. The first one that fails sets ErrorResult to a 401 and returns, so
 * later lookups are skipped. On success the token row is deleted, which makes each token usable
 * once.
 */
using eDocument.Core.Web.Filters;
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Filters;

namespace eDocument.Api.Controllers
{
    public class OneTimeTokenFilterAttribute : Attribute, IAuthenticationFilter
    {
        /// <summary>
        /// Internal, so other code in the assembly can refer to the same header name.
        /// </summary>
        internal const string HttpHeaderName_XPriroroInstanceToken = "X-PRIRORO-INSTANCE-TOKEN";
        /// <summary>
        /// Only one instance of this filter applies to a given action.
        /// </summary>
        public bool AllowMultiple => false;

        public Task AuthenticateAsync(HttpAuthenticationContext context, CancellationToken cancellationToken)
        {
            IEnumerable<string> headerValues;
            // If the header is repeated, only its first value is checked. If it is absent,
            // headerToken is null.
            var headerToken = context.Request.Headers.TryGetValues(HttpHeaderName_XPriroroInstanceToken, out headerValues) ? headerValues.FirstOrDefault() : null;
            //Verify one-time-token in header
            using (var db = new PriroroContext())
            {
                var guidHeaderToken = Guid.Empty;
                // Guid.TryParse returns false for null, so a missing header also fails here.
                if (!Guid.TryParse(headerToken, out guidHeaderToken))
                {
                    context.ErrorResult = new TokenAuthenticationFilter.AuthenticationFailureResult("Not a valid one-time-token", context.Request, HttpStatusCode.Unauthorized);
                    return Task.CompletedTask;
                }
                var token = db.InstanceToken.SingleOrDefault(t => t.Token == guidHeaderToken);
                if (token == null)
                {
                    context.ErrorResult = new TokenAuthenticationFilter.AuthenticationFailureResult("Token in header not found", context.Request, HttpStatusCode.Unauthorized);
                    return Task.CompletedTask;
                }
                //Check id in routedata
                var routeData = context.ActionContext.RequestContext.RouteData;
                var refId = string.Empty;
                // Without an "id" route value, refId stays empty and the next check rejects the
                // request.
                if (routeData.Values.ContainsKey("id")) refId = routeData.Values["id"] as string;
                if (refId == string.Empty)
                {
                    context.ErrorResult = new TokenAuthenticationFilter.AuthenticationFailureResult("Refid is missing", context.Request, HttpStatusCode.Unauthorized);
                    return Task.CompletedTask;
                }
                // This is a read-only lookup, so the context does not track the instance.
                var instance = db.Instances.AsNoTracking().SingleOrDefault(i => i.RefId == refId);
                if (instance == null)
                {
                    context.ErrorResult = new TokenAuthenticationFilter.AuthenticationFailureResult($"Reference id {refId} does not exist", context.Request, HttpStatusCode.Unauthorized);
                    return Task.CompletedTask;
                }
                // A valid token issued for a different instance is rejected.
                if (token.InstanceId != instance.Id)
                {
                    context.ErrorResult = new TokenAuthenticationFilter.AuthenticationFailureResult("Instance token id does not match instance id", context.Request, HttpStatusCode.Unauthorized);
                    return Task.CompletedTask;
                }
                var tokenCreated = token.CreatedOn;
                // A token created 25 hours ago gives about 1.04 days and is rejected. One created
                // 23 hours ago gives about 0.96 and passes.
                if ((DateTime.Now - tokenCreated).TotalDays > 1)//Less than 1 day
                {
                    context.ErrorResult = new TokenAuthenticationFilter.AuthenticationFailureResult("Token in header has expired", context.Request, HttpStatusCode.Unauthorized);
                    return Task.CompletedTask;
                }
                // Deleting the token before success means a second request with the same header
                // fails at the token lookup.
                db.InstanceToken.Remove(token);
                db.SaveChanges();
            }
            // Success leaves ErrorResult unset and does not change the principal.
            return Task.CompletedTask;
        }

        /// <summary>
        /// No challenge is added to the response.
        /// </summary>
        public Task ChallengeAsync(HttpAuthenticationChallengeContext context, CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }
    }
}

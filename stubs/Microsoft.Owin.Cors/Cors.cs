// Stand-in for Microsoft.Owin.Cors: the CORS middleware. A preflight request is answered here; any
// other request gets the CORS headers and goes on.
using System;
using System.Threading.Tasks;
using System.Web.Cors;
using Microsoft.Owin;
using Microsoft.Owin.Cors;

namespace Microsoft.Owin.Cors
{
    public interface ICorsPolicyProvider
    {
        Task<CorsPolicy> GetCorsPolicyAsync(IOwinRequest request);
    }

    public class CorsPolicyProvider : ICorsPolicyProvider
    {
        public Func<IOwinRequest, Task<CorsPolicy>> PolicyResolver { get; set; } = request => Task.FromResult<CorsPolicy>(null);

        public virtual Task<CorsPolicy> GetCorsPolicyAsync(IOwinRequest request)
        {
            return PolicyResolver(request);
        }
    }

    public class CorsOptions
    {
        public ICorsPolicyProvider PolicyProvider { get; set; }
    }
}

namespace Owin
{
    public static class CorsExtensions
    {
        public static IAppBuilder UseCors(this IAppBuilder app, CorsOptions options)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));
            return app.Use(async (context, next) =>
            {
                var origin = context.Request.Headers["Origin"];
                var policy = origin == null || options.PolicyProvider == null ? null : await options.PolicyProvider.GetCorsPolicyAsync(context.Request);
                if (policy == null)
                {
                    await next();
                    return;
                }
                var corsRequest = new CorsRequestContext
                {
                    Origin = origin,
                    HttpMethod = context.Request.Method,
                    AccessControlRequestMethod = context.Request.Headers["Access-Control-Request-Method"],
                    AccessControlRequestHeaders = context.Request.Headers["Access-Control-Request-Headers"]
                };
                var result = new CorsEngine().EvaluatePolicy(corsRequest, policy);
                if (result.IsValid)
                    foreach (var header in result.ResponseHeaders)
                        context.Response.Headers[header.Key] = header.Value;
                if (corsRequest.IsPreflight)
                {
                    context.Response.StatusCode = result.IsValid ? 200 : 400;
                    return;
                }
                await next();
            });
        }
    }
}

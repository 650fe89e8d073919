// Stand-in for Autofac.WebApi2.Owin: Web API takes its per-request dependency scope from the
// lifetime scope the Autofac middleware opened for the request.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Hosting;
using Autofac;
using Autofac.Integration.WebApi;
using Microsoft.Owin;

namespace Owin
{
    public static class AutofacWebApiAppBuilderExtensions
    {
        public static IAppBuilder UseAutofacWebApi(this IAppBuilder app, HttpConfiguration configuration)
        {
            if (configuration == null) throw new ArgumentNullException(nameof(configuration));
            configuration.MessageHandlers.Insert(0, new RequestScopeHandler());
            return app;
        }

        private class RequestScopeHandler : DelegatingHandler
        {
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                if (request.Properties.TryGetValue(WebApiAppBuilderExtensions.OwinContextKey, out var value) && value is IOwinContext context)
                {
                    var scope = context.Get<ILifetimeScope>(AutofacAppBuilderExtensions.LifetimeScopeKey);
                    // Set here, the scope is not disposed by Web API: the middleware that opened it
                    // disposes it after the request.
                    if (scope != null) request.Properties[HttpPropertyKeys.DependencyScope] = new AutofacWebApiDependencyScope(scope);
                }
                return base.SendAsync(request, cancellationToken);
            }
        }

    }
}

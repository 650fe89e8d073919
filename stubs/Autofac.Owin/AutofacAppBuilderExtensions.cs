// Stand-in for Autofac.Owin: a lifetime scope of the container for each request, kept in the
// request's OWIN environment and disposed when the request has gone through the pipeline.
using System;
using Autofac;
using Microsoft.Owin;

namespace Owin
{
    public static class AutofacAppBuilderExtensions
    {
        public const string LifetimeScopeKey = "autofac:OwinLifetimeScope";

        public static IAppBuilder UseAutofacMiddleware(this IAppBuilder app, ILifetimeScope container)
        {
            if (container == null) throw new ArgumentNullException(nameof(container));
            return app.Use(async (context, next) =>
            {
                using (var scope = container.BeginLifetimeScope())
                {
                    context.Set<ILifetimeScope>(LifetimeScopeKey, scope);
                    await next();
                }
            });
        }
    }
}

// Stand-in for Katana's Microsoft.Owin: the application builder. Each middleware is a function of
// the request context and the rest of the pipeline; the built pipeline ends in "not handled", so
// the host can let System.Web serve what no middleware took.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Owin;
using Owin;

namespace Microsoft.Owin.Builder
{
    public class AppBuilder : IAppBuilder
    {
        /// <summary>
        /// Environment key set by the end of the pipeline when no middleware handled the request.
        /// </summary>
        public const string NotHandledKey = "owin.NotHandled";

        private readonly List<Func<IOwinContext, Func<Task>, Task>> _middleware = new List<Func<IOwinContext, Func<Task>, Task>>();

        public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        public IAppBuilder Use(object middleware, params object[] args)
        {
            var function = middleware as Func<IOwinContext, Func<Task>, Task>;
            if (function == null)
                throw new NotSupportedException("Middleware of type " + middleware?.GetType() + " is not supported.");
            _middleware.Add(function);
            return this;
        }

        public IAppBuilder New()
        {
            var builder = new AppBuilder();
            foreach (var property in Properties) builder.Properties[property.Key] = property.Value;
            return builder;
        }

        public object Build(Type returnType)
        {
            return Build();
        }

        /// <summary>
        /// The pipeline as one function; when every middleware passed the request on, it marks
        /// the context not handled.
        /// </summary>
        public Func<IOwinContext, Task> Build()
        {
            Func<IOwinContext, Task> next = context =>
            {
                context.Set(NotHandledKey, true);
                return Task.CompletedTask;
            };
            for (var i = _middleware.Count - 1; i >= 0; i--)
            {
                var middleware = _middleware[i];
                var rest = next;
                next = context => middleware(context, () => rest(context));
            }
            return next;
        }
    }
}

namespace Owin
{
    public static class AppBuilderUseExtensions
    {
        public static IAppBuilder Use(this IAppBuilder app, Func<IOwinContext, Func<Task>, Task> handler)
        {
            return app.Use((object)handler);
        }

        public static void Run(this IAppBuilder app, Func<IOwinContext, Task> handler)
        {
            app.Use((context, next) => handler(context));
        }
    }

    public static class MapExtensions
    {
        /// <summary>
        /// Requests under pathMatch go to the branch, with the matched part moved to the path base.
        /// </summary>
        public static IAppBuilder Map(this IAppBuilder app, string pathMatch, Action<IAppBuilder> configuration)
        {
            var branchBuilder = (Microsoft.Owin.Builder.AppBuilder)app.New();
            configuration(branchBuilder);
            var branch = branchBuilder.Build();
            var match = new PathString(pathMatch.TrimEnd('/'));
            return app.Use(async (context, next) =>
            {
                if (!context.Request.Path.StartsWithSegments(match, out var remaining))
                {
                    await next();
                    return;
                }
                var pathBase = context.Request.PathBase;
                var path = context.Request.Path;
                context.Request.PathBase = pathBase.Add(match);
                context.Request.Path = remaining;
                try
                {
                    await branch(context);
                }
                finally
                {
                    context.Request.PathBase = pathBase;
                    context.Request.Path = path;
                }
            });
        }
    }
}

namespace Microsoft.Owin.Extensions
{
    /// <summary>
    /// The System.Web stages a middleware can be bound to; this host runs the whole pipeline in
    /// one stage.
    /// </summary>
    public enum PipelineStage
    {
        Authenticate, PostAuthenticate, Authorize, PostAuthorize, ResolveCache, PostResolveCache,
        MapHandler, PostMapHandler, AcquireState, PostAcquireState, PreHandlerExecute
    }
}

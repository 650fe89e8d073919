// Stand-in for Microsoft.Owin.Host.SystemWeb: runs the application's OWIN Startup inside
// System.Web. The Startup class is named by the appSetting "owin:AppStartup", or is the class
// "<assembly name>.Startup" of an application assembly; its Configuration(IAppBuilder) builds the
// pipeline once. Every request then goes through the pipeline; one that no middleware handled
// goes on through System.Web (pages, web services, handlers).
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using System.Web.Compilation;
using Microsoft.Owin;
using Microsoft.Owin.Builder;

namespace Microsoft.Owin.Host.SystemWeb
{
    public sealed class OwinHttpModule : IHttpModule
    {
        private static readonly object Lock = new object();
        private static Func<IOwinContext, Task> _pipeline;

        public void Init(HttpApplication application)
        {
            application.AddOnPostResolveRequestCacheAsync(
                (sender, e, callback, state) => TaskToApm(RunAsync(((HttpApplication)sender).Context), ((HttpApplication)sender).Context, callback, state),
                result => ((Task)result).GetAwaiter().GetResult());
        }

        private static async Task RunAsync(HttpContext httpContext)
        {
            var context = new OwinContext(new HttpContextWrapper(httpContext));
            await GetPipeline()(context);
            if (!context.Get<bool>(AppBuilder.NotHandledKey))
                httpContext.ApplicationInstance.CompleteRequest();
        }

        private static Func<IOwinContext, Task> GetPipeline()
        {
            lock (Lock)
            {
                if (_pipeline != null) return _pipeline;
                var builder = new AppBuilder();
                var startup = FindStartup();
                if (startup != null)
                {
                    var configuration = startup.GetMethod("Configuration", new[] { typeof(global::Owin.IAppBuilder) });
                    configuration.Invoke(configuration.IsStatic ? null : Activator.CreateInstance(startup), new object[] { builder });
                }
                _pipeline = builder.Build();
                return _pipeline;
            }
        }

        private static Type FindStartup()
        {
            var name = ConfigurationManager.AppSettings["owin:AppStartup"];
            var assemblies = BuildManager.GetReferencedAssemblies().Cast<Assembly>().ToList();
            if (!string.IsNullOrWhiteSpace(name))
                return assemblies.Select(a => a.GetType(name, false)).FirstOrDefault(t => t != null) ?? Type.GetType(name, true);
            return assemblies
                .Select(a => a.GetType(a.GetName().Name + ".Startup", false))
                .FirstOrDefault(t => t != null && t.GetMethod("Configuration", new[] { typeof(global::Owin.IAppBuilder) }) != null);
        }

        /// <summary>
        /// The request's pipeline goes on in the callback, on the thread the task ended on: the
        /// request's context is made current there first (Mono's pipeline does not).
        /// </summary>
        private static IAsyncResult TaskToApm(Task task, HttpContext httpContext, AsyncCallback callback, object state)
        {
            var completion = new TaskCompletionSource<object>(state);
            // A pipeline that has already ended goes on in this thread, the callback called before the begin handler
            // returns; from another thread, the callback could resume the request before its begin had returned.
            if (task.IsCompleted)
            {
                if (task.IsFaulted) completion.TrySetException(task.Exception.InnerExceptions);
                else if (task.IsCanceled) completion.TrySetCanceled();
                else completion.TrySetResult(null);
                callback?.Invoke(completion.Task);
                return completion.Task;
            }
            task.ContinueWith(t =>
            {
                HttpContext.Current = httpContext;
                if (t.IsFaulted) completion.TrySetException(t.Exception.InnerExceptions);
                else if (t.IsCanceled) completion.TrySetCanceled();
                else completion.TrySetResult(null);
                callback?.Invoke(completion.Task);
            });
            return completion.Task;
        }

        public void Dispose()
        {
        }
    }
}

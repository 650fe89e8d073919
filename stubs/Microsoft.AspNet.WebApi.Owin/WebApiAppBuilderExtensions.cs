// Stand-in for Microsoft.AspNet.WebApi.Owin: serves an HttpConfiguration from the OWIN pipeline.
// The System.Web request becomes an HttpRequestMessage for the served Web API's HttpServer, and its
// answer is written back; a request that no route matches goes on down the pipeline.
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Hosting;
using System.Web.Http.Routing;
using Microsoft.Owin;

namespace Owin
{
    public static class WebApiAppBuilderExtensions
    {
        /// <summary>Request property holding the IOwinContext of the request.</summary>
        public const string OwinContextKey = "MS_OwinContext";

        public static IAppBuilder UseWebApi(this IAppBuilder builder, HttpConfiguration configuration)
        {
            var invoker = new HttpMessageInvoker(new HttpServer(configuration), false);
            return builder.Use(async (context, next) =>
            {
                var httpContext = context.Get<HttpContextBase>(OwinContext.HttpContextKey);
                var request = CreateRequest(context, httpContext, configuration);
                // The request runs with CancellationToken.None, so a client that disconnects does
                // not cancel the Web API call, unlike Katana's adapter, which passes on the OWIN
                // request's cancellation token.
                var response = await invoker.SendAsync(request, CancellationToken.None);
                if ((int)response.StatusCode == 404 && request.Properties.ContainsKey(HttpPropertyKeys.NoRouteMatched))
                {
                    await next();
                    return;
                }
                await WriteResponse(httpContext.Response, response);
            });
        }

        private static HttpRequestMessage CreateRequest(IOwinContext context, HttpContextBase httpContext, HttpConfiguration configuration)
        {
            var source = httpContext.Request;
            var request = new HttpRequestMessage(new HttpMethod(source.HttpMethod), source.Url);
            if (source.ContentLength > 0 || source.Headers["Transfer-Encoding"] != null)
                request.Content = new StreamContent(source.InputStream);
            foreach (string name in source.Headers)
            {
                var values = source.Headers.GetValues(name);
                if (!request.Headers.TryAddWithoutValidation(name, values) && request.Content != null)
                    request.Content.Headers.TryAddWithoutValidation(name, values);
            }
            request.Properties["MS_HttpContext"] = httpContext;
            request.Properties[OwinContextKey] = context;
            request.SetRequestContext(new HttpRequestContext
            {
                Configuration = configuration,
                Principal = httpContext.User,
                IsLocal = source.IsLocal,
                Url = new UrlHelper(request),
                VirtualPathRoot = string.IsNullOrEmpty(context.Request.PathBase.Value) ? "/" : context.Request.PathBase.Value
            });
            return request;
        }

        private static async Task WriteResponse(HttpResponseBase target, HttpResponseMessage response)
        {
            target.StatusCode = (int)response.StatusCode;
            if (response.ReasonPhrase != null) target.StatusDescription = response.ReasonPhrase;
            foreach (var header in response.Headers)
                foreach (var value in header.Value)
                    target.AppendHeader(header.Key, value);
            if (response.Content == null) return;
            foreach (var header in response.Content.Headers)
            {
                if (header.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) target.ContentType = header.Value.First();
                else if (!header.Key.Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
                    foreach (var value in header.Value) target.AppendHeader(header.Key, value);
            }
            await response.Content.CopyToAsync(target.OutputStream);
        }
    }
}

// Stand-in for Microsoft.AspNet.WebApi.Cors: the CORS attribute of Web API and EnableCors, which
// answers preflight requests and adds the CORS headers to responses through a message handler.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Cors;
using System.Web.Http.Cors;

namespace System.Web.Http.Cors
{
    public interface ICorsPolicyProvider
    {
        Task<CorsPolicy> GetCorsPolicyAsync(HttpRequestMessage request, CancellationToken cancellationToken);
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class EnableCorsAttribute : Attribute, ICorsPolicyProvider
    {
        private readonly CorsPolicy _policy = new CorsPolicy();

        /// <summary>
        /// Each argument is "*" or a comma-separated list.
        /// </summary>
        public EnableCorsAttribute(string origins, string headers, string methods, string exposedHeaders = null)
        {
            Fill(origins, _policy.Origins, () => _policy.AllowAnyOrigin = true);
            Fill(headers, _policy.Headers, () => _policy.AllowAnyHeader = true);
            Fill(methods, _policy.Methods, () => _policy.AllowAnyMethod = true);
            Fill(exposedHeaders, _policy.ExposedHeaders, null);
        }

        private static void Fill(string values, System.Collections.Generic.IList<string> list, Action any)
        {
            // A null or blank origins argument is accepted and leaves the policy allowing no
            // origin, whereas the library's constructor throws ArgumentException for null or empty
            // origins.
            if (string.IsNullOrWhiteSpace(values)) return;
            if (values.Trim() == "*" && any != null) { any(); return; }
            foreach (var value in values.Split(',').Select(v => v.Trim()).Where(v => v.Length > 0)) list.Add(value);
        }

        public System.Collections.Generic.IList<string> Origins => _policy.Origins;

        public bool SupportsCredentials
        {
            get => _policy.SupportsCredentials;
            set => _policy.SupportsCredentials = value;
        }

        public Task<CorsPolicy> GetCorsPolicyAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            return Task.FromResult(_policy);
        }
    }

    internal class CorsMessageHandler : DelegatingHandler
    {
        private readonly ICorsPolicyProvider _provider;

        public CorsMessageHandler(ICorsPolicyProvider provider)
        {
            _provider = provider;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (!request.Headers.Contains("Origin")) return await base.SendAsync(request, cancellationToken);

            var corsRequest = new CorsRequestContext
            {
                Origin = request.Headers.GetValues("Origin").First(),
                HttpMethod = request.Method.Method,
                AccessControlRequestMethod = request.Headers.TryGetValues("Access-Control-Request-Method", out var m) ? m.First() : null,
                AccessControlRequestHeaders = request.Headers.TryGetValues("Access-Control-Request-Headers", out var h) ? string.Join(",", h) : null
            };
            var result = new CorsEngine().EvaluatePolicy(corsRequest, await _provider.GetCorsPolicyAsync(request, cancellationToken));
            var response = corsRequest.IsPreflight
                ? request.CreateResponse(result.IsValid ? HttpStatusCode.OK : HttpStatusCode.BadRequest)
                : await base.SendAsync(request, cancellationToken);
            if (result.IsValid)
                foreach (var header in result.ResponseHeaders)
                    response.Headers.TryAddWithoutValidation(header.Key, header.Value);
            return response;
        }
    }
}

namespace System.Web.Http
{
    public static class CorsHttpConfigurationExtensions
    {
        public static void EnableCors(this HttpConfiguration httpConfiguration, ICorsPolicyProvider defaultPolicyProvider)
        {
            // Only this provider is ever consulted, so EnableCors attributes on controllers and
            // actions are ignored, whereas the library registers an attribute-based provider
            // factory that prefers them over the default.
            httpConfiguration.MessageHandlers.Add(new CorsMessageHandler(defaultPolicyProvider));
        }
    }
}

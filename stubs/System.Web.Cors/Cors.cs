// Stand-in for Microsoft.AspNet.Cors (System.Web.Cors): a CORS policy, and its evaluation for one
// request into the Access-Control-* response headers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace System.Web.Cors
{
    public class CorsPolicy
    {
        public bool AllowAnyHeader { get; set; }
        public bool AllowAnyMethod { get; set; }
        public bool AllowAnyOrigin { get; set; }
        public IList<string> ExposedHeaders { get; } = new List<string>();
        public IList<string> Headers { get; } = new List<string>();
        public IList<string> Methods { get; } = new List<string>();
        public IList<string> Origins { get; } = new List<string>();
        public long? PreflightMaxAge { get; set; }
        public bool SupportsCredentials { get; set; }
    }

    public class CorsRequestContext
    {
        public string Origin { get; set; }
        public string HttpMethod { get; set; }
        public string AccessControlRequestMethod { get; set; }
        public string AccessControlRequestHeaders { get; set; }

        public bool IsPreflight =>
            Origin != null && AccessControlRequestMethod != null && string.Equals(HttpMethod, "OPTIONS", StringComparison.OrdinalIgnoreCase);
    }

    public class CorsResult
    {
        public bool IsValid { get; set; }
        /// <summary>
        /// This stub writes the response headers straight into this dictionary during evaluation,
        /// whereas the library's CorsResult keeps the allowed origin, methods and headers as
        /// properties and builds the headers through ToResponseHeaders().
        /// </summary>
        public IDictionary<string, string> ResponseHeaders { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }

    public class CorsEngine
    {
        /// <summary>
        /// Not valid when the origin, or for a preflight the method or a header, is not allowed.
        /// A policy with credentials names the caller's origin rather than "*".
        /// </summary>
        public CorsResult EvaluatePolicy(CorsRequestContext request, CorsPolicy policy)
        {
            // Neither argument is checked for null, so a null request or policy fails with
            // NullReferenceException, unlike System.Web.Cors, which throws ArgumentNullException.
            var result = new CorsResult();
            if (string.IsNullOrEmpty(request.Origin)) return result;
            var anyOrigin = policy.AllowAnyOrigin || policy.Origins.Contains("*");
            if (!anyOrigin && !policy.Origins.Any(o => string.Equals(o.TrimEnd('/'), request.Origin, StringComparison.OrdinalIgnoreCase)))
                return result;

            result.ResponseHeaders["Access-Control-Allow-Origin"] = anyOrigin && !policy.SupportsCredentials ? "*" : request.Origin;
            if (policy.SupportsCredentials) result.ResponseHeaders["Access-Control-Allow-Credentials"] = "true";

            if (request.IsPreflight)
            {
                var method = request.AccessControlRequestMethod;
                if (!policy.AllowAnyMethod && !policy.Methods.Contains("*") && !policy.Methods.Contains(method, StringComparer.OrdinalIgnoreCase))
                    return result;
                var headers = (request.AccessControlRequestHeaders ?? string.Empty)
                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(h => h.Trim()).ToList();
                if (!policy.AllowAnyHeader && !policy.Headers.Contains("*") && headers.Any(h => !policy.Headers.Contains(h, StringComparer.OrdinalIgnoreCase)))
                    return result;
                result.ResponseHeaders["Access-Control-Allow-Methods"] = method;
                if (headers.Count > 0) result.ResponseHeaders["Access-Control-Allow-Headers"] = string.Join(",", headers);
                if (policy.PreflightMaxAge.HasValue) result.ResponseHeaders["Access-Control-Max-Age"] = policy.PreflightMaxAge.Value.ToString();
            }
            else if (policy.ExposedHeaders.Count > 0)
            {
                result.ResponseHeaders["Access-Control-Expose-Headers"] = string.Join(",", policy.ExposedHeaders);
            }
            result.IsValid = true;
            return result;
        }
    }
}

// Stand-in for Katana's Microsoft.Owin: the request and response of one System.Web request,
// seen the OWIN way (path under the path base, headers, body).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Threading.Tasks;
using System.Web;

namespace Microsoft.Owin
{
    public interface IOwinContext
    {
        IOwinRequest Request { get; }
        IOwinResponse Response { get; }
        IDictionary<string, object> Environment { get; }
        T Get<T>(string key);
        IOwinContext Set<T>(string key, T value);
    }

    public interface IOwinRequest
    {
        IOwinContext Context { get; }
        string Method { get; }
        PathString PathBase { get; set; }
        PathString Path { get; set; }
        Uri Uri { get; }
        NameValueCollection Headers { get; }
        NameValueCollection Query { get; }
        Stream Body { get; }
    }

    public interface IOwinResponse
    {
        IOwinContext Context { get; }
        int StatusCode { get; set; }
        string ContentType { get; set; }
        NameValueCollection Headers { get; }
        Stream Body { get; }
        void Redirect(string location);
        Task WriteAsync(string text);
    }

    public class OwinContext : IOwinContext
    {
        public const string HttpContextKey = "System.Web.HttpContextBase";

        public OwinContext(HttpContextBase httpContext)
        {
            // Only the HttpContextBase entry is put in the environment; the owin.* keys a Katana
            // host fills are absent, so Get on any of them gives the type's default.
            Environment = new Dictionary<string, object> { { HttpContextKey, httpContext } };
            Request = new OwinRequest(this, httpContext);
            Response = new OwinResponse(this, httpContext.Response);
        }

        public IOwinRequest Request { get; }
        public IOwinResponse Response { get; }
        public IDictionary<string, object> Environment { get; }

        public T Get<T>(string key)
        {
            return Environment.TryGetValue(key, out var value) ? (T)value : default(T);
        }

        public IOwinContext Set<T>(string key, T value)
        {
            Environment[key] = value;
            return this;
        }
    }

    internal class OwinRequest : IOwinRequest
    {
        private readonly HttpRequestBase _request;

        public OwinRequest(IOwinContext context, HttpContextBase httpContext)
        {
            Context = context;
            _request = httpContext.Request;
            var appPath = _request.ApplicationPath ?? "/";
            PathBase = new PathString(appPath == "/" ? string.Empty : appPath.TrimEnd('/'));
            var path = _request.Path ?? "/";
            Path = new PathString(path.Length > PathBase.Value.Length ? path.Substring(PathBase.Value.Length) : "/");
        }

        public IOwinContext Context { get; }
        public string Method => _request.HttpMethod;
        public PathString PathBase { get; set; }
        public PathString Path { get; set; }
        public Uri Uri => _request.Url;
        public NameValueCollection Headers => _request.Headers;
        public NameValueCollection Query => _request.QueryString;
        public Stream Body => _request.InputStream;
    }

    internal class OwinResponse : IOwinResponse
    {
        private readonly HttpResponseBase _response;

        public OwinResponse(IOwinContext context, HttpResponseBase response)
        {
            Context = context;
            _response = response;
        }

        public IOwinContext Context { get; }
        public int StatusCode { get => _response.StatusCode; set => _response.StatusCode = value; }
        public string ContentType { get => _response.ContentType; set => _response.ContentType = value; }
        public NameValueCollection Headers => _response.Headers;
        public Stream Body => _response.OutputStream;

        public void Redirect(string location)
        {
            _response.StatusCode = 302;
            _response.RedirectLocation = location;
        }

        public Task WriteAsync(string text)
        {
            // The text goes through HttpResponseBase.Write synchronously in the response's own
            // encoding; Katana encodes it as UTF-8 and writes it to Body asynchronously.
            _response.Write(text);
            return Task.CompletedTask;
        }
    }

    public struct PathString
    {
        public PathString(string value)
        {
            // Any string is accepted here, where Katana's PathString throws ArgumentException for
            // a non-empty value not starting with '/'; ToString also returns Value unescaped.
            Value = value ?? string.Empty;
        }

        public string Value { get; }

        public bool HasValue => !string.IsNullOrEmpty(Value);

        /// <summary>
        /// True when this path is other or lies below it ("/signalr/poll" under "/signalr");
        /// remaining is the rest.
        /// </summary>
        public bool StartsWithSegments(PathString other, out PathString remaining)
        {
            var value = Value ?? string.Empty;
            var prefix = other.Value ?? string.Empty;
            if (value.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) &&
                (value.Length == prefix.Length || value[prefix.Length] == '/'))
            {
                remaining = new PathString(value.Substring(prefix.Length));
                return true;
            }
            remaining = new PathString(string.Empty);
            return false;
        }

        public PathString Add(PathString other) => new PathString((Value ?? string.Empty) + other.Value);

        public override string ToString() => Value;
    }
}

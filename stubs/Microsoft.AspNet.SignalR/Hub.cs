// Stand-in for the SignalR 2 server: the hub a project class derives from, what it sees of the
// caller, and the proxies through which it calls clients.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Dynamic;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Hubs;

namespace Microsoft.AspNet.SignalR
{
    /// <summary>
    /// Unlike the SignalR Hub, this one offers no Groups property.
    /// </summary>
    public abstract class Hub : IHub
    {
        public HubCallerContext Context { get; set; }

        public IHubCallerConnectionContext<dynamic> Clients { get; set; }

        public virtual Task OnConnected() => Task.CompletedTask;

        public virtual Task OnReconnected() => Task.CompletedTask;

        public virtual Task OnDisconnected(bool stopCalled) => Task.CompletedTask;

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }

    public class Cookie
    {
        public Cookie(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public string Value { get; }
    }

    public interface INameValueCollection : IEnumerable<KeyValuePair<string, string>>
    {
        string this[string key] { get; }
        string Get(string key);
        IEnumerable<string> GetValues(string key);
    }

    internal class NameValues : INameValueCollection
    {
        private readonly NameValueCollection _values;

        public NameValues(NameValueCollection values)
        {
            _values = new NameValueCollection(values);
        }

        public string this[string key] => _values[key];
        public string Get(string key) => _values.Get(key);
        public IEnumerable<string> GetValues(string key) => _values.GetValues(key);

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() =>
            _values.AllKeys.Select(k => new KeyValuePair<string, string>(k, _values[k])).GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public interface IRequest
    {
        Uri Url { get; }
        INameValueCollection Headers { get; }
        INameValueCollection QueryString { get; }
        IDictionary<string, Cookie> Cookies { get; }
        IPrincipal User { get; }
    }

    internal class Request : IRequest
    {
        public Request(System.Web.HttpRequestBase request, IPrincipal user)
        {
            Url = request.Url;
            Headers = new NameValues(request.Headers);
            QueryString = new NameValues(request.QueryString);
            Cookies = new Dictionary<string, Cookie>(StringComparer.OrdinalIgnoreCase);
            foreach (string name in request.Cookies)
                if (name != null) Cookies[name] = new Cookie(name, request.Cookies[name]?.Value);
            User = user;
        }

        public Uri Url { get; }
        public INameValueCollection Headers { get; }
        public INameValueCollection QueryString { get; }
        public IDictionary<string, Cookie> Cookies { get; }
        public IPrincipal User { get; }
    }

    public class HubCallerContext
    {
        public HubCallerContext(IRequest request, string connectionId)
        {
            Request = request;
            ConnectionId = connectionId;
        }

        public string ConnectionId { get; }
        public IRequest Request { get; }
        public INameValueCollection Headers => Request.Headers;
        public INameValueCollection QueryString => Request.QueryString;
        public IPrincipal User => Request.User;
    }

    public interface IHubContext
    {
        IHubConnectionContext<dynamic> Clients { get; }
    }
}

namespace Microsoft.AspNet.SignalR.Hubs
{
    public interface IHub : IDisposable
    {
        HubCallerContext Context { get; set; }
        IHubCallerConnectionContext<dynamic> Clients { get; set; }
        Task OnConnected();
        Task OnReconnected();
        Task OnDisconnected(bool stopCalled);
    }

    public interface IHubConnectionContext<T>
    {
        T All { get; }
        T Client(string connectionId);
    }

    public interface IHubCallerConnectionContext<T> : IHubConnectionContext<T>
    {
        T Caller { get; }
    }

    /// <summary>
    /// Calls on the proxy become messages queued for the connections it stands for.
    /// </summary>
    internal class ClientProxy : DynamicObject
    {
        private readonly string _hub;
        private readonly Func<IEnumerable<Connection>> _targets;

        public ClientProxy(string hub, Func<IEnumerable<Connection>> targets)
        {
            _hub = hub;
            _targets = targets;
        }

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            var message = new Newtonsoft.Json.Linq.JObject
            {
                ["H"] = _hub,
                ["M"] = binder.Name,
                ["A"] = Newtonsoft.Json.Linq.JArray.FromObject(args)
            };
            foreach (var connection in _targets()) connection.Enqueue(message);
            result = Task.CompletedTask;
            return true;
        }
    }

    internal class HubConnectionContext : IHubCallerConnectionContext<object>, IHubContext
    {
        private readonly string _hub;
        private readonly string _callerId;

        public HubConnectionContext(string hub, string callerId)
        {
            _hub = hub;
            _callerId = callerId;
        }

        public object All => new ClientProxy(_hub, () => Connections.All.Where(c => c.Hubs.Contains(_hub, StringComparer.OrdinalIgnoreCase)));
        public object Caller => Client(_callerId);
        /// <summary>
        /// A null or empty connectionId matches no connection and the calls are dropped, where the
        /// server throws ArgumentException for it; Caller of a context made with no caller id goes
        /// the same way.
        /// </summary>
        public object Client(string connectionId) => new ClientProxy(_hub, () => Connections.All.Where(c => c.Id == connectionId));

        IHubConnectionContext<dynamic> IHubContext.Clients => this;
    }
}

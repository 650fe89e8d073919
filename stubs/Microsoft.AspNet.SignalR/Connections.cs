// Stand-in for the SignalR 2 server: the live connections, their queued messages, and the
// heartbeat that ends connections no longer heard from.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Hubs;
using Microsoft.AspNet.SignalR.Infrastructure;
using Microsoft.AspNet.SignalR.Transports;
using Newtonsoft.Json.Linq;

namespace Microsoft.AspNet.SignalR.Transports
{
    public interface ITrackingConnection
    {
        string ConnectionId { get; }
        bool IsAlive { get; }
    }

    public interface ITransportHeartbeat
    {
        IList<ITrackingConnection> GetConnections();
    }
}

namespace Microsoft.AspNet.SignalR
{
    internal class Connection : ITrackingConnection
    {
        private readonly Queue<JObject> _messages = new Queue<JObject>();
        private TaskCompletionSource<bool> _signal = new TaskCompletionSource<bool>();
        private long _messageId;

        public Connection(string id, IEnumerable<string> hubs)
        {
            Id = id;
            Hubs = hubs.ToList();
            LastSeen = DateTime.UtcNow;
        }

        public string Id { get; }
        public string ConnectionId => Id;
        public IList<string> Hubs { get; }
        public DateTime LastSeen { get; set; }
        public bool IsPolling { get; set; }

        /// <summary>
        /// A connection is alive while a poll waits or the last request is younger than the
        /// disconnect timeout.
        /// </summary>
        public bool IsAlive => IsPolling || DateTime.UtcNow - LastSeen < Connections.DisconnectTimeout;

        public void Enqueue(JObject message)
        {
            lock (_messages)
            {
                _messages.Enqueue(message);
                _signal.TrySetResult(true);
            }
        }

        /// <summary>
        /// The queued messages, waiting up to timeout for one when there are none; with the new
        /// message id.
        /// </summary>
        public async Task<JObject> TakeAsync(TimeSpan timeout)
        {
            Task wait;
            lock (_messages)
            {
                if (_messages.Count == 0)
                {
                    if (_signal.Task.IsCompleted) _signal = new TaskCompletionSource<bool>();
                    wait = _signal.Task;
                }
                else wait = Task.CompletedTask;
            }
            await Task.WhenAny(wait, Task.Delay(timeout));
            lock (_messages)
            {
                var result = new JObject { ["C"] = "d-" + Interlocked.Increment(ref _messageId), ["M"] = new JArray(_messages) };
                _messages.Clear();
                return result;
            }
        }
    }

    internal static class Connections
    {
        public static TimeSpan PollTimeout => GlobalHost.Configuration.ConnectionTimeout;
        public static TimeSpan DisconnectTimeout => GlobalHost.Configuration.DisconnectTimeout;

        private static readonly ConcurrentDictionary<string, Connection> Live = new ConcurrentDictionary<string, Connection>();
        private static readonly Timer Heartbeat = new Timer(_ => EndSilentConnections(), null, TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(10));

        /// <summary>
        /// Called for a connection that ended: with stopCalled when the client said so.
        /// </summary>
        public static Action<Connection, bool> Disconnected { get; set; }

        public static IEnumerable<Connection> All => Live.Values;

        public static Connection Get(string id) => id != null && Live.TryGetValue(id, out var connection) ? connection : null;

        public static void Add(Connection connection) => Live[connection.Id] = connection;

        public static void Remove(string id, bool stopCalled)
        {
            if (Live.TryRemove(id, out var connection)) Disconnected?.Invoke(connection, stopCalled);
        }

        private static void EndSilentConnections()
        {
            foreach (var connection in Live.Values.Where(c => !c.IsAlive).ToList())
                Remove(connection.Id, false);
        }
    }

    internal class Heartbeat : ITransportHeartbeat
    {
        public IList<ITrackingConnection> GetConnections() => Connections.All.Cast<ITrackingConnection>().ToList();
    }

    public interface IDependencyResolver : IDisposable
    {
        object GetService(Type serviceType);
        IEnumerable<object> GetServices(Type serviceType);
        void Register(Type serviceType, Func<object> activator);
    }

    public class DefaultDependencyResolver : IDependencyResolver
    {
        private readonly ConcurrentDictionary<Type, Func<object>> _activators = new ConcurrentDictionary<Type, Func<object>>();

        public DefaultDependencyResolver()
        {
            var heartbeat = new Heartbeat();
            var connectionManager = new ConnectionManager();
            Register(typeof(ITransportHeartbeat), () => heartbeat);
            Register(typeof(IConnectionManager), () => connectionManager);
        }

        public virtual object GetService(Type serviceType) => _activators.TryGetValue(serviceType, out var activator) ? activator() : null;

        public virtual IEnumerable<object> GetServices(Type serviceType)
        {
            var service = GetService(serviceType);
            return service == null ? Enumerable.Empty<object>() : new[] { service };
        }

        public virtual void Register(Type serviceType, Func<object> activator) => _activators[serviceType] = activator;

        public void Dispose()
        {
        }
    }

    public static class DependencyResolverExtensions
    {
        public static T Resolve<T>(this IDependencyResolver resolver) => (T)resolver.GetService(typeof(T));
    }

    public static class GlobalHost
    {
        private static IDependencyResolver _resolver = new DefaultDependencyResolver();

        public static IDependencyResolver DependencyResolver
        {
            get => _resolver;
            set => _resolver = value ?? throw new ArgumentNullException(nameof(value));
        }

        public static IConnectionManager ConnectionManager => DependencyResolver.Resolve<IConnectionManager>();

        /// <summary>How long a poll is held open and how long a silent connection lives.</summary>
        public static Configuration.IConfigurationManager Configuration { get; } = new Configuration.DefaultConfigurationManager();
    }
}

namespace Microsoft.AspNet.SignalR.Configuration
{
    public interface IConfigurationManager
    {
        TimeSpan ConnectionTimeout { get; set; }
        TimeSpan DisconnectTimeout { get; set; }
    }

    internal class DefaultConfigurationManager : IConfigurationManager
    {
        /// <summary>
        /// The SignalR server's default ConnectionTimeout is 110 seconds, not 30, and its
        /// DisconnectTimeout setter throws for values under six seconds and also moves KeepAlive;
        /// these setters keep any value and change nothing else.
        /// </summary>
        public TimeSpan ConnectionTimeout { get; set; } = TimeSpan.FromSeconds(30);
        public TimeSpan DisconnectTimeout { get; set; } = TimeSpan.FromSeconds(30);
    }
}

namespace Microsoft.AspNet.SignalR.Infrastructure
{
    public interface IConnectionManager
    {
        IHubContext GetHubContext<T>() where T : IHub;
        IHubContext GetHubContext(string hubName);
    }

    internal class ConnectionManager : IConnectionManager
    {
        public IHubContext GetHubContext<T>() where T : IHub => GetHubContext(HubDispatcher.HubName(typeof(T)));

        /// <summary>
        /// Any hub name is accepted here and gives a context whose calls reach the connections that
        /// joined under that name, whereas the server throws when no hub of that name exists.
        /// </summary>
        public IHubContext GetHubContext(string hubName) => new HubConnectionContext(hubName, null);
    }
}

// Stand-in for the SignalR 2 server: answers the requests of the SignalR client protocol
// (negotiate, connect, start, poll, reconnect, send, abort, ping) for the long polling transport,
// and runs the hubs' methods and connection events. WebSockets and server-sent events cannot pass
// the FastCGI host, so negotiate offers neither and their connect is refused.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using Microsoft.AspNet.SignalR.Hubs;
using Microsoft.Owin;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.AspNet.SignalR
{
    internal static class HubDispatcher
    {
        private static readonly Lazy<Dictionary<string, Type>> HubTypes = new Lazy<Dictionary<string, Type>>(FindHubs);

        static HubDispatcher()
        {
            Connections.Disconnected = (connection, stopCalled) =>
            {
                foreach (var hub in connection.Hubs)
                {
                    // As the server does, a hub's failing disconnect is logged and ends neither the others nor the process.
                    try { RunEvent(hub, connection.Id, null, h => h.OnDisconnected(stopCalled)).Wait(); }
                    catch (Exception e) { Console.Error.WriteLine("SignalR: " + hub + ".OnDisconnected of " + connection.Id + " failed: " + (e is AggregateException ? e.InnerException : e)); }
                }
            };
        }

        /// <summary>
        /// The class name is always used, whereas the server takes the name from a HubName
        /// attribute when the class has one.
        /// </summary>
        public static string HubName(Type type) => type.Name;

        private static Dictionary<string, Type> FindHubs()
        {
            var hubs = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types.Where(t => typeof(IHub).IsAssignableFrom(t) && !t.IsAbstract && t.IsClass))
                    hubs[HubName(type)] = type;
            }
            return hubs;
        }

        public static async Task ProcessRequest(IOwinContext context)
        {
            var http = context.Get<HttpContextBase>(OwinContext.HttpContextKey);
            var request = http.Request;
            var operation = context.Request.Path.Value.Trim('/').ToLowerInvariant();
            var transport = request.QueryString["transport"];
            var connectionId = ConnectionIdOf(request.QueryString["connectionToken"]);
            http.Response.ContentType = "application/json";
            http.Response.Cache.SetCacheability(HttpCacheability.NoCache);

            JToken answer;
            switch (operation)
            {
                case "negotiate":
                    answer = Negotiate(context.Request.PathBase.Value, http);
                    break;
                case "ping":
                    answer = new JObject { ["Response"] = "pong" };
                    break;
                case "connect":
                case "reconnect":
                case "poll":
                case "start":
                case "send":
                case "abort":
                    if (transport != "longPolling")
                    {
                        http.Response.StatusCode = 400;
                        await context.Response.WriteAsync("Transport not supported: " + transport);
                        return;
                    }
                    if (connectionId == null)
                    {
                        http.Response.StatusCode = 400;
                        await context.Response.WriteAsync("Missing connection token.");
                        return;
                    }
                    answer = await Transport(operation, connectionId, http);
                    break;
                default:
                    http.Response.StatusCode = 404;
                    return;
            }
            if (answer != null) await context.Response.WriteAsync(answer.ToString(Formatting.None));
        }

        private static string ConnectionIdOf(string connectionToken)
        {
            if (string.IsNullOrEmpty(connectionToken)) return null;
            var colon = connectionToken.IndexOf(':');
            return colon < 0 ? connectionToken : connectionToken.Substring(0, colon);
        }

        private static JObject Negotiate(string url, HttpContextBase http)
        {
            var connectionId = Guid.NewGuid().ToString();
            return new JObject
            {
                ["Url"] = url,
                ["ConnectionToken"] = connectionId + ":" + http.User?.Identity?.Name,
                ["ConnectionId"] = connectionId,
                ["KeepAliveTimeout"] = null,
                ["DisconnectTimeout"] = Connections.DisconnectTimeout.TotalSeconds,
                ["ConnectionTimeout"] = Connections.PollTimeout.TotalSeconds,
                ["TryWebSockets"] = false,
                ["ProtocolVersion"] = http.Request.QueryString["clientProtocol"] ?? "1.5",
                ["TransportConnectTimeout"] = 5.0,
                ["LongPollDelay"] = 0.0
            };
        }

        private static IEnumerable<string> HubsOf(HttpRequestBase request)
        {
            var data = request.QueryString["connectionData"];
            if (string.IsNullOrEmpty(data)) return Enumerable.Empty<string>();
            // Names of hubs that do not exist are dropped and the connection goes on without them,
            // where the server refuses the connection.
            return JArray.Parse(data).Select(h => (string)(h["name"] ?? h["Name"])).Where(n => n != null && HubTypes.Value.ContainsKey(n))
                .Select(n => HubName(HubTypes.Value[n])).ToList();
        }

        private static async Task<JToken> Transport(string operation, string connectionId, HttpContextBase http)
        {
            var request = new Request(http.Request, http.User);
            var connection = Connections.Get(connectionId);
            switch (operation)
            {
                case "connect":
                    Connections.Add(new Connection(connectionId, HubsOf(http.Request)));
                    return new JObject { ["C"] = "d-0", ["S"] = 1, ["M"] = new JArray() };
                case "start":
                    // As the server does for the clients of protocol 1.4 on (delayed start), the hubs' OnConnected runs on
                    // start, which the client waits for, not on connect, which it gives up on after TransportConnectTimeout.
                    foreach (var hub in connection?.Hubs ?? new string[0]) await RunEvent(hub, connectionId, request, h => h.OnConnected());
                    return new JObject { ["Response"] = "started" };
                case "abort":
                    Connections.Remove(connectionId, true);
                    return null;
                case "send":
                    if (connection == null) return new JObject { ["E"] = "The connection is not active." };
                    connection.LastSeen = DateTime.UtcNow;
                    return await Invoke(JObject.Parse(http.Request.Form["data"] ?? DataOfBody(http.Request)), connectionId, request);
                default: // poll, reconnect
                    if (connection == null)
                    {
                        if (operation == "poll") return new JObject { ["D"] = 1, ["M"] = new JArray() };
                        connection = new Connection(connectionId, HubsOf(http.Request));
                        Connections.Add(connection);
                        foreach (var hub in connection.Hubs) await RunEvent(hub, connectionId, request, h => h.OnReconnected());
                    }
                    connection.IsPolling = true;
                    try
                    {
                        return await connection.TakeAsync(Connections.PollTimeout);
                    }
                    finally
                    {
                        connection.IsPolling = false;
                        connection.LastSeen = DateTime.UtcNow;
                    }
            }
        }

        /// <summary>
        /// The "data" of a send posted without a form's Content-Type (as the .NET client does): the body read as one.
        /// </summary>
        private static string DataOfBody(HttpRequestBase request)
        {
            request.InputStream.Position = 0;
            using (var reader = new System.IO.StreamReader(request.InputStream))
                return HttpUtility.ParseQueryString(reader.ReadToEnd())["data"];
        }

        private static IHub CreateHub(string hubName, string connectionId, IRequest request)
        {
            var type = HubTypes.Value[hubName];
            var hub = (IHub)(GlobalHost.DependencyResolver.GetService(type) ?? Activator.CreateInstance(type));
            hub.Context = new HubCallerContext(request, connectionId);
            hub.Clients = new HubConnectionContext(hubName, connectionId);
            return hub;
        }

        private static async Task RunEvent(string hubName, string connectionId, IRequest request, Func<IHub, Task> run)
        {
            using (var hub = CreateHub(hubName, connectionId, request))
                await run(hub);
        }

        /// <summary>
        /// Runs the hub method the client named ({"H","M","A","I"}) and answers with its result
        /// ("R") or error ("E") under the client's invocation id ("I").
        /// </summary>
        private static async Task<JToken> Invoke(JObject call, string connectionId, IRequest request)
        {
            // Caller state sent under S is neither read nor sent back, where the server returns
            // changed state under S in its answer.
            var answer = new JObject { ["I"] = (string)call["I"] };
            try
            {
                var hubName = (string)call["H"];
                var methodName = (string)call["M"];
                var args = (call["A"] as JArray) ?? new JArray();
                if (hubName == null || !HubTypes.Value.ContainsKey(hubName)) throw new InvalidOperationException("No hub named " + hubName + ".");
                var type = HubTypes.Value[hubName];
                var method = type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .FirstOrDefault(m => string.Equals(m.Name, methodName, StringComparison.OrdinalIgnoreCase)
                                         && m.DeclaringType != typeof(Hub) && m.DeclaringType != typeof(object)
                                         && m.GetParameters().Length == args.Count);
                if (method == null) throw new InvalidOperationException("No method " + methodName + " with " + args.Count + " arguments on hub " + hubName + ".");
                var parameters = method.GetParameters().Select((p, i) => args[i].Type == JTokenType.Null ? null : args[i].ToObject(p.ParameterType)).ToArray();

                using (var hub = CreateHub(HubName(type), connectionId, request))
                {
                    var result = method.Invoke(hub, parameters);
                    if (result is Task task)
                    {
                        await task;
                        var resultProperty = task.GetType().GetProperty("Result");
                        result = method.ReturnType.IsGenericType ? resultProperty?.GetValue(task) : null;
                    }
                    if (method.ReturnType != typeof(void) && method.ReturnType != typeof(Task))
                        answer["R"] = result == null ? JValue.CreateNull() : JToken.FromObject(result);
                }
            }
            catch (Exception e)
            {
                var error = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                // The exception's own message always goes to the client, whereas the server sends
                // it only when detailed errors are enabled and otherwise a generic message naming
                // the hub method.
                answer["E"] = error.Message;
            }
            return answer;
        }
    }
}

namespace Owin
{
    public static class OwinExtensions
    {
        /// <summary>
        /// Serves the hubs at the path this branch is mapped to.
        /// </summary>
        public static IAppBuilder RunSignalR(this IAppBuilder builder)
        {
            return builder.Use((context, next) => Microsoft.AspNet.SignalR.HubDispatcher.ProcessRequest(context));
        }
    }
}

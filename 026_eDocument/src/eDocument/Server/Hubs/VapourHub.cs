/*
 * A SignalR hub that ties each VapourClient row, found by its API token, to one live connection
 * and pushes messages to it. OnConnected reads the token header, and Connect stores the connection
 * id and start time. Connect turns away unknown tokens and clients whose stored connection is
 * still alive. OnDisconnected clears the id and stamps the end time. The notify methods get the
 * hub context through GlobalHost, so they can be called outside a hub invocation. SetDbFactory
 * must run before any client connects, because the static _dbFactory is used by every hub
 * instance.
 */
using eDocument.Api.Common;
using eDocument.Model;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Transports;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace eDocument.Server.Hubs
{
    public class VapourHub : Hub, IVapourHub, IApiService
    {
        private static IDbFactory _dbFactory;

        /// <summary>
        /// Returns false without sending when the client has no stored connection id. Otherwise it
        /// sends restartBundle with the bundle id as a string and the bundle token, without
        /// checking whether that connection is still alive.
        /// </summary>
        public static bool NotifyClientOfRestart(Bundle bundle, VapourClient client)
        {
            var isConnected = !String.IsNullOrWhiteSpace(client.ConnectionId);
            if (!isConnected) return false;
            var hubRuntime = GlobalHost.ConnectionManager.GetHubContext<VapourHub>();
            hubRuntime.Clients.Client(client.ConnectionId).restartBundle(new { BundleId = bundle.Id.ToString(), Token = bundle.Token });
            return true;
        }

        /// <summary>
        /// Notifies the client that a Delivery (with all Chunks) has been sent to the server
        /// and the server is ready to process the Chunks.
        /// </summary>
        public void NotifyClientOfDelivery(Guid deliveryId, string connectionId, int processMode)
        {
            // Unlike NotifyClientOfRestart, this checks the live transport heartbeat and throws
            // when the connection is unknown or not alive, so the caller knows the signal was not
            // sent.
            if (string.IsNullOrWhiteSpace(connectionId))
                throw new ArgumentException("connectionId cannot be null or empty");

            var payload = new Payload
            {
                DeliveryId = deliveryId,
                ProcessMode = processMode
            };

            var heartBeat = GlobalHost.DependencyResolver.Resolve<ITransportHeartbeat>();
            var connection = heartBeat.GetConnections().FirstOrDefault(c => c.ConnectionId == connectionId);

            if (connection == null)
                throw new Exception("No connection with id " + connectionId + ".");

            if (!connection.IsAlive)
                throw new Exception("Connection with id " + connectionId + " is not alive.");

            var context = GlobalHost.ConnectionManager.GetHubContext<VapourHub>();

            context.Clients.Client(connectionId).sendSignal(payload);
        }


        /// <summary>
        /// Determines if a client's connection is live in ASP.NET Signal
        /// </summary>
        public bool IsConnectionAlive(string connectionId)
        {
            // Uses the same heartbeat lookup as NotifyClientOfDelivery but returns false instead
            // of throwing; only a blank id throws.
            if (string.IsNullOrWhiteSpace(connectionId))
                throw new ArgumentException("connectionId cannot be null or empty");

            var heartBeat = GlobalHost.DependencyResolver.Resolve<ITransportHeartbeat>();
            var connection = heartBeat.GetConnections().FirstOrDefault(c => c.ConnectionId == connectionId);

            if (connection == null)
                return false;

            if (!connection.IsAlive)
                return false;

            return true;
        }

        public void NotifyClientOfDisconnect(string connectionId)
        {
            // No blank or liveness check is made before sending.
            var context = GlobalHost.ConnectionManager.GetHubContext<VapourHub>();

            context.Clients.Client(connectionId).notifyDisconnected();
        }

        public override Task OnConnected()
        {
            var token = Context.Headers["token"];

            // Client info may be empty in case of the server acting as client.
            var clientInfo = Context.Headers["clientInfo"];

            // Connect does the lookup and any refusal, and base.OnConnected runs in either case.
            Connect(token, clientInfo);

            return base.OnConnected();
        }

        public void Connect(string apiToken, string clientInfo)
        {
            using (var dbCtx = _dbFactory.CreateDbContext())
            {
                // SingleOrDefault throws if two clients share a token.
                var client = dbCtx.VapourClients.Where(vapourClient => vapourClient.Token == apiToken).SingleOrDefault();

                // For an unknown token the caller is told and nothing is saved.
                if (client == null)
                {
                    Task.Run(() => Clients.Caller.notifyInvalidToken());
                    return;
                }

                // A stored id whose heartbeat connection is still alive is kept, and the new
                // caller is told it is already connected. A stale id, with no connection or a dead
                // one, is overwritten below.
                if (!string.IsNullOrWhiteSpace(client.ConnectionId))
                {
                    var heartBeat = GlobalHost.DependencyResolver.Resolve<ITransportHeartbeat>();

                    var connection = heartBeat.GetConnections().FirstOrDefault(c => c.ConnectionId == client.ConnectionId);

                    if (connection != null)
                        if (connection.IsAlive)
                        {
                            Task.Run(() => Clients.Caller.notifyAlreadyConnected());
                            return;
                        }
                }

                // Claims the client for this connection and clears the end time left by any
                // earlier disconnect.
                client.ConnectionId = Context.ConnectionId;
                client.ConnectionStartedOn = DateTime.Now;
                client.ConnectionEndedOn = null;
                client.ConnectedClientInfo = clientInfo;

                dbCtx.SaveChanges();
            }
        }

        public override Task OnDisconnected(bool stopCalled)
        {
            using (var dbCtx = _dbFactory.CreateDbContext())
            {
                // A connection refused in Connect was never stored, so no client is found and
                // nothing is saved.
                var client =
                    dbCtx.VapourClients.Where(
                            vapourClient => vapourClient.ConnectionId == Context.ConnectionId)
                        .SingleOrDefault();

                if (client == null)
                    return base.OnDisconnected(stopCalled);

                SetConnectionAsStoppedInDatabase(client);

                dbCtx.SaveChanges();
            }

            return base.OnDisconnected(stopCalled);
        }

        /// <summary>
        /// Only changes the entity; the caller must call SaveChanges on the context that loaded it.
        /// </summary>
        public void SetConnectionAsStoppedInDatabase(VapourClient client)
        {
            client.ConnectionId = null;
            client.ConnectionEndedOn = DateTime.Now;
        }

        public static void SetDbFactory(IDbFactory dbFactory)
        {
            // A null factory throws ArgumentNullException.
            _dbFactory = dbFactory ?? throw new ArgumentNullException("dbFactory");
        }

        /// <summary>
        /// The body of the sendSignal message that NotifyClientOfDelivery sends.
        /// </summary>
        public class Payload
        {
            public Guid DeliveryId { get; internal set; }

            public int ProcessMode { get; set; }
        }

    }
}

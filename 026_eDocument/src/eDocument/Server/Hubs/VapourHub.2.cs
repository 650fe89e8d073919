using System;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using eDocument.Model;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Transports;

namespace eDocument.Core.Web.Hubs
{
    public class VapourHub : Hub
    {
        public class Payload
        {
            public Guid DeliveryId { get; internal set; }
            public int ProcessMode { get; set; }
        }

        /// <summary>
        /// Returns false without sending anything when the client has no recorded connection id; a
        /// true result only means the message was queued.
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
        /// Throws instead of returning false when the id is blank, unknown to the heartbeat, or not
        /// alive, so callers must handle the exception.
        /// </summary>
        public static void NotifyClientOfDelivery(Guid deliveryId, string connectionId, int processMode)
        {
            if (string.IsNullOrWhiteSpace(connectionId)) throw new ArgumentException("connectionId cannot be null or empty");
            var payload = new Payload { DeliveryId = deliveryId, ProcessMode = processMode};
            var heartbeat = GlobalHost.DependencyResolver.Resolve<ITransportHeartbeat>();
            var connection = heartbeat.GetConnections().FirstOrDefault(c => c.ConnectionId == connectionId);
            if (connection == null) throw new Exception("No connection with id " + connectionId + ".");
            if (!connection.IsAlive) throw new Exception("Connection with id " + connectionId + " is not alive.");
            var hubRuntime = GlobalHost.ConnectionManager.GetHubContext<VapourHub>();
            hubRuntime.Clients.Client(connectionId).sendSignal(payload);
        }

        /// <summary>
        /// Same lookup as NotifyClientOfDelivery, but it reports false instead of throwing for an
        /// unknown or dead connection.
        /// </summary>
        public static bool IsConnectionAlive(string connectionId)
        {
            if (string.IsNullOrWhiteSpace(connectionId)) throw new ArgumentException("connectionId cannot be null or empty");
            var heartbeat = GlobalHost.DependencyResolver.Resolve<ITransportHeartbeat>();
            var connection = heartbeat.GetConnections().FirstOrDefault(c => c.ConnectionId == connectionId);
            if (connection == null) return false;
            if (!connection.IsAlive) return false;
            return true;
        }

        /// <summary>
        /// No connection id check is made here, unlike the other notify methods.
        /// </summary>
        public static void NotifyClientOfDisconnect(string connectionId)
        {
            var hubRuntime = GlobalHost.ConnectionManager.GetHubContext<VapourHub>();
            hubRuntime.Clients.Client(connectionId).notifyDisconnected();

        }


        //Api records that a client connection has opened.
        public override Task OnConnected()
        {

            var apiToken = Context.Headers["token"];
            var clientInfo = Context.Headers["clientInfo"];
            using (var db = new PriroroContext())
            {
                // SingleOrDefault throws if more than one client shares the token, so tokens must
                // be unique.
                var client = db.VapourClients.SingleOrDefault(vapourClient => vapourClient.Token == apiToken);
                if (client == null)
                {
                    //This ApiToken doesn't match one in the DB. Notify the client using the connection ID:
                    //The client will log this and update its settings to stop using this token.

                    //We're using Task.Run so that this is dropped on the floor as this parent method isn't
                    //async, it just returns a Task
                    Task.Run(() => Clients.Caller.notifyInvalidToken());
                    // The connection is still accepted; the invalid token is only reported to the
                    // caller and nothing is saved.
                    return base.OnConnected();
                }
                if (!String.IsNullOrWhiteSpace(client.ConnectionId))
                {
                    var heartbeat = GlobalHost.DependencyResolver.Resolve<ITransportHeartbeat>();
                    var connection = heartbeat
                        .GetConnections()
                        .FirstOrDefault(c => c.ConnectionId == client.ConnectionId);
                    // A stored id whose connection is gone or no longer alive is treated as stale,
                    // and the new connection replaces it below.
                    if (connection != null && connection.IsAlive)
                    {
                        //There is already another connection associated with this token so tell this client to 
                        //disconnect.

                        //We're using Task.Run so that this is dropped on the floor as this parent method isn't
                        //async, it just returns a Task
                        Task.Run(() => Clients.Caller.notifyAlreadyConnected());
                        return base.OnConnected();
                    }
                }

                client.ConnectionId = Context.ConnectionId;
                client.ConnectionStartedOn = DateTime.Now;
                // Clearing the end time marks the client as connected again after an earlier
                // disconnect.
                client.ConnectionEndedOn = null; 
                client.ConnectedClientInfo = clientInfo;
                db.SaveChanges();
            }
            return base.OnConnected();
        }

        //API records that a client connection has closed.
        public override Task OnDisconnected(bool stopCalled)
        {
            using (var db = new PriroroContext())
            {
                // Only a connection that was recorded in OnConnected matches here; rejected
                // callers never stored their id and are ignored.
                var client = db.VapourClients.SingleOrDefault(vapourClient => vapourClient.ConnectionId == Context.ConnectionId);
                if (client == null) return base.OnDisconnected(stopCalled);
                SetConnectionAsStoppedInDatabase(client);
                db.SaveChanges();
            }
            return base.OnDisconnected(stopCalled);
        }

        /// <summary>
        /// Changes only the entity; the caller must call SaveChanges for the change to persist.
        /// </summary>
        public static void SetConnectionAsStoppedInDatabase(VapourClient client)
        {
            client.ConnectionId = null;
            client.ConnectionEndedOn = DateTime.Now;
        }
    }
}

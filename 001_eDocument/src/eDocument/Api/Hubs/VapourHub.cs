/*
 * Links each SignalR connection to a VapourClient database row identified by the "token" request
 * header, and pushes messages to clients through their stored connection id. OnConnected checks
 * the token. It notifies the caller if the token is unknown or the row already holds a connection.
 * Otherwise it records the connection id, start time and the "clientInfo" header. OnDisconnected
 * finds the row by connection id and clears it. NotifyClientOfDelivery can only reach clients
 * whose rows currently hold a connection id.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using eDocument.Model;
using Microsoft.AspNet.SignalR;

namespace eDocument.Api.Hubs
{
    public class VapourHub : Hub
    {
        public class Payload
        {
            public Guid DeliveryId { get; internal set; }
        }

        /// <summary>
        /// Returns false without sending when the client row has no connection id. True means the
        /// signal was sent to that connection, not that it was received.
        /// </summary>
        public static bool NotifyClientOfDelivery(InstanceOnFormBox instanceOnFormBox, VapourClient client)
        {
            if (string.IsNullOrWhiteSpace(client.ConnectionId))
            {
                return false;
            }
            var payload = new Payload { DeliveryId = instanceOnFormBox.DeliveryId };
            var context = GlobalHost.ConnectionManager.GetHubContext<VapourHub>();
            // sendSignal is resolved dynamically, and the client receives an object carrying only
            // the DeliveryId.
            context.Clients.Client(client.ConnectionId).sendSignal(payload);
            return true;
        }

        public static void NotifyClientOfDisconnect(string connectionId)
        {
            var context = GlobalHost.ConnectionManager.GetHubContext<VapourHub>();
            context.Clients.Client(connectionId).notifyDisconnected();
        }

        public override Task OnConnected()
        {
            var apiToken = Context.Headers["token"];
            var info = Context.Headers["clientInfo"];
            using (var ctx = new PriroroContext())
            {
                // SingleOrDefault throws if more than one row has the same token, so each token
                // must match at most one row.
                var client = ctx.VapourClients.Where(vapourClient => vapourClient.Token == apiToken).SingleOrDefault();
                if (client == null)
                {
                    // The caller is notified, but this method does not close the connection.
                    Task.Run(() => Clients.Caller.notifyInvalidToken());
                    return base.OnConnected();
                }
                // A non-empty ConnectionId means another connection already owns this client, so
                // the row is left unchanged for the new one.
                if (!string.IsNullOrWhiteSpace(client.ConnectionId))
                {
                    Task.Run(() => Clients.Caller.notifyAlreadyConnected());
                    return base.OnConnected();
                }
                client.ConnectionId = Context.ConnectionId;
                client.ConnectionStartedOn = DateTime.Now;
                client.ConnectionEndedOn = null;
                client.ConnectedClientInfo = info;
                ctx.SaveChanges();
            }
            return base.OnConnected();
        }

        public override Task OnDisconnected(bool stopCalled)
        {
            using (var ctx = new PriroroContext())
            {
                // Rejected connections never stored their id, so they match no row here and
                // nothing is written.
                var client = ctx.VapourClients.Where(vapourClient => vapourClient.ConnectionId == this.Context.ConnectionId).SingleOrDefault();
                if (client == null)
                {
                    return base.OnDisconnected(stopCalled);
                }
                SetConnectionAsStoppedInDatabase(client);
                ctx.SaveChanges();
            }
            return base.OnDisconnected(stopCalled);
        }

        /// <summary>
        /// This only changes the entity in memory, so the caller must save the context for the
        /// change to persist.
        /// </summary>
        public static void SetConnectionAsStoppedInDatabase(VapourClient client)
        {
            client.ConnectionId = null;
            client.ConnectionEndedOn = DateTime.Now;
        }
    }
}

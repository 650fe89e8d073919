using System;
using eDocument.Api.Common;

namespace eDocument.Server
{
    /// <summary>
    /// What the processing (SendToVapourAction) asks of the agents' hub (Hubs.VapourHub): signal a client
    /// over its live connection. An IApiService, so the API's container hands the hub to the actions.
    /// </summary>
    public interface IVapourHub : IApiService
    {
        void NotifyClientOfDelivery(Guid deliveryId, string connectionId, int processMode);

        bool IsConnectionAlive(string connectionId);

        void NotifyClientOfDisconnect(string connectionId);
    }
}

using System;

namespace eDocument.Api.Common
{
    /// <summary>
    /// The SignalR hub of the on-premises Vapour clients, as the send action hands a delivery to the
    /// connected client.
    /// </summary>
    public interface IVapourHub
    {
        void NotifyClientOfDelivery(Guid deliveryId, string connectionId, int processMode);
    }
}

/*
 * Contract for per-instance VapourItems: reading them, and changing them through a callback.
 */
using System;

namespace eDocument.Api.Core
{
    public interface IVapourItemsContainer
    {
        VapourItems ForInstanceId(Guid instanceId);
        void SetItem(Guid instanceId, Action<VapourItems> setAction);
    }
}

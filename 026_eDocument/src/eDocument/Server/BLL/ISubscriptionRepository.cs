using System;
using eDocument.Api.Common;
using eDocument.Model;

namespace eDocument.Server.BLL
{
    public interface ISubscriptionRepository
    {
        /// <summary>
        /// Looks up one subscription by id.
        /// </summary>
        Subscription GetById(Guid id);
    }
}

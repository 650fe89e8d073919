/*
 * Loads one Subscription by its id.
 */
using System;
using eDocument.Api.Common;
using eDocument.Model;

namespace eDocument.Server.BLL
{
    public interface ISubscriptionRepository
    {
        global::eDocument.Model.Subscription GetById(Guid id);
    }
}

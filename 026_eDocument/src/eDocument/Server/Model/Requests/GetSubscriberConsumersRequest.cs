/*
 * Core service request carrying a consumer ID and a username, used to look up subscriber
 * consumers.
 */
using System;
using eDocument.Model;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Requests
{
    public class GetSubscriberConsumersRequest : CoreServiceRequest
    {
        public Guid ConsumerID { get; set; }
        public string Username { get; set; }
    }
}

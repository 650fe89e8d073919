/*
 * Core service request carrying the ID of one flow rule to fetch.
 */
using System;
using eDocument.Model;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Requests
{
    public class GetFlowRuleRequest : CoreServiceRequest
    {
        public Guid FlowRuleID { get; set; }
    }
}

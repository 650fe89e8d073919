/*
 * Request carrying the status whose outgoing flow rules are wanted.
 */
using System;
using eDocument.Model;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Requests
{
    public class GetFlowRulesRequest : Request
    {
        public Guid FromFlowStatusId { get; set; }
    }
}

/*
 * Returns the workflow history of one document instance. It finds the flow object for the instance
 * id, joins that object's history rows to the endpoints they left from, and orders them by
 * creation time. Each call opens and disposes its own database context.
 */
using System;
using eDocument.Api.Common;
using eDocument.Core.Model;
using eDocument.Model;
using System.Collections.Generic;
using System.Linq;
using Action = eDocument.Model.Action;
using FlowHistory = eDocument.Core.Model.FlowHistory;

namespace eDocument.Server.BLL.Flow
{
    public class FlowHistoryRepository : IApiService
    {
		private readonly IDbFactory _dbFactory;

		public FlowHistoryRepository(IDbFactory dbFactory)
        {
			_dbFactory = dbFactory;
		}

		public IEnumerable<global::eDocument.Core.Model.FlowHistory> GetByInstanceId(Guid instanceId)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                // SingleOrDefault throws if more than one flow object has this instance id.
                var flowObject = db.FlowObjects.SingleOrDefault(o => o.InstanceId == instanceId);
                // A null return means the instance is unknown, which callers must tell apart from
                // an empty list for an instance with no history yet.
                if (flowObject == null)
                    return null;

                // The inner join drops history rows whose FromFlowEndpointId matches no endpoint.
                // ToList runs the query before the context is disposed.
                var flowHistories = (from h in db.FlowHistory
                                join fromEndpoint in db.FlowEndpoints
                                    on h.FromFlowEndpointId equals fromEndpoint.Id
                                where h.FlowObjectId == flowObject.Id
                                orderby h.CreatedOn
                                select new global::eDocument.Core.Model.FlowHistory()
                                {
                                    ExecutedOn = h.CreatedOn,
                                    FromEndpointCaption = fromEndpoint.Caption,
                                    FromEndpointName = fromEndpoint.Name,
                                    RuleType = h.FlowRuleType
                                }).ToList();

                return flowHistories;
            }
        }
    }
}

/*
 * Reads one instance's flow history, oldest first. Each entry gives when it ran, the rule type,
 * and the endpoint it left from.
 */
using eDocument.Core.Model;
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace eDocument.Server.BLL.Flow
{
    internal static class FlowHistory
    {
        public static IEnumerable<eDocument.Core.Model.FlowHistory> GetByInstanceId(Guid instanceId)
        {
            using(var context = new PriroroContext())
            {
                // SingleOrDefault throws when several flow objects share this instance id. Null
                // means no flow object, while an empty list means a flow object without history.
                var flowObject = context.FlowObjects.SingleOrDefault(o => o.InstanceId == instanceId);
                if(flowObject == null) return null;

                var history = from h in context.FlowHistory
                              join fromEndpoint in context.FlowEndpoints on h.FromFlowEndpointId equals fromEndpoint.Id
                              where h.FlowObjectId == flowObject.Id
                              orderby h.CreatedOn
                              select new eDocument.Core.Model.FlowHistory
                              {
                                  ExecutedOn = h.CreatedOn,
                                  FromEndpointCaption = fromEndpoint.Caption,
                                  FromEndpointName = fromEndpoint.Name,
                                  RuleType = h.FlowRuleType
                              };

                // ToList runs the query before the context is disposed. The inner join drops
                // history rows whose from-endpoint is missing.
                return history.ToList();
            }
        }
    }
}

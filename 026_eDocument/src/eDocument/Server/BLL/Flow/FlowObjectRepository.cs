/*
 * Reads and writes the flow object kept for an instance. GetByInstanceId maps the stored row to
 * the server model and takes the current endpoint from the current status. HasFlowObject is a null
 * test on that result. Update creates the row when needed and then stores the current username.
 */
using System;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Model;
using Common.Logging;

namespace eDocument.Server.BLL.Flow
{
    public class FlowObjectRepository
        : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private static readonly ILog Log = LogManager.GetLogger(typeof(FlowObjectRepository).FullName);

        public FlowObjectRepository(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }

        public Server.Model.FlowObject GetByInstanceId(Guid instanceId)
        {
            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                Server.Model.FlowObject rowFlowObject = null;

                Log.Debug("flowObjectDal.GetByEDocumentInstanceID(eDocumentInstanceID) start");
                // SingleOrDefault throws if more than one flow object exists for the instance;
                // none gives a null result.
                eDocument.Model.FlowObject row = db.FlowObjects.SingleOrDefault(o => o.InstanceId == instanceId);
                if (row != null)
                {
                    Log.Debug("flowObject-row != null");
                    rowFlowObject = new Server.Model.FlowObject();
                    // The status row must exist, or Single throws; its parent endpoint becomes
                    // CurrentEndpointID.
                    eDocument.Model.FlowStatus mFlowStatus = db.FlowStatuses.AsNoTracking().Single(x => x.Id == row.CurrentFlowStatusId);
                    rowFlowObject.CurrentEndpointID = mFlowStatus.ParentEndpointId;
                    rowFlowObject.CurrentFlowStatusID = row.CurrentFlowStatusId;
                    rowFlowObject.eDocumentInstanceID = row.InstanceId;
                    rowFlowObject.FlowObjectID = row.Id;
                    rowFlowObject.UpdatedOn = row.UpdatedOn;
                }

                return rowFlowObject;
            }
        }

        /// <summary>
        /// Runs a full GetByInstanceId, including the status lookup.
        /// </summary>
        public bool HasFlowObject(Guid instanceId)
        {
            Server.Model.FlowObject flowObject = GetByInstanceId(instanceId);
            if (flowObject == null)
                return false;

            return true;
        }

        public void Update(Guid instanceId, IFlowObject contextFlowObject)
        {
            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                // A new row gets only the instance id, and on both paths CurrentUsername is the
                // only value changed.
                eDocument.Model.FlowObject row = db.FlowObjects.SingleOrDefault(x => x.InstanceId == instanceId);

                if (row == null)
                {
                    row = new eDocument.Model.FlowObject();
                    row.InstanceId = instanceId;
                    db.FlowObjects.Add(row);
                }
                row.CurrentUsername = contextFlowObject.CurrentUsername;

                db.SaveChanges();
            }
        }
    }
}

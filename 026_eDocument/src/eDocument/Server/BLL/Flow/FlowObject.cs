/*
 * Builds the model view of an instance's flow object from its DAL row, adding the current endpoint
 * taken from the current flow status. HasFlowObject answers existence through that same lookup,
 * and both return null or false when no row exists.
 */
using eDocument.Server.DAL.Flow;
using static eDocument.Server.Model.eDocumentDataSet;
using Model = eDocument.Server.Model;
using Common.Logging;
using System;

namespace eDocument.Server.BLL.Flow
{
	internal class FlowObject
	{
		static readonly ILog log = LogManager.GetLogger(typeof(FlowObject).FullName);

		public Model.FlowObject GetByEdocumentInstanceID(Guid eDocumentInstanceID)
		{
			DAL.Flow.FlowObject flowObjectDal = new DAL.Flow.FlowObject();
			FlowObjectRow flowObject = null;
			Model.FlowObject flowObjectModel = null;
			log.Debug("flowObjectDal.GetByEDocumentInstanceID(eDocumentInstanceID) start");
			flowObject = flowObjectDal.GetByEDocumentInstanceID(eDocumentInstanceID);
			if(flowObject != null)
			{
				log.Debug("flowObject-row != null");
				flowObjectModel = new Model.FlowObject();
				DAL.Flow.FlowStatus flowStatusDal = new DAL.Flow.FlowStatus();
				// A second query is needed because the flow object row stores only the current
				// status id; the endpoint is that status's ParentEndpointId.
				Model.eDocumentDataSet.FlowStatusRow flowStatusRow = flowStatusDal.GetByFlowStatusID(flowObject.CurrentFlowStatusID);
				flowObjectModel.CurrentEndpointID = flowStatusRow.ParentEndpointId;
				flowObjectModel.CurrentFlowStatusID = flowObject.CurrentFlowStatusID;
				flowObjectModel.eDocumentInstanceID = flowObject.eDocumentInstanceID;
				flowObjectModel.FlowObjectID = flowObject.FlowObjectID;
				flowObjectModel.UpdatedOn = flowObject.UpdatedOn;
			}
			return flowObjectModel;
		}

		public bool HasFlowObject(Guid eDocumentInstanceID)
		{
			// Runs the full lookup, status query included, only to test for null.
			Model.FlowObject flowObject = GetByEdocumentInstanceID(eDocumentInstanceID);
			if(flowObject == null) return false;
			return true;
		}
	}
}

/*
 * Returns the flow history of one document instance. Process finds the instance's flow object and
 * loads that object's FlowHistoryView rows into a dataset. It then copies each row into a model
 * FlowHistory through Fill. An instance without a flow object fails; one with no history succeeds
 * without filling the array.
 */
namespace eDocument.Server.BLL.AbstractionLayer
{
    using eDocument.Server.BLL.Flow;
    using eDocument.Server.DAL.Flow;
    using eDocument.Server.Model;
    using eDocument.Server.Model.Requests;
    using eDocument.Server.Model.Responses;

    /// <summary>
    /// This handler will process and handle the request and then create the response obejct the GetFlowHistoryRequest
    /// </summary>
    internal sealed class GetFlowHistoryHandler : Handler<GetFlowHistoryRequest, GetFlowHistoryResponse>
    {
        /// <summary>
        /// Process the FlowHistory requests
        /// </summary>
        /// <param name="request">Request with data used for execution of the request.</param>
        /// <returns>Response containing the result of the execution.</returns>
        public override GetFlowHistoryResponse Process(GetFlowHistoryRequest request)
        {
            // Create Instances of classes.
            global::eDocument.Server.DAL.Flow.FlowHistory flowHistoryBLL = new global::eDocument.Server.DAL.Flow.FlowHistory();
            // Both lookups go through DAL classes. The flow object is resolved first, because
            // history rows are keyed by FlowObjectID, not by instance id.
            global::eDocument.Server.DAL.Flow.FlowObject flowObject = new global::eDocument.Server.DAL.Flow.FlowObject();

            // Get Flowobject using eDocumentInstanceID
            eDocumentDataSet.FlowObjectRow flowObjectRow = flowObject.GetByEDocumentInstanceID(request.EDocumentInstanceID);

            // If no flowobjects returns fail
            if (flowObjectRow == null)
            {
                // Failure carries the message key and the requested instance id as its argument.
                return this.Fail("instance_has_no_flowobject", request.EDocumentInstanceID);
            }

            // Get fopwhistory dataset with flowobjectid
            eDocumentDataSet dataSet = flowHistoryBLL.GetByFlowObjectId(flowObjectRow.FlowObjectID);

            // If rows in flowhistory dataset returns all fowhistorys
            if (dataSet.FlowHistoryView.Count != 0)
            {
                // Fill allokation with length of flowhistoryrows
                this.Response.FlowHistory = new eDocument.Server.Model.FlowHistory[dataSet.FlowHistoryView.Count];
                // Element i is filled from view row i, so the response keeps the order the view
                // returned; three rows give an array of three.
                for (int i = 0; i < dataSet.FlowHistoryView.Count; i++)
                {
                    // Create new instance of flowhistory object
                    this.Response.FlowHistory[i] = new eDocument.Server.Model.FlowHistory();

                    // Fill the flowhistory object with data
                    this.Response.FlowHistory[i].Fill(dataSet.FlowHistoryView[i]);
                }
            }

            // Return response
            this.Success();
            // Success is reported even when the view was empty; in that case this method never
            // assigns Response.FlowHistory.
            return this.Response;
        }
    }
}

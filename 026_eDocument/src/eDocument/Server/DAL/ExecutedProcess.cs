/*
 * Gives typed access to the ExecutedProcess table, which records the timings, the consumers
 * involved and the instance of each process run.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table ExecutedProcess for the business layer and the services.
    /// </summary>
    public class ExecutedProcess : BaseComponent
    {
        private const string Select = "SELECT ExecutedProcessID, ProcessStartedOn, ProcessEndedOn, ResponseItemLoadingStartedOn, ResponseItemLoadingEndedOn, ActionExecutionStartedOn, ActionExecutionEndedOn, ExecutionRequestedByConsumerID, ProcessOwnerConsumerID, eDocumentInstanceID, ProcessID, Text, EndpointName, ProcessName FROM [ExecutedProcess]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "ExecutedProcess");
        }

        public eDocumentDataSet GetByEDocumentInstanceID(Guid eDocumentInstanceID)
        {
            // Returns every executed process recorded for one eDocument instance.
            return Fill("ExecutedProcess", Select + " WHERE eDocumentInstanceID = @eDocumentInstanceID", P("@eDocumentInstanceID", eDocumentInstanceID));
        }
    }
}

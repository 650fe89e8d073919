/*
 * Reads the ExecutedProcessListItem view, which joins each run with its process, consumer,
 * template and instance details.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads the view ExecutedProcessListItem for the business layer and the services.
    /// </summary>
    public class ExecutedProcessListItem : BaseComponent
    {
        private const string Select = "SELECT ExecutedProcessID, ExecutionRequestedByConsumerID, ProcessOwnerConsumerID, eDocumentInstanceID, ProcessID, ResponseItemLoadingEndedOn, ResponseItemLoadingStartedOn, ProcessStartedOn, ProcessEndedOn, ActionExecutionStartedOn, ActionExecutionEndedOn, ProcessName, ProcessComment, ConsumerUsername, ConsumerName, eDocumentTemplateVersionID, eDocumentTemplateID, eDocumentTemplateName, eDocumentInstanceCreatedOn, eDocumentInstanceSavedOn, eDocumentInstanceSubmittedOn, eDocumentInstanceReferenceNumber, eDocumentTemplateVersionVersion, Text FROM [ExecutedProcessListItem]";

        public eDocumentDataSet GetByReferenceNumber(string referenceNumber)
        {
            // Filters on the instance reference number that the view carries, so runs are found by
            // reference number instead of by instance id.
            return Fill("ExecutedProcessListItem", Select + " WHERE eDocumentInstanceReferenceNumber = @referenceNumber", P("@referenceNumber", referenceNumber));
        }
    }
}

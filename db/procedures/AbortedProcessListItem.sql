-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/AbortedProcessListItem calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[AbortedProcessListItem_Select]
AS
SELECT AbortedProcessID, eDocumentInstanceID, eDocumentInstanceCreatedOn, eDocumentInstanceSubmittedOn, eDocumentTemplateID, eDocumentTemplateName, eDocumentInstanceReferenceNumber, ProcessID, ProcessName, ProcessComment, EventLogItemID, EventLogItemSource, EventLogItemStackTrace, EventLogItemDescription, AbortedProcessAbortedOn, AbortedProcessLastSuccessfulActionID, AbortedProcessInvokerConsumerID, ConsumerUsername, ConsumerName, eDocumentTemplateVersionID, eDocumentInstanceSavedOn, eDocumentTemplateVersionVersion, RestartAbortedProcessInterval
FROM AbortedProcessListItem
GO


-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/SubmittedEDocumentInstanceListItem calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[SubmittedEDocumentInstanceListItem_GetByEDocumentTemplateID]
	@eDocumentTemplateID uniqueidentifier
AS
SELECT eDocumentInstanceID, eDocumentTemplateVersionID, eDocumentTemplateVersion, eDocumentTemplateID, eDocumentTemplateName, SubmittedByConsumerID, SubmittedByConsumerName, SubmittedOn, SubmitUserID, SubmitUserUsername, SubmitUserNamespace
FROM SubmittedEDocumentInstanceListItem
WHERE (eDocumentTemplateID = @eDocumentTemplateID)
GO


-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/eDocumentTemplateVersion calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[eDocumentTemplateVersion_Delete]
	@Original_eDocumentTemplateVersionID uniqueidentifier
AS
DELETE FROM [eDocumentTemplateVersion]
WHERE ([eDocumentTemplateVersionID] = @Original_eDocumentTemplateVersionID)
GO


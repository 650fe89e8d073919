-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/PkiMethodOnEDocumentTemplate calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[PkiMethodOnEDocumentTemplate_Select]
AS
SELECT PkiMethodID, eDocumentTemplateID
FROM PkiMethodOnEDocumentTemplate
GO

CREATE PROCEDURE [dbo].[PkiMethodOnEDocumentTemplate_Insert]
	@PkiMethodID int,
	@eDocumentTemplateID uniqueidentifier
AS
INSERT INTO [PkiMethodOnEDocumentTemplate] ([PkiMethodID], [eDocumentTemplateID])
VALUES (@PkiMethodID, @eDocumentTemplateID)
GO

CREATE PROCEDURE [dbo].[PkiMethodOnEDocumentTemplate_Update]
	@PkiMethodID int,
	@eDocumentTemplateID uniqueidentifier,
	@Original_PkiMethodID int,
	@Original_eDocumentTemplateID uniqueidentifier
AS
UPDATE [PkiMethodOnEDocumentTemplate] SET [PkiMethodID] = @PkiMethodID, [eDocumentTemplateID] = @eDocumentTemplateID
WHERE ([PkiMethodID] = @Original_PkiMethodID) AND ([eDocumentTemplateID] = @Original_eDocumentTemplateID)
GO

CREATE PROCEDURE [dbo].[PkiMethodOnEDocumentTemplate_Delete]
	@Original_PkiMethodID int,
	@Original_eDocumentTemplateID uniqueidentifier
AS
DELETE FROM [PkiMethodOnEDocumentTemplate]
WHERE ([PkiMethodID] = @Original_PkiMethodID) AND ([eDocumentTemplateID] = @Original_eDocumentTemplateID)
GO

CREATE PROCEDURE [dbo].[PkiMethodOnEDocumentTemplate_GetByEDocumentTemplateID]
	@eDocumentTemplateID uniqueidentifier
AS
SELECT PkiMethodID, eDocumentTemplateID
FROM PkiMethodOnEDocumentTemplate
WHERE (eDocumentTemplateID = @eDocumentTemplateID)
GO


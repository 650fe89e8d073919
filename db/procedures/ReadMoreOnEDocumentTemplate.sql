-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/ReadMoreOnEDocumentTemplate calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[ReadMoreOnEDocumentTemplate_Delete]
	@Original_ReadMoreOnEDocumentTemplateID uniqueidentifier,
	@Original_ReadMoreID uniqueidentifier,
	@Original_SectionID uniqueidentifier,
	@Original_SectionName varchar(600),
	@Original_Sequence int,
	@Original_eDocumentTemplateID uniqueidentifier
AS
DELETE FROM [ReadMoreOnEDocumentTemplate]
WHERE ([ReadMoreOnEDocumentTemplateID] = @Original_ReadMoreOnEDocumentTemplateID)
GO

CREATE PROCEDURE [dbo].[ReadMoreOnEDocumentTemplate_Insert]
	@ReadMoreOnEDocumentTemplateID uniqueidentifier,
	@ReadMoreID uniqueidentifier,
	@eDocumentTemplateID uniqueidentifier,
	@Sequence int,
	@SectionID uniqueidentifier,
	@SectionName varchar(600)
AS
INSERT INTO [ReadMoreOnEDocumentTemplate] ([ReadMoreOnEDocumentTemplateID], [ReadMoreID], [eDocumentTemplateID], [Sequence], [SectionID], [SectionName])
VALUES (@ReadMoreOnEDocumentTemplateID, @ReadMoreID, @eDocumentTemplateID, @Sequence, @SectionID, @SectionName)
GO

CREATE PROCEDURE [dbo].[ReadMoreOnEDocumentTemplate_Select]
AS
SELECT ReadMoreOnEDocumentTemplateID, ReadMoreID, eDocumentTemplateID, Sequence, SectionID, SectionName
FROM ReadMoreOnEDocumentTemplate
GO

CREATE PROCEDURE [dbo].[ReadMoreOnEDocumentTemplate_Update]
	@ReadMoreOnEDocumentTemplateID uniqueidentifier,
	@ReadMoreID uniqueidentifier,
	@eDocumentTemplateID uniqueidentifier,
	@Sequence int,
	@SectionID uniqueidentifier,
	@SectionName varchar(600),
	@Original_ReadMoreOnEDocumentTemplateID uniqueidentifier,
	@Original_ReadMoreID uniqueidentifier,
	@Original_SectionID uniqueidentifier,
	@Original_SectionName varchar(600),
	@Original_Sequence int,
	@Original_eDocumentTemplateID uniqueidentifier
AS
UPDATE [ReadMoreOnEDocumentTemplate] SET [ReadMoreOnEDocumentTemplateID] = @ReadMoreOnEDocumentTemplateID, [ReadMoreID] = @ReadMoreID, [eDocumentTemplateID] = @eDocumentTemplateID, [Sequence] = @Sequence, [SectionID] = @SectionID, [SectionName] = @SectionName
WHERE ([ReadMoreOnEDocumentTemplateID] = @Original_ReadMoreOnEDocumentTemplateID)
GO

CREATE PROCEDURE [dbo].[ReadMoreOnEDocumentTemplate_GetByEDocumentTemplateID]
	@eDocumentTemplateID uniqueidentifier
AS
SELECT ReadMoreOnEDocumentTemplateID, ReadMoreID, eDocumentTemplateID, Sequence, SectionID, SectionName
FROM ReadMoreOnEDocumentTemplate
WHERE (eDocumentTemplateID = @eDocumentTemplateID)
GO


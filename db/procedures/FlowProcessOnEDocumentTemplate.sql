-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/Flow/FlowProcessOnEDocumentTemplate calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[FlowProcessOnEDocumentTemplate_Delete]
	@Original_FlowProcessOnEDocumentTemplateID uniqueidentifier,
	@Original_FlowProcessID uniqueidentifier,
	@Original_eDocumentTemplateID uniqueidentifier
AS
DELETE FROM [FlowProcessOnEDocumentTemplate]
WHERE ([FlowProcessOnEDocumentTemplateID] = @Original_FlowProcessOnEDocumentTemplateID)
GO

CREATE PROCEDURE [dbo].[FlowProcessOnEDocumentTemplate_Insert]
	@FlowProcessOnEDocumentTemplateID uniqueidentifier,
	@FlowProcessID uniqueidentifier,
	@eDocumentTemplateID uniqueidentifier
AS
INSERT INTO [FlowProcessOnEDocumentTemplate] ([FlowProcessOnEDocumentTemplateID], [FlowProcessID], [eDocumentTemplateID])
VALUES (@FlowProcessOnEDocumentTemplateID, @FlowProcessID, @eDocumentTemplateID)
GO

CREATE PROCEDURE [dbo].[FlowProcessOnEDocumentTemplate_Select]
AS
SELECT FlowProcessOnEDocumentTemplateID, FlowProcessID, eDocumentTemplateID
FROM FlowProcessOnEDocumentTemplate
GO

CREATE PROCEDURE [dbo].[FlowProcessOnEDocumentTemplate_Update]
	@FlowProcessOnEDocumentTemplateID uniqueidentifier,
	@FlowProcessID uniqueidentifier,
	@eDocumentTemplateID uniqueidentifier,
	@Original_FlowProcessOnEDocumentTemplateID uniqueidentifier,
	@Original_FlowProcessID uniqueidentifier,
	@Original_eDocumentTemplateID uniqueidentifier
AS
UPDATE [FlowProcessOnEDocumentTemplate] SET [FlowProcessOnEDocumentTemplateID] = @FlowProcessOnEDocumentTemplateID, [FlowProcessID] = @FlowProcessID, [eDocumentTemplateID] = @eDocumentTemplateID
WHERE ([FlowProcessOnEDocumentTemplateID] = @Original_FlowProcessOnEDocumentTemplateID)
GO

CREATE PROCEDURE [dbo].[FlowProcessOnEDocumentTemplate_GetByEDocumentTemplateID]
	@eDocumentTemplateID uniqueidentifier
AS
SELECT FlowProcessOnEDocumentTemplateID, FlowProcessID, eDocumentTemplateID
FROM FlowProcessOnEDocumentTemplate
WHERE (eDocumentTemplateID = @eDocumentTemplateID)
GO

CREATE PROCEDURE [dbo].[FlowProcessOnEDocumentTemplate_GetByFlowProcessIDAndeDocumentTemplateID]
	@FlowProcessID uniqueidentifier,
	@eDocumentTemplateID uniqueidentifier
AS
SELECT FlowProcessOnEDocumentTemplateID, FlowProcessID, eDocumentTemplateID
FROM FlowProcessOnEDocumentTemplate
WHERE (FlowProcessID = @FlowProcessID) AND (eDocumentTemplateID = @eDocumentTemplateID)
GO


-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/eDocumentPreview calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[eDocumentPreview_Delete]
	@Original_eDocumentPreviewID uniqueidentifier
AS
DELETE FROM [eDocumentPreview]
WHERE ([eDocumentPreviewID] = @Original_eDocumentPreviewID)
GO

CREATE PROCEDURE [dbo].[eDocumentPreview_Insert]
	@eDocumentPreviewID uniqueidentifier,
	@UploadedOn datetime,
	@UploadedByAdministratorID uniqueidentifier,
	@ForwardValidationMode int,
	@BackwardValidationMode int,
	@Binary varbinary(max)
AS
INSERT INTO [eDocumentPreview] ([eDocumentPreviewID], [UploadedOn], [UploadedByAdministratorID], [ForwardValidationMode], [BackwardValidationMode], [Binary])
VALUES (@eDocumentPreviewID, @UploadedOn, @UploadedByAdministratorID, @ForwardValidationMode, @BackwardValidationMode, @Binary)
GO

CREATE PROCEDURE [dbo].[eDocumentPreview_Select]
AS
SELECT eDocumentPreviewID, UploadedOn, UploadedByAdministratorID, ForwardValidationMode, BackwardValidationMode, Binary
FROM eDocumentPreview
GO

CREATE PROCEDURE [dbo].[eDocumentPreview_Update]
	@eDocumentPreviewID uniqueidentifier,
	@UploadedOn datetime,
	@UploadedByAdministratorID uniqueidentifier,
	@ForwardValidationMode int,
	@BackwardValidationMode int,
	@Binary varbinary(max),
	@Original_eDocumentPreviewID uniqueidentifier
AS
UPDATE [eDocumentPreview] SET [eDocumentPreviewID] = @eDocumentPreviewID, [UploadedOn] = @UploadedOn, [UploadedByAdministratorID] = @UploadedByAdministratorID, [ForwardValidationMode] = @ForwardValidationMode, [BackwardValidationMode] = @BackwardValidationMode, [Binary] = @Binary
WHERE ([eDocumentPreviewID] = @Original_eDocumentPreviewID)
GO

CREATE PROCEDURE [dbo].[eDocumentPreview_GetByeDocumentPreviewID]
	@eDocumentPreviewID uniqueidentifier
AS
SELECT eDocumentPreviewID, UploadedOn, UploadedByAdministratorID, ForwardValidationMode, BackwardValidationMode, Binary
FROM eDocumentPreview
WHERE (eDocumentPreviewID = @eDocumentPreviewID)
GO


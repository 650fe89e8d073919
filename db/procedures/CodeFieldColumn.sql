-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/CodeFieldColumn calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[CodeFieldColumn_Delete]
	@Original_CodeFieldColumnID uniqueidentifier,
	@Original_Code varchar(200),
	@Original_CodeFieldID uniqueidentifier
AS
DELETE FROM [CodeFieldColumn]
WHERE ([CodeFieldColumnID] = @Original_CodeFieldColumnID)
GO

CREATE PROCEDURE [dbo].[CodeFieldColumn_Insert]
	@CodeFieldColumnID uniqueidentifier,
	@Code varchar(200),
	@CodeFieldID uniqueidentifier
AS
INSERT INTO [CodeFieldColumn] ([CodeFieldColumnID], [Code], [CodeFieldID])
VALUES (@CodeFieldColumnID, @Code, @CodeFieldID)
GO

CREATE PROCEDURE [dbo].[CodeFieldColumn_Select]
AS
SELECT CodeFieldColumnID, Code, CodeFieldID
FROM CodeFieldColumn
GO

CREATE PROCEDURE [dbo].[CodeFieldColumn_Update]
	@CodeFieldColumnID uniqueidentifier,
	@Code varchar(200),
	@CodeFieldID uniqueidentifier,
	@Original_CodeFieldColumnID uniqueidentifier,
	@Original_Code varchar(200),
	@Original_CodeFieldID uniqueidentifier
AS
UPDATE [CodeFieldColumn] SET [CodeFieldColumnID] = @CodeFieldColumnID, [Code] = @Code, [CodeFieldID] = @CodeFieldID
WHERE ([CodeFieldColumnID] = @Original_CodeFieldColumnID)
GO

CREATE PROCEDURE [dbo].[CodeFieldColumn_GetByCodeAndCodeFieldID]
	@code varchar(200),
	@codeFieldID uniqueidentifier
AS
SELECT CodeFieldColumnID, Code, CodeFieldID
FROM CodeFieldColumn
WHERE (Code = @code) AND (CodeFieldID = @codeFieldID)
GO


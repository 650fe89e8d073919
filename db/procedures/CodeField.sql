-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/CodeField calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[CodeField_Delete]
	@Original_CodeFieldID uniqueidentifier,
	@Original_Code varchar(200)
AS
DELETE FROM [CodeField]
WHERE ([CodeFieldID] = @Original_CodeFieldID)
GO

CREATE PROCEDURE [dbo].[CodeField_Insert]
	@CodeFieldID uniqueidentifier,
	@Code varchar(200)
AS
INSERT INTO [CodeField] ([CodeFieldID], [Code])
VALUES (@CodeFieldID, @Code)
GO

CREATE PROCEDURE [dbo].[CodeField_Select]
AS
SELECT CodeFieldID, Code
FROM CodeField
GO

CREATE PROCEDURE [dbo].[CodeField_Update]
	@CodeFieldID uniqueidentifier,
	@Code varchar(200),
	@Original_CodeFieldID uniqueidentifier,
	@Original_Code varchar(200)
AS
UPDATE [CodeField] SET [CodeFieldID] = @CodeFieldID, [Code] = @Code
WHERE ([CodeFieldID] = @Original_CodeFieldID)
GO

CREATE PROCEDURE [dbo].[CodeField_GetByCode]
	@code varchar(200)
AS
SELECT CodeFieldID, Code
FROM CodeField
WHERE (Code = @code)
GO


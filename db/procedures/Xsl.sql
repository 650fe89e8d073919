-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/Xsl calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[Xsl_Delete]
	@Original_XslID uniqueidentifier
AS
DELETE FROM [Xsl]
WHERE ([XslID] = @Original_XslID)
GO

CREATE PROCEDURE [dbo].[Xsl_Insert]
	@XslID uniqueidentifier,
	@Name varchar(200),
	@Comment varchar(2000),
	@CreatedOn datetime,
	@ConsumerID uniqueidentifier,
	@Binary varbinary(max)
AS
INSERT INTO [Xsl] ([XslID], [Name], [Comment], [CreatedOn], [ConsumerID], [Binary])
VALUES (@XslID, @Name, @Comment, @CreatedOn, @ConsumerID, @Binary)
GO

CREATE PROCEDURE [dbo].[Xsl_Select]
AS
SELECT XslID, Name, Comment, CreatedOn, ConsumerID, Binary
FROM Xsl
GO

CREATE PROCEDURE [dbo].[Xsl_Update]
	@XslID uniqueidentifier,
	@Name varchar(200),
	@Comment varchar(2000),
	@CreatedOn datetime,
	@ConsumerID uniqueidentifier,
	@Binary varbinary(max),
	@Original_XslID uniqueidentifier
AS
UPDATE [Xsl] SET [XslID] = @XslID, [Name] = @Name, [Comment] = @Comment, [CreatedOn] = @CreatedOn, [ConsumerID] = @ConsumerID, [Binary] = @Binary
WHERE ([XslID] = @Original_XslID)
GO

CREATE PROCEDURE [dbo].[Xsl_GetByConsumerID]
	@consumerID uniqueidentifier
AS
SELECT XslID, Name, Comment, CreatedOn, ConsumerID, Binary
FROM Xsl
WHERE (ConsumerID = @consumerID)
GO

CREATE PROCEDURE [dbo].[Xsl_GetByXslID]
	@xslID uniqueidentifier
AS
SELECT XslID, Name, Comment, CreatedOn, ConsumerID, Binary
FROM Xsl
WHERE (XslID = @xslID)
GO


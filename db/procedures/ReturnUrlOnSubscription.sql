-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/ReturnUrlOnSubscription calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[ReturnUrlOnSubscription_Select]
	@SubscriptionID uniqueidentifier
AS
SELECT SubscriptionID, SendUrl, AbortUrl, SaveUrl
FROM ReturnUrlOnSubscription
WHERE (SubscriptionID = @SubscriptionID)
GO

CREATE PROCEDURE [dbo].[ReturnUrlOnSubscription_Insert]
	@SubscriptionID uniqueidentifier,
	@SendUrl varchar(500),
	@AbortUrl varchar(500),
	@SaveUrl varchar(500)
AS
INSERT INTO [ReturnUrlOnSubscription] ([SubscriptionID], [SendUrl], [AbortUrl], [SaveUrl])
VALUES (@SubscriptionID, @SendUrl, @AbortUrl, @SaveUrl)
GO

CREATE PROCEDURE [dbo].[ReturnUrlOnSubscription_Update]
	@SubscriptionID uniqueidentifier,
	@SendUrl varchar(500),
	@AbortUrl varchar(500),
	@SaveUrl varchar(500),
	@Original_SubscriptionID uniqueidentifier
AS
UPDATE [ReturnUrlOnSubscription] SET [SubscriptionID] = @SubscriptionID, [SendUrl] = @SendUrl, [AbortUrl] = @AbortUrl, [SaveUrl] = @SaveUrl
WHERE ([SubscriptionID] = @Original_SubscriptionID)
GO

CREATE PROCEDURE [dbo].[ReturnUrlOnSubscription_Delete]
	@Original_SubscriptionID uniqueidentifier
AS
DELETE FROM [ReturnUrlOnSubscription]
WHERE ([SubscriptionID] = @Original_SubscriptionID)
GO

CREATE PROCEDURE [dbo].[ReturnUrlOnSubscription_GetBySubscriptionID]
	@SubscriptionID uniqueidentifier
AS
SELECT SubscriptionID, SendUrl, AbortUrl, SaveUrl
FROM ReturnUrlOnSubscription
WHERE (SubscriptionID = @SubscriptionID)
GO


-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/ImportedKommune calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[ImportedKommune_Delete]
	@Original_ImportedKommuneID uniqueidentifier,
	@Original_ConsumerID uniqueidentifier,
	@Original_ImportedOn datetime,
	@Original_KommuneID varchar(200)
AS
DELETE FROM [ImportedKommune]
WHERE ([ImportedKommuneID] = @Original_ImportedKommuneID)
GO

CREATE PROCEDURE [dbo].[ImportedKommune_Insert]
	@ImportedKommuneID uniqueidentifier,
	@KommuneID varchar(200),
	@ConsumerID uniqueidentifier,
	@ImportedOn datetime
AS
INSERT INTO [ImportedKommune] ([ImportedKommuneID], [KommuneID], [ConsumerID], [ImportedOn])
VALUES (@ImportedKommuneID, @KommuneID, @ConsumerID, @ImportedOn)
GO

CREATE PROCEDURE [dbo].[ImportedKommune_Select]
AS
SELECT ImportedKommuneID, KommuneID, ConsumerID, ImportedOn
FROM ImportedKommune
GO

CREATE PROCEDURE [dbo].[ImportedKommune_Update]
	@ImportedKommuneID uniqueidentifier,
	@KommuneID varchar(200),
	@ConsumerID uniqueidentifier,
	@ImportedOn datetime,
	@Original_ImportedKommuneID uniqueidentifier,
	@Original_ConsumerID uniqueidentifier,
	@Original_ImportedOn datetime,
	@Original_KommuneID varchar(200)
AS
UPDATE [ImportedKommune] SET [ImportedKommuneID] = @ImportedKommuneID, [KommuneID] = @KommuneID, [ConsumerID] = @ConsumerID, [ImportedOn] = @ImportedOn
WHERE ([ImportedKommuneID] = @Original_ImportedKommuneID)
GO

CREATE PROCEDURE [dbo].[ImportedKommune_GetByKommuneID]
	@kommuneID varchar(200)
AS
SELECT ImportedKommuneID, KommuneID, ConsumerID, ImportedOn
FROM ImportedKommune
WHERE (KommuneID = @kommuneID)
GO

CREATE PROCEDURE [dbo].[ImportedKommune_GetByConsumerID]
	@consumerID uniqueidentifier
AS
SELECT ImportedKommuneID, KommuneID, ConsumerID, ImportedOn
FROM ImportedKommune
WHERE (ConsumerID = @consumerID)
GO


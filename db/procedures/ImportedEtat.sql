-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/ImportedEtat calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[ImportedEtat_Delete]
	@Original_ImportedEtatID uniqueidentifier,
	@Original_ConsumerID uniqueidentifier,
	@Original_EtatID bigint,
	@Original_ImportedOn datetime
AS
DELETE FROM [ImportedEtat]
WHERE ([ImportedEtatID] = @Original_ImportedEtatID)
GO

CREATE PROCEDURE [dbo].[ImportedEtat_Insert]
	@ImportedEtatID uniqueidentifier,
	@EtatID bigint,
	@ConsumerID uniqueidentifier,
	@ImportedOn datetime
AS
INSERT INTO [ImportedEtat] ([ImportedEtatID], [EtatID], [ConsumerID], [ImportedOn])
VALUES (@ImportedEtatID, @EtatID, @ConsumerID, @ImportedOn)
GO

CREATE PROCEDURE [dbo].[ImportedEtat_Select]
AS
SELECT ImportedEtatID, EtatID, ConsumerID, ImportedOn
FROM ImportedEtat
GO

CREATE PROCEDURE [dbo].[ImportedEtat_Update]
	@ImportedEtatID uniqueidentifier,
	@EtatID bigint,
	@ConsumerID uniqueidentifier,
	@ImportedOn datetime,
	@Original_ImportedEtatID uniqueidentifier,
	@Original_ConsumerID uniqueidentifier,
	@Original_EtatID bigint,
	@Original_ImportedOn datetime
AS
UPDATE [ImportedEtat] SET [ImportedEtatID] = @ImportedEtatID, [EtatID] = @EtatID, [ConsumerID] = @ConsumerID, [ImportedOn] = @ImportedOn
WHERE ([ImportedEtatID] = @Original_ImportedEtatID)
GO

CREATE PROCEDURE [dbo].[ImportedEtat_GetByEtatID]
	@etatID bigint
AS
SELECT ImportedEtatID, EtatID, ConsumerID, ImportedOn
FROM ImportedEtat
WHERE (EtatID = @etatID)
GO

CREATE PROCEDURE [dbo].[ImportedEtat_GetByConsumerID]
	@consumerID uniqueidentifier
AS
SELECT ImportedEtatID, EtatID, ConsumerID, ImportedOn
FROM ImportedEtat
WHERE (ConsumerID = @consumerID)
GO


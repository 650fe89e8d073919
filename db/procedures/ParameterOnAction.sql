-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/ParameterOnAction calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[ParameterOnAction_GetByActionID]
	@actionID uniqueidentifier
AS
SELECT ParameterOnActionID, ParameterID, ActionID, ParameterValue
FROM ParameterOnAction
WHERE (ActionID = @actionID)
GO

CREATE PROCEDURE [dbo].[ParameterOnAction_GetByParameterValue]
	@parameterValue text
AS
SELECT ParameterOnActionID, ParameterID, ActionID, ParameterValue
FROM ParameterOnAction
WHERE (ParameterValue LIKE @parameterValue)
SELECT ActionID, ActionTypeID, Name, CreatedOn, Comment, ConsumerID
FROM Action
WHERE (ActionID IN (SELECT ActionID FROM ParameterOnAction WHERE (ParameterValue LIKE @parameterValue)))
GO


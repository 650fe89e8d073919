-- What the DAL of 026_eDocument (its SQL, typed DataSets and stored procedures) reads and writes beyond the EF model's
-- tables of db/eDocument.sql: the columns the model leaves unmapped, the DAL's own tables, and the views (the
-- model's ExecutedProcessListItem is one). Columns that the migrations dropped and the DAL's SQL still reads and
-- writes stand again (with a default, as the model's inserts leave them out); where a view's DataSet table has one
-- that no table holds, the view gives NULL. Run after db/eDocument.sql (db/create.sh).

-- Columns of the model's tables that only the DAL reads and writes.
ALTER TABLE [dbo].[eDocumentInstance] ADD [Binary] [varbinary](max) NULL, [Hash] [nvarchar](max) NULL
ALTER TABLE [dbo].[eDocumentTemplateVersion] ADD [Binary] [varbinary](max) NULL
ALTER TABLE [dbo].[eDocumentPreview] ADD [Binary] [varbinary](max) NULL
ALTER TABLE [dbo].[Xsl] ADD [Binary] [varbinary](max) NULL
ALTER TABLE [dbo].[eDocumentTemplate] ADD [SecurityLevel] [int] NULL, [ParentTemplateId] [uniqueidentifier] NULL, [DeviceId] [uniqueidentifier] NULL
ALTER TABLE [dbo].[eDocumentTemplate] ADD [ShortName] [nvarchar](200) NULL, [SignMode] [int] NOT NULL DEFAULT 0, [SignObject] [int] NOT NULL DEFAULT 0,
    [ForwardValidationMode] [int] NOT NULL DEFAULT 0, [BackwardValidationMode] [int] NOT NULL DEFAULT 0
ALTER TABLE [dbo].[eDocumentInstance] ADD [SectionIndex] [int] NOT NULL DEFAULT 0, [PathIndex] [int] NOT NULL DEFAULT 0
ALTER TABLE [dbo].[eDocumentPreview] ADD [ForwardValidationMode] [int] NOT NULL DEFAULT 0, [BackwardValidationMode] [int] NOT NULL DEFAULT 0
ALTER TABLE [dbo].[Subscription] ADD [OperationModel] [int] NULL
ALTER TABLE [dbo].[ReadMore] ADD [ImageUrl] [nvarchar](max) NULL, [HrefTarget] [nvarchar](max) NULL, [JavaScriptWindowName] [nvarchar](max) NULL,
    [JavaScriptWindowWidth] [int] NULL, [JavaScriptWindowHeight] [int] NULL, [JavaScriptWindowPositionFromLeft] [int] NULL,
    [JavaScriptWindowPositionFromTop] [int] NULL, [JavaScriptResizableWindow] [bit] NULL, [JavaScriptShowScrollBars] [bit] NULL,
    [JavaScriptShowFileMenuBar] [bit] NULL, [JavaScriptShowToolBar] [bit] NULL, [JavaScriptShowAddressBar] [bit] NULL,
    [JavaScriptShowLinkBar] [bit] NULL, [JavaScriptShowStatusBar] [bit] NULL, [ReadMoreItemMode] [int] NULL
GO

-- The DAL's own tables.
CREATE TABLE [dbo].[AbortedInstance] (
    [AbortedInstanceID] [uniqueidentifier] NOT NULL,
    [InstanceID] [uniqueidentifier] NOT NULL,
    [AbortedOn] [datetime] NOT NULL,
    [ConsumerID] [uniqueidentifier] NOT NULL,
    [InvokerConsumerID] [uniqueidentifier] NULL,
    [Message] [nvarchar](max) NULL,
    [StackTrace] [nvarchar](max) NULL,
    CONSTRAINT [PK_AbortedInstance] PRIMARY KEY ([AbortedInstanceID])
)
CREATE TABLE [dbo].[Device] (
    [DeviceId] [uniqueidentifier] NOT NULL,
    [Name] [nvarchar](200) NULL,
    [Description] [nvarchar](max) NULL,
    [Capabilities] [nvarchar](max) NULL,
    CONSTRAINT [PK_Device] PRIMARY KEY ([DeviceId])
)
CREATE TABLE [dbo].[ImportedEtat] (
    [ImportedEtatID] [uniqueidentifier] NOT NULL,
    [EtatID] [bigint] NOT NULL,
    [ConsumerID] [uniqueidentifier] NOT NULL,
    [ImportedOn] [datetime] NOT NULL,
    CONSTRAINT [PK_ImportedEtat] PRIMARY KEY ([ImportedEtatID])
)
CREATE TABLE [dbo].[ImportedKommune] (
    [ImportedKommuneID] [uniqueidentifier] NOT NULL,
    [KommuneID] [varchar](200) NOT NULL,
    [ConsumerID] [uniqueidentifier] NOT NULL,
    [ImportedOn] [datetime] NOT NULL,
    CONSTRAINT [PK_ImportedKommune] PRIMARY KEY ([ImportedKommuneID])
)
CREATE TABLE [dbo].[PkiMethod] (
    [PkiMethodID] [int] NOT NULL,
    [Name] [nvarchar](200) NULL,
    [Description] [nvarchar](max) NULL,
    CONSTRAINT [PK_PkiMethod] PRIMARY KEY ([PkiMethodID])
)
CREATE TABLE [dbo].[PkiMethodOnEDocumentTemplate] (
    [PkiMethodID] [int] NOT NULL,
    [eDocumentTemplateID] [uniqueidentifier] NOT NULL,
    CONSTRAINT [PK_PkiMethodOnEDocumentTemplate] PRIMARY KEY ([PkiMethodID], [eDocumentTemplateID])
)
CREATE TABLE [dbo].[ReadMoreOnEDocumentTemplate] (
    [ReadMoreOnEDocumentTemplateID] [uniqueidentifier] NOT NULL,
    [ReadMoreID] [uniqueidentifier] NOT NULL,
    [eDocumentTemplateID] [uniqueidentifier] NOT NULL,
    [Sequence] [int] NOT NULL,
    [SectionID] [uniqueidentifier] NULL,
    [SectionName] [varchar](600) NULL,
    CONSTRAINT [PK_ReadMoreOnEDocumentTemplate] PRIMARY KEY ([ReadMoreOnEDocumentTemplateID])
)
CREATE TABLE [dbo].[SystemdefinedMailAddress] (
    [SystemdefinedMailAdressID] [uniqueidentifier] NOT NULL,
    [MailAddressID] [uniqueidentifier] NOT NULL,
    CONSTRAINT [PK_SystemdefinedMailAddress] PRIMARY KEY ([SystemdefinedMailAdressID])
)
CREATE TABLE [dbo].[ConsumerOnEDocumentTemplateCategory] (
    [ConsumerOnEDocumentTemplateCategoryID] [uniqueidentifier] NOT NULL,
    [ConsumerID] [uniqueidentifier] NOT NULL,
    [eDocumentTemplateCategoryID] [uniqueidentifier] NOT NULL,
    [CreatedByConsumerID] [uniqueidentifier] NULL,
    [CreatedOn] [datetime] NOT NULL,
    [Caption] [nvarchar](max) NULL,
    [Comment] [nvarchar](max) NULL,
    [ImageUrl] [nvarchar](max) NULL,
    CONSTRAINT [PK_ConsumerOnEDocumentTemplateCategory] PRIMARY KEY ([ConsumerOnEDocumentTemplateCategoryID])
)
CREATE TABLE [dbo].[Administrator] (
    [AdministratorID] [uniqueidentifier] NOT NULL,
    [ConsumerID] [uniqueidentifier] NULL,
    [Username] [nvarchar](200) NULL,
    [Password] [nvarchar](max) NULL,
    [Name] [nvarchar](200) NULL,
    [EmailAddress] [nvarchar](200) NULL,
    [CreatedOn] [datetime] NULL,
    CONSTRAINT [PK_Administrator] PRIMARY KEY ([AdministratorID])
)
CREATE TABLE [dbo].[FtpConsumer] (
    [FtpConsumerID] [uniqueidentifier] NOT NULL,
    [ConsumerID] [uniqueidentifier] NULL,
    [Url] [nvarchar](max) NULL,
    [Username] [nvarchar](200) NULL,
    [Password] [nvarchar](max) NULL,
    CONSTRAINT [PK_FtpConsumer] PRIMARY KEY ([FtpConsumerID])
)
CREATE TABLE [dbo].[IsiConsumer] (
    [IsiConsumerID] [uniqueidentifier] NOT NULL,
    [ConsumerID] [uniqueidentifier] NULL,
    [SourceSystemID] [nvarchar](200) NULL,
    [SourceSystemPassword] [nvarchar](max) NULL,
    [IsiServiceUrl] [nvarchar](max) NULL,
    [DestinationSystemID] [uniqueidentifier] NULL,
    CONSTRAINT [PK_IsiConsumer] PRIMARY KEY ([IsiConsumerID])
)
CREATE TABLE [dbo].[OppadConsumer] (
    [OppadConsumerID] [uniqueidentifier] NOT NULL,
    [ConsumerID] [uniqueidentifier] NULL,
    [Username] [nvarchar](200) NULL,
    [Password] [nvarchar](max) NULL,
    [UrlBarnehage] [nvarchar](max) NULL,
    [UrlBarnepark] [nvarchar](max) NULL,
    [UrlSfo] [nvarchar](max) NULL,
    [UrlGetPersonData] [nvarchar](max) NULL,
    CONSTRAINT [PK_OppadConsumer] PRIMARY KEY ([OppadConsumerID])
)
CREATE TABLE [dbo].[ImportedBlankett] (
    [ImportedBlankettID] [uniqueidentifier] NOT NULL,
    [BlankettID] [bigint] NULL,
    [MimelioBlankettID] [uniqueidentifier] NULL,
    [ImportedOn] [datetime] NULL,
    CONSTRAINT [PK_ImportedBlankett] PRIMARY KEY ([ImportedBlankettID])
)
CREATE TABLE [dbo].[KommuneSkjema] (
    [KommuneSkjemaID] [uniqueidentifier] NOT NULL,
    [ConsumerID] [uniqueidentifier] NULL,
    [eDocumentTemplateCategoryID] [uniqueidentifier] NULL,
    [Name] [nvarchar](max) NULL,
    [Comment] [nvarchar](max) NULL,
    [Url] [nvarchar](max) NULL,
    [FileType] [nvarchar](50) NULL,
    [Binary] [varbinary](max) NULL,
    [OpenInNewWindow] [bit] NULL,
    [CreatedOn] [datetime] NULL,
    CONSTRAINT [PK_KommuneSkjema] PRIMARY KEY ([KommuneSkjemaID])
)
CREATE TABLE [dbo].[PkiMethodOnSubscription] (
    [PkiMethodID] [int] NOT NULL,
    [SubscriptionID] [uniqueidentifier] NOT NULL,
    CONSTRAINT [PK_PkiMethodOnSubscription] PRIMARY KEY ([PkiMethodID], [SubscriptionID])
)
CREATE TABLE [dbo].[AuthenticationMethod] (
    [AuthenticationMethodID] [int] NOT NULL,
    [Name] [nvarchar](200) NULL,
    CONSTRAINT [PK_AuthenticationMethod] PRIMARY KEY ([AuthenticationMethodID])
)
CREATE TABLE [dbo].[AuthenticationMethodOnConsumer] (
    [ConsumerID] [uniqueidentifier] NOT NULL,
    [AuthenticationMethodID] [int] NOT NULL,
    CONSTRAINT [PK_AuthenticationMethodOnConsumer] PRIMARY KEY ([ConsumerID], [AuthenticationMethodID])
)
CREATE TABLE [dbo].[eDocumentInstanceSearchData] (
    [eDocumentInstanceSearchDataID] [uniqueidentifier] NOT NULL,
    [eDocumentInstanceID] [uniqueidentifier] NOT NULL,
    [SearchKeys] [nvarchar](max) NULL,
    [SearchValue] [nvarchar](450) NULL,
    CONSTRAINT [PK_eDocumentInstanceSearchData] PRIMARY KEY ([eDocumentInstanceSearchDataID])
)
CREATE INDEX [IX_SearchValue] ON [dbo].[eDocumentInstanceSearchData] ([SearchValue])
GO

-- Views.
CREATE VIEW [dbo].[ExecutedProcessListItem] AS
SELECT e.ExecutedProcessID, e.ExecutionRequestedByConsumerID, e.ProcessOwnerConsumerID, e.eDocumentInstanceID, e.ProcessID,
       e.ResponseItemLoadingEndedOn, e.ResponseItemLoadingStartedOn, e.ProcessStartedOn, e.ProcessEndedOn,
       e.ActionExecutionStartedOn, e.ActionExecutionEndedOn, ISNULL(p.Name, e.ProcessName) AS ProcessName, p.Comment AS ProcessComment,
       c.Username AS ConsumerUsername, c.Name AS ConsumerName, i.eDocumentTemplateVersionID, v.eDocumentTemplateID,
       t.Name AS eDocumentTemplateName, i.CreatedOn AS eDocumentInstanceCreatedOn, i.SavedOn AS eDocumentInstanceSavedOn,
       i.SubmittedOn AS eDocumentInstanceSubmittedOn, i.ReferenceNumber AS eDocumentInstanceReferenceNumber,
       v.Version AS eDocumentTemplateVersionVersion, e.Text
FROM dbo.ExecutedProcess AS e
    INNER JOIN dbo.eDocumentInstance AS i ON i.eDocumentInstanceId = e.eDocumentInstanceID
    INNER JOIN dbo.eDocumentTemplateVersion AS v ON v.eDocumentTemplateVersionID = i.eDocumentTemplateVersionID
    INNER JOIN dbo.eDocumentTemplate AS t ON t.eDocumentTemplateID = v.eDocumentTemplateID
    LEFT OUTER JOIN dbo.Process AS p ON p.ProcessID = e.ProcessID
    LEFT OUTER JOIN dbo.Consumer AS c ON c.ConsumerID = e.ExecutionRequestedByConsumerID
GO
CREATE VIEW [dbo].[InstanceWithNoExecutedProcessListItem] AS
SELECT i.eDocumentInstanceId AS eDocumentInstanceID, i.ReferenceNumber, i.SubmittedOn, i.CreatedOn, t.eDocumentTemplateID,
       t.Name AS eDocumentTemplateName, i.SubmittedByConsumerID, c.Name AS ConsumerName
FROM dbo.eDocumentInstance AS i
    INNER JOIN dbo.eDocumentTemplateVersion AS v ON v.eDocumentTemplateVersionID = i.eDocumentTemplateVersionID
    INNER JOIN dbo.eDocumentTemplate AS t ON t.eDocumentTemplateID = v.eDocumentTemplateID
    LEFT OUTER JOIN dbo.Consumer AS c ON c.ConsumerID = i.SubmittedByConsumerID
WHERE i.IsSubmitted = 1 AND NOT EXISTS (SELECT * FROM dbo.ExecutedProcess AS e WHERE e.eDocumentInstanceID = i.eDocumentInstanceId)
GO
-- The statistics' instances whose process was aborted or never ran.
CREATE VIEW [dbo].[InstanceWithAbortedOrNoProcess] AS
SELECT i.eDocumentInstanceId AS eDocumentInstanceID
FROM dbo.eDocumentInstance AS i
WHERE EXISTS (SELECT * FROM dbo.AbortedProcess AS a WHERE a.eDocumentInstanceID = i.eDocumentInstanceId)
    OR NOT EXISTS (SELECT * FROM dbo.ExecutedProcess AS e WHERE e.eDocumentInstanceID = i.eDocumentInstanceId)
GO
CREATE VIEW [dbo].[SearchInstanceListItem] AS
SELECT i.eDocumentInstanceId AS eDocumentInstanceID, i.IsSubmitted, i.IsSaved, i.SubmittedOn, i.SavedOn, i.CreatedOn,
       i.SubmittedByConsumerID, i.SubmitUserID, i.ReferenceNumber, v.eDocumentTemplateID
FROM dbo.eDocumentInstance AS i
    INNER JOIN dbo.eDocumentTemplateVersion AS v ON v.eDocumentTemplateVersionID = i.eDocumentTemplateVersionID
GO
CREATE VIEW [dbo].[InstanceView] AS
SELECT i.eDocumentInstanceId AS eDocumentInstanceID, i.eDocumentTemplateVersionID, i.IsSubmitted, i.IsSaved, i.SubmittedOn, i.SavedOn,
       i.CreatedOn, i.SubmitUserID, i.SectionIndex, i.PathIndex, i.SubmittedByConsumerID,
       i.IsDeleted, i.ReferenceNumber, i.IsCoreModelDeleted, i.CoreModelDeletedOn, i.ExternalReferenceID, i.QueryString, i.Hash,
       i.EncryptionKeyId, i.Meta, c.Username AS ConsumerUsername, c.Name AS ConsumerName, u.Username AS SubmitUserUsername,
       t.Name AS TemplateName, t.ShortName AS TemplateShortName, t.FormID AS TemplateFormId, t.InstanceName,
       t.SecurityLevel AS TemplateSecurityLevel, t.eDocumentTemplateID AS TemplateId, t.DeviceId, d.Name AS DeviceName,
       fo.FlowObjectID, fo.UpdatedOn AS FlowObjectUpdatedOn, fs.FlowStatusID, fs.Name AS FlowStatusName, fs.Caption AS FlowStatusCaption,
       fs.IsLocked AS FlowStatusIsLocked, fs.Description AS FlowStatusDescription, fe.FlowEndpointID, fe.Name AS FlowEndpointName,
       fe.Caption AS FlowEndpointCaption, fe.Description AS FlowEndpointDescription, fp.FlowProcessID, fp.Name AS FlowProcessName,
       fp.Caption AS FlowProcessCaption, fp.Description AS FlowProcessDescription, fo.CurrentUsername AS FlowObjectCurrentUsername,
       i.Name AS InstanceNamePostfix, COALESCE(fo.UpdatedOn, i.SubmittedOn, i.SavedOn, i.CreatedOn) AS UpdatedOn,
       ps.Name AS PeriodOnSubscriptionName, ps.StartDate AS PeriodOnSubscriptionStartDate, ps.StopDate AS PeriodOnSubscriptionStopDate
FROM dbo.eDocumentInstance AS i
    INNER JOIN dbo.eDocumentTemplateVersion AS v ON v.eDocumentTemplateVersionID = i.eDocumentTemplateVersionID
    INNER JOIN dbo.eDocumentTemplate AS t ON t.eDocumentTemplateID = v.eDocumentTemplateID
    LEFT OUTER JOIN dbo.Consumer AS c ON c.ConsumerID = i.SubmittedByConsumerID
    LEFT OUTER JOIN dbo.SubmitUser AS u ON u.SubmitUserID = i.SubmitUserID
    LEFT OUTER JOIN dbo.Device AS d ON d.DeviceId = t.DeviceId
    LEFT OUTER JOIN dbo.FlowObject AS fo ON fo.eDocumentInstanceID = i.eDocumentInstanceId
    LEFT OUTER JOIN dbo.FlowStatus AS fs ON fs.FlowStatusID = fo.CurrentFlowStatusID
    LEFT OUTER JOIN dbo.FlowEndpoint AS fe ON fe.FlowEndpointID = fs.ParentEndpointId
    LEFT OUTER JOIN dbo.FlowProcess AS fp ON fp.FlowProcessID = fs.FlowProcessID
    LEFT OUTER JOIN dbo.PeriodOnSubscription AS ps ON ps.Id = i.PeriodOnSubscriptionId
GO
CREATE VIEW [dbo].[SavedEDocumentInstance] AS
SELECT i.eDocumentInstanceId AS eDocumentInstanceID, i.SavedOn, i.CreatedOn, t.Name, t.IsPublished, i.SubmitUserID, i.SubmittedByConsumerID,
       c.Name AS SubmittedByConsumerName, i.ExternalReferenceID, i.QueryString, t.eDocumentTemplateID, i.ReferenceNumber,
       c.Username AS SubmittedByConsumerUsername, t.FormID, t.InstanceName, i.Name AS InstanceNamePostfix, t.ShortName
FROM dbo.eDocumentInstance AS i
    INNER JOIN dbo.eDocumentTemplateVersion AS v ON v.eDocumentTemplateVersionID = i.eDocumentTemplateVersionID
    INNER JOIN dbo.eDocumentTemplate AS t ON t.eDocumentTemplateID = v.eDocumentTemplateID
    LEFT OUTER JOIN dbo.Consumer AS c ON c.ConsumerID = i.SubmittedByConsumerID
WHERE i.IsSaved = 1 AND i.IsSubmitted = 0 AND i.IsDeleted = 0
GO
CREATE VIEW [dbo].[SubmittedEDocumentInstance] AS
SELECT i.eDocumentInstanceId AS eDocumentInstanceID, i.CreatedOn, i.SubmitUserID, i.SubmittedOn, i.ReferenceNumber, t.Name, t.IsPublished,
       i.SubmittedByConsumerID, c.Name AS SubmittedByConsumerName, i.IsCoreModelDeleted, i.CoreModelDeletedOn, i.ExternalReferenceID,
       i.QueryString, t.eDocumentTemplateID, c.Username AS SubmittedByConsumerUsername, t.FormID, t.InstanceName,
       i.Name AS InstanceNamePostfix, t.ShortName, fo.FlowObjectID, fo.eDocumentInstanceID AS Expr1,
       fo.CurrentFlowStatusID, fs.ParentEndpointId AS CurrentEndpointID, fo.UpdatedOn, i.Meta
FROM dbo.eDocumentInstance AS i
    INNER JOIN dbo.eDocumentTemplateVersion AS v ON v.eDocumentTemplateVersionID = i.eDocumentTemplateVersionID
    INNER JOIN dbo.eDocumentTemplate AS t ON t.eDocumentTemplateID = v.eDocumentTemplateID
    LEFT OUTER JOIN dbo.Consumer AS c ON c.ConsumerID = i.SubmittedByConsumerID
    LEFT OUTER JOIN dbo.FlowObject AS fo ON fo.eDocumentInstanceID = i.eDocumentInstanceId
    LEFT OUTER JOIN dbo.FlowStatus AS fs ON fs.FlowStatusID = fo.CurrentFlowStatusID
WHERE i.IsSubmitted = 1 AND i.IsDeleted = 0
GO
CREATE VIEW [dbo].[SubmittedEDocumentInstanceListItem] AS
SELECT i.eDocumentInstanceId AS eDocumentInstanceID, i.eDocumentTemplateVersionID, v.Version AS eDocumentTemplateVersion,
       t.eDocumentTemplateID, t.Name AS eDocumentTemplateName, i.SubmittedByConsumerID, c.Name AS SubmittedByConsumerName, i.SubmittedOn,
       i.SubmitUserID, u.Username AS SubmitUserUsername, u.Namespace AS SubmitUserNamespace
FROM dbo.eDocumentInstance AS i
    INNER JOIN dbo.eDocumentTemplateVersion AS v ON v.eDocumentTemplateVersionID = i.eDocumentTemplateVersionID
    INNER JOIN dbo.eDocumentTemplate AS t ON t.eDocumentTemplateID = v.eDocumentTemplateID
    LEFT OUTER JOIN dbo.Consumer AS c ON c.ConsumerID = i.SubmittedByConsumerID
    LEFT OUTER JOIN dbo.SubmitUser AS u ON u.SubmitUserID = i.SubmitUserID
WHERE i.IsSubmitted = 1
GO
CREATE VIEW [dbo].[AbortedInstanceListItem] AS
SELECT a.ConsumerID AS OwnerConsumerID, a.InvokerConsumerID, c.Username AS ConsumerUsername, c.Name AS ConsumerName, t.eDocumentTemplateID,
       t.Name AS TemplateName, t.ShortName, t.FormID, a.AbortedInstanceID, a.Message, a.StackTrace, a.AbortedOn,
       i.SubmittedOn, i.eDocumentInstanceId AS eDocumentInstanceID, i.CreatedOn, i.ReferenceNumber, i.IsCoreModelDeleted, i.CoreModelDeletedOn
FROM dbo.AbortedInstance AS a
    INNER JOIN dbo.eDocumentInstance AS i ON i.eDocumentInstanceId = a.InstanceID
    INNER JOIN dbo.eDocumentTemplateVersion AS v ON v.eDocumentTemplateVersionID = i.eDocumentTemplateVersionID
    INNER JOIN dbo.eDocumentTemplate AS t ON t.eDocumentTemplateID = v.eDocumentTemplateID
    LEFT OUTER JOIN dbo.Consumer AS c ON c.ConsumerID = a.InvokerConsumerID
GO
CREATE VIEW [dbo].[AbortedInstanceGroup] AS
SELECT OwnerConsumerID, InvokerConsumerID, ConsumerUsername, ConsumerName, eDocumentTemplateID, TemplateName, ShortName, FormID, COUNT(*) AS [Count]
FROM dbo.AbortedInstanceListItem
GROUP BY OwnerConsumerID, InvokerConsumerID, ConsumerUsername, ConsumerName, eDocumentTemplateID, TemplateName, ShortName, FormID
GO
CREATE VIEW [dbo].[AbortedProcessListItem] AS
SELECT a.AbortedProcessID, a.eDocumentInstanceID, i.CreatedOn AS eDocumentInstanceCreatedOn, i.SubmittedOn AS eDocumentInstanceSubmittedOn,
       t.eDocumentTemplateID, t.Name AS eDocumentTemplateName, i.ReferenceNumber AS eDocumentInstanceReferenceNumber, a.ProcessID,
       p.Name AS ProcessName, p.Comment AS ProcessComment, a.EventLogItemID, a.Source AS EventLogItemSource,
       a.StackTrace AS EventLogItemStackTrace, a.Description AS EventLogItemDescription, a.AbortedOn AS AbortedProcessAbortedOn,
       a.LastSuccessfulActionID AS AbortedProcessLastSuccessfulActionID, a.InvokerConsumerID AS AbortedProcessInvokerConsumerID,
       c.Username AS ConsumerUsername, c.Name AS ConsumerName, i.eDocumentTemplateVersionID, i.SavedOn AS eDocumentInstanceSavedOn,
       v.Version AS eDocumentTemplateVersionVersion, p.RestartAbortedProcessInterval
FROM dbo.AbortedProcess AS a
    INNER JOIN dbo.eDocumentInstance AS i ON i.eDocumentInstanceId = a.eDocumentInstanceID
    INNER JOIN dbo.eDocumentTemplateVersion AS v ON v.eDocumentTemplateVersionID = i.eDocumentTemplateVersionID
    INNER JOIN dbo.eDocumentTemplate AS t ON t.eDocumentTemplateID = v.eDocumentTemplateID
    LEFT OUTER JOIN dbo.Process AS p ON p.ProcessID = a.ProcessID
    LEFT OUTER JOIN dbo.Consumer AS c ON c.ConsumerID = a.InvokerConsumerID
GO
CREATE VIEW [dbo].[AbortedProcesses] AS
SELECT a.ProcessID, a.ConsumerID, COUNT(*) AS [Count], c.Username AS ConsumerUsername, c.Name AS ConsumerName, p.Name AS ProcessName, a.InvokerConsumerID
FROM dbo.AbortedProcess AS a
    LEFT OUTER JOIN dbo.Process AS p ON p.ProcessID = a.ProcessID
    LEFT OUTER JOIN dbo.Consumer AS c ON c.ConsumerID = a.InvokerConsumerID
GROUP BY a.ProcessID, a.ConsumerID, c.Username, c.Name, p.Name, a.InvokerConsumerID
GO
CREATE VIEW [dbo].[ConsumerDeleteProfileListItem] AS
SELECT d.ConsumerDeleteProfileID, d.ConsumerID, d.CreatedOn, d.LoggedIn_DeleteSaved, d.LoggedIn_DeleteSubmitted, d.Anonymous_DeleteSubmitted,
       d.DeletePrefillData, d.DeleteUser, d.CreatedByConsumerID, c.Username AS ConsumerUsername, c.Name AS ConsumerName, c.Comment AS ConsumerComment
FROM dbo.ConsumerDeleteProfile AS d
    LEFT OUTER JOIN dbo.Consumer AS c ON c.ConsumerID = d.ConsumerID
GO
CREATE VIEW [dbo].[FlowHistoryView] AS
SELECT h.FlowObjectID, o.eDocumentInstanceID, o.CurrentFlowStatusID, h.CreatedOn, h.Comment, h.ADManager, h.LoggedInUsername, h.FlowHistoryID,
       h.FromFlowStatusID, fs.Name AS FromFlowStatusName, fs.Caption AS FromFlowStatusCaption, h.FromFlowEndpointID,
       fe.Name AS FromFlowEndpointName, fe.Caption AS FromFlowEndpointCaption, h.FlowRuleType, h.FlowRuleID, h.ToFlowStatusId AS ToFlowStatusID,
       ts.Name AS ToFlowStatusName, ts.Caption AS ToFlowStatusCaption, h.ToFlowEndpointID, te.Name AS ToFlowEndpointName,
       te.Caption AS ToFlowEndpointCaption
FROM dbo.FlowHistory AS h
    INNER JOIN dbo.FlowObject AS o ON o.FlowObjectID = h.FlowObjectID
    LEFT OUTER JOIN dbo.FlowStatus AS fs ON fs.FlowStatusID = h.FromFlowStatusID
    LEFT OUTER JOIN dbo.FlowEndpoint AS fe ON fe.FlowEndpointID = h.FromFlowEndpointID
    LEFT OUTER JOIN dbo.FlowStatus AS ts ON ts.FlowStatusID = h.ToFlowStatusId
    LEFT OUTER JOIN dbo.FlowEndpoint AS te ON te.FlowEndpointID = h.ToFlowEndpointID
GO
CREATE VIEW [dbo].[FlowProcessOnEDocumentTemplateView] AS
SELECT f.FlowProcessOnEDocumentTemplateID, f.FlowProcessID, t.eDocumentTemplateID, t.CreatedOn, t.CurrentEDocumentTemplateVersionID,
       t.UploadedByConsumerID, t.IsPrefillEnabled, t.Comment, t.SignMode, t.SignObject, t.Name,
       t.IsPublished, t.ForwardValidationMode, t.BackwardValidationMode,
       t.ShortName, t.TemplateRepositoryUrl, t.FormID, t.FriendlyPDFResponse, t.FriendlyPDFPrint, t.InstanceName,
       t.IsDeleted, t.SecurityLevel, t.UpdateSavedToCurrentVersion, t.ParentTemplateId, t.DeviceId, t.DefaultCulture, t.AvailableCultures
FROM dbo.FlowProcessOnEDocumentTemplate AS f
    INNER JOIN dbo.eDocumentTemplate AS t ON t.eDocumentTemplateID = f.eDocumentTemplateID
GO
CREATE VIEW [dbo].[ProcessOnFlowRuleView] AS
SELECT r.ProcessOnFlowRuleID, r.ProcessID, p.Name AS ProcessName, r.TargetEndpointId, e.Name AS EndpointName, r.FlowRuleID
FROM dbo.ProcessOnFlowRule AS r
    LEFT OUTER JOIN dbo.Process AS p ON p.ProcessID = r.ProcessID
    LEFT OUTER JOIN dbo.FlowEndpoint AS e ON e.FlowEndpointID = r.TargetEndpointId
GO
CREATE VIEW [dbo].[ResponseItemTypeOnActionListItem] AS
SELECT r.ResponseItemTypeOnActionID, r.ActionID, r.ResponseItemTypeID, t.Name AS ResponseItemTypeName, r.Importable
FROM dbo.ResponseItemTypeOnAction AS r
    INNER JOIN dbo.ResponseItemType AS t ON t.ResponseItemTypeID = r.ResponseItemTypeID
GO
CREATE VIEW [dbo].[SubscribedCategories] AS
SELECT DISTINCT s.SubscribedByConsumerID, c.eDocumentTemplateCategoryID, c.Code, c.Name, c.Caption, c.Description, c.ImageUrl,
       o.Caption AS NewCaption, o.ImageUrl AS NewImageUrl, o.Comment AS NewComment
FROM dbo.Subscription AS s
    INNER JOIN dbo.eDocumentTemplateOnEDocumentTemplateCategory AS tc ON tc.eDocumentTemplateID = s.eDocumentTemplateID
    INNER JOIN dbo.eDocumentTemplateCategory AS c ON c.eDocumentTemplateCategoryID = tc.eDocumentTemplateCategoryID
    LEFT OUTER JOIN dbo.ConsumerOnEDocumentTemplateCategory AS o
        ON o.eDocumentTemplateCategoryID = c.eDocumentTemplateCategoryID AND o.ConsumerID = s.SubscribedByConsumerID
GO
CREATE VIEW [dbo].[SubscribedEDocumentTemplate] AS
SELECT s.SubscribedByConsumerID, t.eDocumentTemplateID, t.Name, t.CreatedOn, t.Comment, s.SignMode, s.SignObject, s.MimelioBlankettID,
       s.SubscriptionID, s.CategoryId AS eDocumentTemplateCategoryID, c.Name AS eDocumentTemplateCategoryName,
       CAST(CASE WHEN EXISTS (SELECT * FROM dbo.FieldRelation AS f WHERE f.eDocumentTemplateID = t.eDocumentTemplateID) THEN 1 ELSE 0 END AS bit) AS HasFieldRelation,
       t.TemplateRepositoryUrl, t.ShortName, s.FromDate, s.ToDate, t.FriendlyPDFResponse, t.FriendlyPDFPrint,
       t.CurrentEDocumentTemplateVersionID, t.FormID, s.AvailableCultures, s.OperationModel, s.SecurityLevel AS SecurityLevelSubscription,
       t.SecurityLevel AS SecurityLevelTemplate, t.ParentTemplateId, t.DefaultCulture, t.AvailableCultures AS AvailableCulturesOnTemplate,
       s.DifiSign, s.ConsumerFromDate, s.ConsumerToDate, s.ConsumerIsActive, s.eDocumentTemplateID AS Expr1
FROM dbo.Subscription AS s
    INNER JOIN dbo.eDocumentTemplate AS t ON t.eDocumentTemplateID = s.eDocumentTemplateID
    LEFT OUTER JOIN dbo.eDocumentTemplateCategory AS c ON c.eDocumentTemplateCategoryID = s.CategoryId
GO
CREATE VIEW [dbo].[SubscriptionListItem] AS
SELECT s.SubscriptionID, s.SubscribedByConsumerID, sc.Name AS SubscribedByConsumerName, sc.Username AS SubscribedByConsumerUserName,
       t.eDocumentTemplateID, t.Name AS eDocumentTemplateName, t.ShortName AS eDocumentTemplateShortName,
       s.CategoryId AS eDocumentTemplateCategoryID, c.Name AS eDocumentTemplateCategoryName, c.Caption AS eDocumentTemplateCategoryCaption,
       s.MimelioBlankettID, m.Name AS MimelioBlankettName, s.FromDate, s.ToDate, s.Comment, s.CreatedOn, s.IsActive, s.ConsumerID,
       cc.Username AS CreatedByConsumerUsername, cc.Name AS CreatedByConsumerName, s.ProcessMode, s.SignMode, s.SignObject,
       s.ForwardValidationMode, s.BackwardValidationMode, t.FormID, s.SecurityLevel AS SecurityLevelSubscription,
       t.SecurityLevel AS SecurityLevelTemplate,
       (SELECT TOP (1) ps.ProcessID FROM dbo.ProcessOnSubscription AS ps WHERE ps.SubscriptionID = s.SubscriptionID ORDER BY ps.Sequence) AS ProcessID
FROM dbo.Subscription AS s
    INNER JOIN dbo.eDocumentTemplate AS t ON t.eDocumentTemplateID = s.eDocumentTemplateID
    LEFT OUTER JOIN dbo.Consumer AS sc ON sc.ConsumerID = s.SubscribedByConsumerID
    LEFT OUTER JOIN dbo.Consumer AS cc ON cc.ConsumerID = s.ConsumerID
    LEFT OUTER JOIN dbo.eDocumentTemplateCategory AS c ON c.eDocumentTemplateCategoryID = s.CategoryId
    LEFT OUTER JOIN dbo.MimelioBlankett AS m ON m.MimelioBlankettID = s.MimelioBlankettID
GO
CREATE VIEW [dbo].[TemplatesWithDevice] AS
SELECT d.DeviceId, d.Name AS DeviceName, p.FormID AS ParentFormID, p.ShortName AS ParentShortName, t.ParentTemplateId AS ParentTemplateID,
       t.FormID, t.ShortName, t.eDocumentTemplateID
FROM dbo.eDocumentTemplate AS t
    INNER JOIN dbo.Device AS d ON d.DeviceId = t.DeviceId
    LEFT OUTER JOIN dbo.eDocumentTemplate AS p ON p.eDocumentTemplateID = t.ParentTemplateId
GO
CREATE VIEW [dbo].[eDocumentTemplateListItem] AS
SELECT t.eDocumentTemplateID, t.Name, t.ShortName, t.FormID, t.Comment, t.CreatedOn, t.IsPublished, t.IsDeleted,
       t.UploadedByConsumerID, t.CurrentEDocumentTemplateVersionID, v.Version, t.ParentTemplateId, t.DeviceId
FROM dbo.eDocumentTemplate AS t
    LEFT OUTER JOIN dbo.eDocumentTemplateVersion AS v ON v.eDocumentTemplateVersionID = t.CurrentEDocumentTemplateVersionID
GO
CREATE VIEW [dbo].[eDocumentTemplateSubmittedInstanceCountListItem] AS
SELECT t.eDocumentTemplateID, t.Name, t.ShortName, t.FormID, t.UploadedByConsumerID,
       (SELECT COUNT(*) FROM dbo.eDocumentInstance AS i
            INNER JOIN dbo.eDocumentTemplateVersion AS v ON v.eDocumentTemplateVersionID = i.eDocumentTemplateVersionID
        WHERE v.eDocumentTemplateID = t.eDocumentTemplateID AND i.IsSubmitted = 1) AS SubmittedInstanceCount
FROM dbo.eDocumentTemplate AS t
GO
CREATE VIEW [dbo].[SubmittedEDocumentTemplateVersionListItem] AS
SELECT v.eDocumentTemplateVersionID, v.eDocumentTemplateID, v.Version, v.CreatedOn,
       (SELECT COUNT(*) FROM dbo.eDocumentInstance AS i WHERE i.eDocumentTemplateVersionID = v.eDocumentTemplateVersionID AND i.IsSubmitted = 1) AS SubmittedInstanceCount
FROM dbo.eDocumentTemplateVersion AS v
GO
CREATE VIEW [dbo].[SubTemplate] AS
SELECT t.eDocumentTemplateID, t.Name, t.ShortName, t.FormID, t.ParentTemplateId, t.DeviceId, d.Name AS DeviceName
FROM dbo.eDocumentTemplate AS t
    LEFT OUTER JOIN dbo.Device AS d ON d.DeviceId = t.DeviceId
WHERE t.ParentTemplateId IS NOT NULL
GO
CREATE VIEW [dbo].[PublishedEDocumentTemplate] AS
SELECT t.eDocumentTemplateID, t.Name, t.ShortName, t.FormID, t.Comment, t.CreatedOn, t.UploadedByConsumerID,
       t.CurrentEDocumentTemplateVersionID, s.SubscribedByConsumerID, s.SubscriptionID
FROM dbo.Subscription AS s
    INNER JOIN dbo.eDocumentTemplate AS t ON t.eDocumentTemplateID = s.eDocumentTemplateID
WHERE t.IsPublished = 1 AND t.IsDeleted = 0
GO
CREATE VIEW [dbo].[eDocumentTemplateCategoryListItem] AS
SELECT DISTINCT c.eDocumentTemplateCategoryID, c.Code, c.Name, c.Caption, c.Description, c.ImageUrl, c.ConsumerID, s.SubscribedByConsumerID
FROM dbo.eDocumentTemplateCategory AS c
    INNER JOIN dbo.eDocumentTemplateOnEDocumentTemplateCategory AS tc ON tc.eDocumentTemplateCategoryID = c.eDocumentTemplateCategoryID
    INNER JOIN dbo.Subscription AS s ON s.eDocumentTemplateID = tc.eDocumentTemplateID
GO
CREATE VIEW [dbo].[ConsumerOnEDocumentTemplateCategoryListItem] AS
SELECT o.ConsumerOnEDocumentTemplateCategoryID, o.ConsumerID, c.Name AS ConsumerName, c.Username AS ConsumerUsername, o.eDocumentTemplateCategoryID,
       k.Name AS eDocumentTemplateCategoryName, o.CreatedByConsumerID, o.CreatedOn, o.Caption, o.Comment, o.ImageUrl
FROM dbo.ConsumerOnEDocumentTemplateCategory AS o
    LEFT OUTER JOIN dbo.Consumer AS c ON c.ConsumerID = o.ConsumerID
    LEFT OUTER JOIN dbo.eDocumentTemplateCategory AS k ON k.eDocumentTemplateCategoryID = o.eDocumentTemplateCategoryID
GO
CREATE VIEW [dbo].[ReadMoreOnSubscriptionListItem] AS
SELECT o.ReadMoreOnSusbscriptionID, o.ReadMoreID, o.SubscriptionID, o.Sequence, r.Caption, r.Url, r.ImageUrl, r.HrefTarget, r.CreatedByConsumerID,
       r.ReadMoreItemMode
FROM dbo.ReadMoreOnSusbscription AS o
    INNER JOIN dbo.ReadMore AS r ON r.ReadMoreID = o.ReadMoreID
GO
CREATE VIEW [dbo].[AuthenticationMethodOnConsumerListItem] AS
SELECT o.ConsumerID, o.AuthenticationMethodID, m.Name
FROM dbo.AuthenticationMethodOnConsumer AS o
    INNER JOIN dbo.AuthenticationMethod AS m ON m.AuthenticationMethodID = o.AuthenticationMethodID
GO
-- IndexHandler reads this view by column position (select *): the order of its columns is part of it.
CREATE VIEW [dbo].[SearchResultListItem] AS
SELECT i.eDocumentInstanceId AS eDocumentInstanceID, d.SearchKeys, d.SearchValue, d.eDocumentInstanceSearchDataID, i.eDocumentTemplateVersionID,
       t.eDocumentTemplateID, t.Name AS TemplateName, i.IsSubmitted, i.SubmittedOn, i.SavedOn, i.CreatedOn, i.ReferenceNumber,
       i.SubmittedByConsumerID, c.Username AS ConsumerUsername, c.Name AS ConsumerName,
       ISNULL(i.SubmitUserID, CAST('00000000-0000-0000-0000-000000000000' AS uniqueidentifier)) AS SubmitUserID, u.Username AS SubmitUserUsername
FROM dbo.eDocumentInstanceSearchData AS d
    INNER JOIN dbo.eDocumentInstance AS i ON i.eDocumentInstanceId = d.eDocumentInstanceID
    INNER JOIN dbo.eDocumentTemplateVersion AS v ON v.eDocumentTemplateVersionID = i.eDocumentTemplateVersionID
    INNER JOIN dbo.eDocumentTemplate AS t ON t.eDocumentTemplateID = v.eDocumentTemplateID
    LEFT OUTER JOIN dbo.Consumer AS c ON c.ConsumerID = i.SubmittedByConsumerID
    LEFT OUTER JOIN dbo.SubmitUser AS u ON u.SubmitUserID = i.SubmitUserID
WHERE i.IsSubmitted = 1
GO

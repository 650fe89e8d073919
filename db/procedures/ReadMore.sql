-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/ReadMore calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[ReadMore_Delete]
	@Original_ReadMoreID uniqueidentifier,
	@Original_Caption varchar(400),
	@Original_CreatedByConsumerID uniqueidentifier,
	@Original_HrefTarget varchar(400),
	@Original_ImageUrl varchar(400),
	@Original_JavaScriptResizableWindow bit,
	@Original_JavaScriptShowAddressBar bit,
	@Original_JavaScriptShowFileMenuBar bit,
	@Original_JavaScriptShowLinkBar bit,
	@Original_JavaScriptShowScrollBars bit,
	@Original_JavaScriptShowStatusBar bit,
	@Original_JavaScriptShowToolBar bit,
	@Original_JavaScriptWindowHeight int,
	@Original_JavaScriptWindowName varchar(400),
	@Original_JavaScriptWindowPositionFromLeft int,
	@Original_JavaScriptWindowPositionFromTop int,
	@Original_JavaScriptWindowWidth int,
	@Original_ReadMoreItemMode int,
	@Original_Url varchar(400)
AS
DELETE FROM [ReadMore]
WHERE ([ReadMoreID] = @Original_ReadMoreID)
GO

CREATE PROCEDURE [dbo].[ReadMore_Insert]
	@ReadMoreID uniqueidentifier,
	@Caption varchar(400),
	@ImageUrl varchar(400),
	@HrefTarget varchar(400),
	@JavaScriptWindowName varchar(400),
	@JavaScriptWindowWidth int,
	@JavaScriptWindowHeight int,
	@JavaScriptWindowPositionFromLeft int,
	@JavaScriptWindowPositionFromTop int,
	@JavaScriptResizableWindow bit,
	@JavaScriptShowScrollBars bit,
	@JavaScriptShowFileMenuBar bit,
	@JavaScriptShowToolBar bit,
	@JavaScriptShowAddressBar bit,
	@JavaScriptShowLinkBar bit,
	@JavaScriptShowStatusBar bit,
	@CreatedByConsumerID uniqueidentifier,
	@ReadMoreItemMode int,
	@Url varchar(400)
AS
INSERT INTO [ReadMore] ([ReadMoreID], [Caption], [ImageUrl], [HrefTarget], [JavaScriptWindowName], [JavaScriptWindowWidth], [JavaScriptWindowHeight], [JavaScriptWindowPositionFromLeft], [JavaScriptWindowPositionFromTop], [JavaScriptResizableWindow], [JavaScriptShowScrollBars], [JavaScriptShowFileMenuBar], [JavaScriptShowToolBar], [JavaScriptShowAddressBar], [JavaScriptShowLinkBar], [JavaScriptShowStatusBar], [CreatedByConsumerID], [ReadMoreItemMode], [Url])
VALUES (@ReadMoreID, @Caption, @ImageUrl, @HrefTarget, @JavaScriptWindowName, @JavaScriptWindowWidth, @JavaScriptWindowHeight, @JavaScriptWindowPositionFromLeft, @JavaScriptWindowPositionFromTop, @JavaScriptResizableWindow, @JavaScriptShowScrollBars, @JavaScriptShowFileMenuBar, @JavaScriptShowToolBar, @JavaScriptShowAddressBar, @JavaScriptShowLinkBar, @JavaScriptShowStatusBar, @CreatedByConsumerID, @ReadMoreItemMode, @Url)
GO

CREATE PROCEDURE [dbo].[ReadMore_Select]
AS
SELECT ReadMoreID, Caption, ImageUrl, HrefTarget, JavaScriptWindowName, JavaScriptWindowWidth, JavaScriptWindowHeight, JavaScriptWindowPositionFromLeft, JavaScriptWindowPositionFromTop, JavaScriptResizableWindow, JavaScriptShowScrollBars, JavaScriptShowFileMenuBar, JavaScriptShowToolBar, JavaScriptShowAddressBar, JavaScriptShowLinkBar, JavaScriptShowStatusBar, CreatedByConsumerID, ReadMoreItemMode, Url
FROM ReadMore
GO

CREATE PROCEDURE [dbo].[ReadMore_Update]
	@ReadMoreID uniqueidentifier,
	@Caption varchar(400),
	@ImageUrl varchar(400),
	@HrefTarget varchar(400),
	@JavaScriptWindowName varchar(400),
	@JavaScriptWindowWidth int,
	@JavaScriptWindowHeight int,
	@JavaScriptWindowPositionFromLeft int,
	@JavaScriptWindowPositionFromTop int,
	@JavaScriptResizableWindow bit,
	@JavaScriptShowScrollBars bit,
	@JavaScriptShowFileMenuBar bit,
	@JavaScriptShowToolBar bit,
	@JavaScriptShowAddressBar bit,
	@JavaScriptShowLinkBar bit,
	@JavaScriptShowStatusBar bit,
	@CreatedByConsumerID uniqueidentifier,
	@ReadMoreItemMode int,
	@Url varchar(400),
	@Original_ReadMoreID uniqueidentifier,
	@Original_Caption varchar(400),
	@Original_CreatedByConsumerID uniqueidentifier,
	@Original_HrefTarget varchar(400),
	@Original_ImageUrl varchar(400),
	@Original_JavaScriptResizableWindow bit,
	@Original_JavaScriptShowAddressBar bit,
	@Original_JavaScriptShowFileMenuBar bit,
	@Original_JavaScriptShowLinkBar bit,
	@Original_JavaScriptShowScrollBars bit,
	@Original_JavaScriptShowStatusBar bit,
	@Original_JavaScriptShowToolBar bit,
	@Original_JavaScriptWindowHeight int,
	@Original_JavaScriptWindowName varchar(400),
	@Original_JavaScriptWindowPositionFromLeft int,
	@Original_JavaScriptWindowPositionFromTop int,
	@Original_JavaScriptWindowWidth int,
	@Original_ReadMoreItemMode int,
	@Original_Url varchar(400)
AS
UPDATE [ReadMore] SET [ReadMoreID] = @ReadMoreID, [Caption] = @Caption, [ImageUrl] = @ImageUrl, [HrefTarget] = @HrefTarget, [JavaScriptWindowName] = @JavaScriptWindowName, [JavaScriptWindowWidth] = @JavaScriptWindowWidth, [JavaScriptWindowHeight] = @JavaScriptWindowHeight, [JavaScriptWindowPositionFromLeft] = @JavaScriptWindowPositionFromLeft, [JavaScriptWindowPositionFromTop] = @JavaScriptWindowPositionFromTop, [JavaScriptResizableWindow] = @JavaScriptResizableWindow, [JavaScriptShowScrollBars] = @JavaScriptShowScrollBars, [JavaScriptShowFileMenuBar] = @JavaScriptShowFileMenuBar, [JavaScriptShowToolBar] = @JavaScriptShowToolBar, [JavaScriptShowAddressBar] = @JavaScriptShowAddressBar, [JavaScriptShowLinkBar] = @JavaScriptShowLinkBar, [JavaScriptShowStatusBar] = @JavaScriptShowStatusBar, [CreatedByConsumerID] = @CreatedByConsumerID, [ReadMoreItemMode] = @ReadMoreItemMode, [Url] = @Url
WHERE ([ReadMoreID] = @Original_ReadMoreID)
GO

CREATE PROCEDURE [dbo].[ReadMore_GetByCreatedByConsumerID]
	@createdByConsumerID uniqueidentifier
AS
SELECT ReadMoreID, Caption, ImageUrl, HrefTarget, JavaScriptWindowName, JavaScriptWindowWidth, JavaScriptWindowHeight, JavaScriptWindowPositionFromLeft, JavaScriptWindowPositionFromTop, JavaScriptResizableWindow, JavaScriptShowScrollBars, JavaScriptShowFileMenuBar, JavaScriptShowToolBar, JavaScriptShowAddressBar, JavaScriptShowLinkBar, JavaScriptShowStatusBar, CreatedByConsumerID, ReadMoreItemMode, Url
FROM ReadMore
WHERE (CreatedByConsumerID = @createdByConsumerID)
GO

CREATE PROCEDURE [dbo].[ReadMore_GetByReadMoreID]
	@readMoreID uniqueidentifier
AS
SELECT ReadMoreID, Caption, ImageUrl, HrefTarget, JavaScriptWindowName, JavaScriptWindowWidth, JavaScriptWindowHeight, JavaScriptWindowPositionFromLeft, JavaScriptWindowPositionFromTop, JavaScriptResizableWindow, JavaScriptShowScrollBars, JavaScriptShowFileMenuBar, JavaScriptShowToolBar, JavaScriptShowAddressBar, JavaScriptShowLinkBar, JavaScriptShowStatusBar, CreatedByConsumerID, ReadMoreItemMode, Url
FROM ReadMore
WHERE (ReadMoreID = @readMoreID)
GO


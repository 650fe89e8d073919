-- Stored procedures that the DAL component 026_eDocument/src/eDocument/Server/DAL/ReadMoreOnEDocumentTemplateListItem calls
-- (CommandType.StoredProcedure), with the parameters it sends and the columns its table mappings read.

CREATE PROCEDURE [dbo].[ReadMoreOnEDocumentTemplateListItem_GetByEDocumentTemplateID]
	@eDocumentTemplateID uniqueidentifier
AS
SELECT ReadMore.ReadMoreID, ReadMore.Caption, ReadMore.ImageUrl, ReadMore.HrefTarget, ReadMore.JavaScriptWindowName, ReadMore.JavaScriptWindowWidth, ReadMore.JavaScriptWindowHeight, ReadMore.JavaScriptWindowPositionFromLeft, ReadMore.JavaScriptWindowPositionFromTop, ReadMore.JavaScriptResizableWindow, ReadMore.JavaScriptShowScrollBars, ReadMore.JavaScriptShowFileMenuBar, ReadMore.JavaScriptShowToolBar, ReadMore.JavaScriptShowAddressBar, ReadMore.JavaScriptShowLinkBar, ReadMore.JavaScriptShowStatusBar, ReadMore.CreatedByConsumerID, ReadMore.ReadMoreItemMode, ReadMore.Url, ReadMoreOnEDocumentTemplate.ReadMoreOnEDocumentTemplateID, ReadMoreOnEDocumentTemplate.eDocumentTemplateID, ReadMoreOnEDocumentTemplate.Sequence, ReadMoreOnEDocumentTemplate.SectionID, ReadMoreOnEDocumentTemplate.SectionName
FROM ReadMore INNER JOIN ReadMoreOnEDocumentTemplate ON ReadMore.ReadMoreID = ReadMoreOnEDocumentTemplate.ReadMoreID
WHERE (ReadMoreOnEDocumentTemplate.eDocumentTemplateID = @eDocumentTemplateID)
ORDER BY ReadMoreOnEDocumentTemplate.Sequence
GO


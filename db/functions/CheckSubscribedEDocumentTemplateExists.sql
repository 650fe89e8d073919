-- The scalar function the DAL's SubscribedEDocumentTemplate orders by (GetBySubscribedByConsumerIDAndCategoryId):
-- 1 when the consumer's subscription of the template is in the category, 2 when the template's parent template is
-- subscribed by the consumer in it, else 0. For SQL Server; the SQL Server stand-in (stubs/SqlServer) runs no
-- CREATE FUNCTION, so db/create.sh does not load this folder.

CREATE FUNCTION [dbo].[CheckSubscribedEDocumentTemplateExists]
(
	@SubscribedByConsumerID uniqueidentifier,
	@categoryId uniqueidentifier,
	@eDocumentTemplateID uniqueidentifier
)
RETURNS int
AS
BEGIN
	IF EXISTS (SELECT * FROM dbo.SubscribedEDocumentTemplate
	           WHERE SubscribedByConsumerID = @SubscribedByConsumerID AND eDocumentTemplateID = @eDocumentTemplateID
	             AND eDocumentTemplateCategoryID = @categoryId)
		RETURN 1
	IF EXISTS (SELECT * FROM dbo.SubscribedEDocumentTemplate AS t
	               INNER JOIN dbo.SubscribedEDocumentTemplate AS p
	                   ON p.eDocumentTemplateID = t.ParentTemplateId AND p.SubscribedByConsumerID = t.SubscribedByConsumerID
	           WHERE t.SubscribedByConsumerID = @SubscribedByConsumerID AND t.eDocumentTemplateID = @eDocumentTemplateID
	             AND p.eDocumentTemplateCategoryID = @categoryId)
		RETURN 2
	RETURN 0
END
GO

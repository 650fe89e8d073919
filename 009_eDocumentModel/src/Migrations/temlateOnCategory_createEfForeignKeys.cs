/*
 * Links the rows of dbo.eDocumentTemplateOnEDocumentTemplateCategory to a template and a category.
 * It does this by indexing both link columns and adding cascading foreign keys to
 * dbo.eDocumentTemplate and dbo.eDocumentTemplateCategory. Down removes the keys first, then the
 * indexes.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class temlateOnCategory_createEfForeignKeys : DbMigration
    {
        public override void Up()
        {
            // Each foreign-key column gets its own index before any key is added.
            CreateIndex("dbo.eDocumentTemplateOnEDocumentTemplateCategory", "eDocumentTemplateID");
            CreateIndex("dbo.eDocumentTemplateOnEDocumentTemplateCategory", "eDocumentTemplateCategoryID");
            // cascadeDelete: true removes a link row when its category or its template is deleted.
            AddForeignKey("dbo.eDocumentTemplateOnEDocumentTemplateCategory", "eDocumentTemplateCategoryID", "dbo.eDocumentTemplateCategory", "eDocumentTemplateCategoryID", cascadeDelete: true);
            AddForeignKey("dbo.eDocumentTemplateOnEDocumentTemplateCategory", "eDocumentTemplateID", "dbo.eDocumentTemplate", "eDocumentTemplateID", cascadeDelete: true);
        }
        
        public override void Down()
        {
            // Keys are found by table and column, matching the convention-named keys that Up
            // created.
            DropForeignKey("dbo.eDocumentTemplateOnEDocumentTemplateCategory", "eDocumentTemplateID", "dbo.eDocumentTemplate");
            DropForeignKey("dbo.eDocumentTemplateOnEDocumentTemplateCategory", "eDocumentTemplateCategoryID", "dbo.eDocumentTemplateCategory");
            DropIndex("dbo.eDocumentTemplateOnEDocumentTemplateCategory", new[] { "eDocumentTemplateCategoryID" });
            DropIndex("dbo.eDocumentTemplateOnEDocumentTemplateCategory", new[] { "eDocumentTemplateID" });
        }
    }
}

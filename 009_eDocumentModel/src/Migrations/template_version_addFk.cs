/*
 * Indexes eDocumentTemplateID on eDocumentTemplateVersion and links it to
 * eDocumentTemplate.eDocumentTemplateID by a foreign key with a name EF derives, and Down removes
 * both.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class template_version_addFk : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.eDocumentTemplateVersion", "eDocumentTemplateID");
            // Every existing version row must point at an existing template, or the constraint
            // cannot be added.
            AddForeignKey("dbo.eDocumentTemplateVersion", "eDocumentTemplateID", "dbo.eDocumentTemplate", "eDocumentTemplateID");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.eDocumentTemplateVersion", "eDocumentTemplateID", "dbo.eDocumentTemplate");
            DropIndex("dbo.eDocumentTemplateVersion", new[] { "eDocumentTemplateID" });
        }
    }
}

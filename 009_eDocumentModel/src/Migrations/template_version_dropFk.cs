/*
 * Drops the eDocumentTemplateVersion foreign key by its explicit name, and Down restores it under
 * that name on eDocumentTemplateID, referencing eDocumentTemplate.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class template_version_dropFk : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("eDocumentTemplateVersion", "FK_eDocumentTemplateVersion_eDocumentTemplate");
        }
        
        public override void Down()
        {
            // Rows added while the key was absent must still reference real templates, or this
            // fails.
            AddForeignKey("eDocumentTemplateVersion", "eDocumentTemplateID", "eDocumentTemplate", "eDocumentTemplateID", name: "FK_eDocumentTemplateVersion_eDocumentTemplate");
        }
    }
}

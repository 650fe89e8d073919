/*
 * Drops the two named foreign keys from eDocumentTemplateOnEDocumentTemplateCategory to
 * eDocumentTemplate and eDocumentTemplateCategory. Down restores them under the same names without
 * cascading delete.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class templateOnCategory_dropForeignKeys : DbMigration
    {
        public override void Up()
        {
            // Lookup is by constraint name, so both names must exist in the database or the drop
            // fails.
            DropForeignKey("eDocumentTemplateOnEDocumentTemplateCategory", "FK_eDocumentTemplateOnEDocumentTemplateCategory_eDocumentTemplate");
            DropForeignKey("eDocumentTemplateOnEDocumentTemplateCategory", "FK_eDocumentTemplateOnEDocumentTemplateCategory_eDocumentTemplateCategory");
        }
        
        public override void Down()
        {
            // These keys keep their explicit names and, unlike those in
            // temlateOnCategory_createEfForeignKeys, have no cascade.
            AddForeignKey("eDocumentTemplateOnEDocumentTemplateCategory", "eDocumentTemplateID", "eDocumentTemplate", "eDocumentTemplateID", name: "FK_eDocumentTemplateOnEDocumentTemplateCategory_eDocumentTemplate");
            AddForeignKey("eDocumentTemplateOnEDocumentTemplateCategory", "eDocumentTemplateCategoryID", "eDocumentTemplateCategory", "eDocumentTemplateCategoryID", name: "FK_eDocumentTemplateOnEDocumentTemplateCategory_eDocumentTemplateCategory");
        }
    }
}

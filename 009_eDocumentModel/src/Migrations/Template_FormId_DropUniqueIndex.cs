/*
 * Removes the unique index on dbo.eDocumentTemplate.FormID so several templates may share one
 * FormID.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Template_FormId_DropUniqueIndex : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.eDocumentTemplate", new[] { "FormID" });
        }
        
        public override void Down()
        {
            // Recreating the unique index fails once any FormID value appears in more than one
            // row.
            CreateIndex("dbo.eDocumentTemplate", "FormID", unique: true);
        }
    }
}

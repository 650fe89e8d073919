/*
 * Replaces the single-column index on UploadedByConsumerID with a unique composite index on FormID
 * and UploadedByConsumerID, and Down restores the original non-unique index.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Template_FormIdCustomerId_CreateUniqueIndex : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.eDocumentTemplate", new[] { "UploadedByConsumerID" });
            // Fails if any two rows already share the same FormID and UploadedByConsumerID pair.
            CreateIndex("dbo.eDocumentTemplate", new[] { "FormID", "UploadedByConsumerID" }, unique: true, name: "IX_FormId_CustomerId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.eDocumentTemplate", "IX_FormId_CustomerId");
            CreateIndex("dbo.eDocumentTemplate", "UploadedByConsumerID");
        }
    }
}

/*
 * Indexes dbo.Subscription.eDocumentTemplateID and adds a foreign key from it to
 * dbo.eDocumentTemplate. Entity Framework names the key from the tables and column.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class subscription_templateForeignKey : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.Subscription", "eDocumentTemplateID");
            AddForeignKey("dbo.Subscription", "eDocumentTemplateID", "dbo.eDocumentTemplate", "eDocumentTemplateID");
        }
        
        public override void Down()
        {
            // The key is found by table and column, so it matches the one Up created. It is
            // removed before the index.
            DropForeignKey("dbo.Subscription", "eDocumentTemplateID", "dbo.eDocumentTemplate");
            DropIndex("dbo.Subscription", new[] { "eDocumentTemplateID" });
        }
    }
}

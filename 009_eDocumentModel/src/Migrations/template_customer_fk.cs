/*
 * Indexes UploadedByConsumerID on eDocumentTemplate and adds a foreign key from it to
 * Consumer.ConsumerID, and Down removes both.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class template_customer_fk : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.eDocumentTemplate", "UploadedByConsumerID");
            // Each non-null UploadedByConsumerID must match an existing ConsumerID, or creating
            // the key fails.
            AddForeignKey("dbo.eDocumentTemplate", "UploadedByConsumerID", "dbo.Consumer", "ConsumerID");
        }
        
        public override void Down()
        {
            // The key goes first and the index second, the reverse of Up.
            DropForeignKey("dbo.eDocumentTemplate", "UploadedByConsumerID", "dbo.Consumer");
            DropIndex("dbo.eDocumentTemplate", new[] { "UploadedByConsumerID" });
        }
    }
}

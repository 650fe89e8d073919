/*
 * Indexes SubmittedByConsumerID on eDocumentInstance and adds a foreign key from it to
 * Consumer.ConsumerID, and Down undoes both.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class instance_customer_fk : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.eDocumentInstance", "SubmittedByConsumerID");
            // Each non-null SubmittedByConsumerID must already match a ConsumerID, or adding the
            // key fails.
            AddForeignKey("dbo.eDocumentInstance", "SubmittedByConsumerID", "dbo.Consumer", "ConsumerID");
        }
        
        public override void Down()
        {
            // The key is removed before the index, the reverse of Up.
            DropForeignKey("dbo.eDocumentInstance", "SubmittedByConsumerID", "dbo.Consumer");
            DropIndex("dbo.eDocumentInstance", new[] { "SubmittedByConsumerID" });
        }
    }
}

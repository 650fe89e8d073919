/*
 * Drops the eDocumentTemplate foreign key by its explicit constraint name, and Down recreates it
 * on UploadedByConsumerID, referencing Consumer.ConsumerID.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class template_consumer_dropFk : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("eDocumentTemplate", "FK_eDocumentTemplate_Consumer");
        }
        
        public override void Down()
        {
            // Passing the name makes the recreated key carry the same name that Up drops.
            AddForeignKey("eDocumentTemplate", "UploadedByConsumerID", "Consumer", "ConsumerID", name: "FK_eDocumentTemplate_Consumer");
        }
    }
}

/*
 * Drops the named foreign key from eDocumentInstance to Consumer, and Down restores it on
 * SubmittedByConsumerID.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class instance_consumer_dropFk : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("eDocumentInstance", "FK_eDocumentInstance_Consumer");
        }
        
        public override void Down()
        {
            // Without cascade, a Consumer that a submitted instance still references cannot be
            // deleted.
            AddForeignKey("eDocumentInstance", "SubmittedByConsumerID", "Consumer", "ConsumerID", cascadeDelete: false, name: "FK_eDocumentInstance_Consumer");
        }
    }
}

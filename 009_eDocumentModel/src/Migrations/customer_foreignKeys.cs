/*
 * Up drops the EncryptionKey-to-Consumer foreign key by name, and Down recreates it on ConsumerId
 * with cascading deletes.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class customer_foreignKeys : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("EncryptionKey", "FK_EncryptionKey_Consumer");
        }
        
        public override void Down()
        {
            // Down reuses the same name so that Up can drop it by name again.
            AddForeignKey("EncryptionKey", "ConsumerId", "Consumer", "ConsumerID", cascadeDelete: true, name: "FK_EncryptionKey_Consumer");
        }
    }
}

/*
 * Re-adds the EncryptionKey-to-Consumer link as an indexed foreign key under the default name, and
 * Down drops the constraint and then the index.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class encryptionKey_customer_foreignKey : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.EncryptionKey", "ConsumerId");
            // Deleting a Consumer also deletes its EncryptionKey rows.
            AddForeignKey("dbo.EncryptionKey", "ConsumerId", "dbo.Consumer", "ConsumerID", cascadeDelete: true);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.EncryptionKey", "ConsumerId", "dbo.Consumer");
            DropIndex("dbo.EncryptionKey", new[] { "ConsumerId" });
        }
    }
}

/*
 * Indexes ProcessID and SubscriptionID on ProcessOnSubscription and adds foreign keys with
 * cascading deletes to Process and Subscription, and Down undoes all four steps in reverse.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class processOnSubscription_addForeignKeys : DbMigration
    {
        public override void Up()
        {
            // Both indexes are created before the constraints that use their columns.
            CreateIndex("dbo.ProcessOnSubscription", "ProcessID");
            CreateIndex("dbo.ProcessOnSubscription", "SubscriptionID");
            // Deleting a Process or a Subscription also deletes its ProcessOnSubscription rows.
            AddForeignKey("dbo.ProcessOnSubscription", "ProcessID", "dbo.Process", "ProcessID", cascadeDelete: true);
            AddForeignKey("dbo.ProcessOnSubscription", "SubscriptionID", "dbo.Subscription", "SubscriptionID", cascadeDelete: true);
        }
        
        public override void Down()
        {
            // Down drops the constraints first, then the indexes they used.
            DropForeignKey("dbo.ProcessOnSubscription", "SubscriptionID", "dbo.Subscription");
            DropForeignKey("dbo.ProcessOnSubscription", "ProcessID", "dbo.Process");
            DropIndex("dbo.ProcessOnSubscription", new[] { "SubscriptionID" });
            DropIndex("dbo.ProcessOnSubscription", new[] { "ProcessID" });
        }
    }
}

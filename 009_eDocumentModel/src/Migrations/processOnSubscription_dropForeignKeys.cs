/*
 * Drops the two named foreign keys from ProcessOnSubscription to Subscription and Process. Down
 * recreates both under the same names.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class processOnSubscription_dropForeignKeys : DbMigration
    {
        public override void Up()
        {
            // Constraints are found by name, so these names must match the database exactly or the
            // drop fails.
            DropForeignKey("ProcessOnSubscription", "FK_ProcessOnSubscription_Subscription");
            DropForeignKey("ProcessOnSubscription", "FK_ProcessOnSubscription_Process");
        }
        
        public override void Down()
        {
            // cascadeDelete: true deletes the linking rows when their Subscription or Process row
            // is deleted.
            AddForeignKey("ProcessOnSubscription", "SubscriptionID", "Subscription", "SubscriptionID", cascadeDelete: true, name: "FK_ProcessOnSubscription_Subscription");
            AddForeignKey("ProcessOnSubscription", "ProcessID", "Process", "ProcessID", cascadeDelete: true, name: "FK_ProcessOnSubscription_Process");
        }
    }
}

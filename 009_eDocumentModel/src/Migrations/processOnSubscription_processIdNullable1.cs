/*
 * Makes ProcessOnSubscription.ProcessID nullable after dropping the unique index on (ProcessID,
 * SubscriptionID), and Down restores both.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class processOnSubscription_processIdNullable1 : DbMigration
    {
        public override void Up()
        {
            // The index covers ProcessID, so it is dropped before the column is altered.
            DropIndex("ProcessOnSubscription", "IX_ProcessOnSubscription_ProcessID_SubscriptionID");
            AlterColumn("dbo.ProcessOnSubscription", "ProcessID", c => c.Guid());
        }
        
        public override void Down()
        {
            // Restoring NOT NULL fails if any row has a null ProcessID, and the unique index fails
            // if any pair repeats.
            AlterColumn("dbo.ProcessOnSubscription", "ProcessID", c => c.Guid(nullable: false));
            CreateIndex("ProcessOnSubscription", new[] { "ProcessID", "SubscriptionID" }, unique: true, name: "IX_ProcessOnSubscription_ProcessID_SubscriptionID");
        }
    }
}

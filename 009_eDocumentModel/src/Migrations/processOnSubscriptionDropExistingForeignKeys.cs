/*
 * Drops ProcessOnSubscription's foreign keys to Process and Subscription through raw SQL that
 * checks each one exists, and Down re-adds both without cascading deletes.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class processOnSubscriptionDropExistingForeignKeys : DbMigration
    {
        public override void Up()
        {
            // OBJECT_ID with type N'F' returns NULL when no such foreign key exists, so each
            // statement runs without error whether or not the constraint is there.
            Sql("IF OBJECT_ID(N'[dbo].[FK_ProcessOnSubscription_Process]', N'F') IS NOT NULL ALTER TABLE [dbo].[ProcessOnSubscription] DROP CONSTRAINT [FK_ProcessOnSubscription_Process]");
            Sql("IF OBJECT_ID(N'[dbo].[FK_ProcessOnSubscription_Subscription]', N'F') IS NOT NULL ALTER TABLE [dbo].[ProcessOnSubscription] DROP CONSTRAINT [FK_ProcessOnSubscription_Subscription]");
        }
        
        public override void Down()
        {
            // Unlike Up, Down has no existence check, so it expects that neither constraint is
            // present.
            AddForeignKey("ProcessOnSubscription", "ProcessID", "Process", "ProcessID", cascadeDelete: false, name: "FK_ProcessOnSubscription_Process");
            AddForeignKey("ProcessOnSubscription", "SubscriptionID", "Subscription", "SubscriptionID", cascadeDelete: false, name: "FK_ProcessOnSubscription_Subscription");
        }
    }
}

/*
 * Adds a nullable Guid column DestinationSystemId to the Consumer table, and Down drops it again.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DestinationSystemonConsumer : DbMigration
    {
        public override void Up()
        {
            // c.Guid() is nullable by default, so existing rows need no value.
            AddColumn("dbo.Consumer", "DestinationSystemId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Consumer", "DestinationSystemId");
        }
    }
}

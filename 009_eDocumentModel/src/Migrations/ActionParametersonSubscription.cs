/*
 * Adds a nullable text column ActionParameters to the Subscription table, and Down drops it again.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ActionParametersonSubscription : DbMigration
    {
        public override void Up()
        {
            // No maximum length is set, and each existing row starts with null.
            AddColumn("dbo.Subscription", "ActionParameters", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Subscription", "ActionParameters");
        }
    }
}

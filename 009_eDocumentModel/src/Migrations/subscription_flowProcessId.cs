/*
 * Migration adding a nullable FlowProcessId Guid column to dbo.Subscription and dropping it on
 * rollback.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class subscription_flowProcessId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Subscription", "FlowProcessId", c => c.Guid());
        }
        
        public override void Down()
        {
            // Down reverses Up exactly, discarding any stored values.
            DropColumn("dbo.Subscription", "FlowProcessId");
        }
    }
}

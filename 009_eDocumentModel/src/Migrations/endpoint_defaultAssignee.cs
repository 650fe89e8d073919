/*
 * Up adds a nullable Guid DefaultAssigneeId column to FlowEndpoint, so existing rows hold null;
 * Down drops it with its values.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class endpoint_defaultAssignee : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.FlowEndpoint", "DefaultAssigneeId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.FlowEndpoint", "DefaultAssigneeId");
        }
    }
}

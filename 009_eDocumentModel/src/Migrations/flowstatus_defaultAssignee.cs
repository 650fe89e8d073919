/*
 * Up adds a nullable Guid DefaultAssigneeId column to FlowStatus, so existing rows hold null; Down
 * drops it with its values.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class flowstatus_defaultAssignee : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.FlowStatus", "DefaultAssigneeId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.FlowStatus", "DefaultAssigneeId");
        }
    }
}

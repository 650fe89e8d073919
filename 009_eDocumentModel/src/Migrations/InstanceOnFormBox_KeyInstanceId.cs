/*
 * Migration that adds a required Guid column KeyInstanceId to the instance and form box link
 * table.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InstanceOnFormBox_KeyInstanceId : DbMigration
    {
        public override void Up()
        {
            // Down drops this column again, losing any values stored in it.
            AddColumn("dbo.InstanceOnFormBoxes", "KeyInstanceId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.InstanceOnFormBoxes", "KeyInstanceId");
        }
    }
}

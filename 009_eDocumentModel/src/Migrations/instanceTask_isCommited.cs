/*
 * Up adds a non-null IsCommited flag to InstanceTasks, filled with false for existing rows; Down
 * drops it with its values.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class instanceTask_isCommited : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.InstanceTasks", "IsCommited", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.InstanceTasks", "IsCommited");
        }
    }
}

/*
 * Adds a non-nullable IsDeleted flag to the InstanceTasks table, and Down drops it again.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class instanceTask_isDeleted : DbMigration
    {
        public override void Up()
        {
            // The column is non-nullable, so each existing row must receive a value when it is
            // added.
            AddColumn("dbo.InstanceTasks", "IsDeleted", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.InstanceTasks", "IsDeleted");
        }
    }
}

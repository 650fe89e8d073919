/*
 * Up replaces the indexed InstanceId and TaskId columns of InstanceTasks with three indexed
 * nullable Guid columns, RootInstanceId, PreviousInstanceId and PreviousTaskId; Down restores the
 * old pair.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class instance_task_2 : DbMigration
    {
        public override void Up()
        {
            // The indexes go first, so no index still refers to these columns when they are
            // dropped.
            DropIndex("dbo.InstanceTasks", new[] { "InstanceId" });
            DropIndex("dbo.InstanceTasks", new[] { "TaskId" });
            AddColumn("dbo.InstanceTasks", "RootInstanceId", c => c.Guid());
            AddColumn("dbo.InstanceTasks", "PreviousInstanceId", c => c.Guid());
            AddColumn("dbo.InstanceTasks", "PreviousTaskId", c => c.Guid());
            CreateIndex("dbo.InstanceTasks", "RootInstanceId");
            CreateIndex("dbo.InstanceTasks", "PreviousInstanceId");
            CreateIndex("dbo.InstanceTasks", "PreviousTaskId");
            // No values are copied into the new columns, so the old identifiers are lost here.
            DropColumn("dbo.InstanceTasks", "InstanceId");
            DropColumn("dbo.InstanceTasks", "TaskId");
        }
        
        public override void Down()
        {
            // Down brings the old columns back as nullable Guids holding null, drops each new
            // index before its column, then reindexes the old pair.
            AddColumn("dbo.InstanceTasks", "TaskId", c => c.Guid());
            AddColumn("dbo.InstanceTasks", "InstanceId", c => c.Guid());
            DropIndex("dbo.InstanceTasks", new[] { "PreviousTaskId" });
            DropIndex("dbo.InstanceTasks", new[] { "PreviousInstanceId" });
            DropIndex("dbo.InstanceTasks", new[] { "RootInstanceId" });
            DropColumn("dbo.InstanceTasks", "PreviousTaskId");
            DropColumn("dbo.InstanceTasks", "PreviousInstanceId");
            DropColumn("dbo.InstanceTasks", "RootInstanceId");
            CreateIndex("dbo.InstanceTasks", "TaskId");
            CreateIndex("dbo.InstanceTasks", "InstanceId");
        }
    }
}

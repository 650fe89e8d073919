/*
 * Creates the InstanceTasks table on upgrade, giving each of its four nullable Guid reference
 * columns its own index, and removes those indexes and the table on downgrade.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class instance_task : DbMigration
    {
        public override void Up()
        {
            // Only Id and UpdatedOn are required; every other column accepts nulls.
            CreateTable(
                "dbo.InstanceTasks",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        InstanceId = c.Guid(),
                        TaskId = c.Guid(),
                        SubmitUserId = c.Guid(),
                        AdminUserId = c.Guid(),
                        UpdatedOn = c.DateTime(nullable: false),
                        SubmitOn = c.DateTime(),
                        CompleteOn = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id)
                .Index(t => t.InstanceId)
                .Index(t => t.TaskId)
                .Index(t => t.SubmitUserId)
                .Index(t => t.AdminUserId);
            
        }
        
        public override void Down()
        {
            // Indexes are dropped in the reverse order of their creation in Up, and before the
            // table itself.
            DropIndex("dbo.InstanceTasks", new[] { "AdminUserId" });
            DropIndex("dbo.InstanceTasks", new[] { "SubmitUserId" });
            DropIndex("dbo.InstanceTasks", new[] { "TaskId" });
            DropIndex("dbo.InstanceTasks", new[] { "InstanceId" });
            DropTable("dbo.InstanceTasks");
        }
    }
}

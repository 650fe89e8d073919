/*
 * Adds indexed foreign keys from dbo.ProcessAction to dbo.Action and dbo.Process, both with
 * cascading deletes, and Down removes them in reverse order.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class actionOnProcess_addForeignKeys : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.ProcessAction", "ActionID");
            CreateIndex("dbo.ProcessAction", "ProcessID");
            // With cascadeDelete, deleting an Action or a Process also deletes the ProcessAction
            // rows that point to it.
            AddForeignKey("dbo.ProcessAction", "ActionID", "dbo.Action", "ActionID", cascadeDelete: true);
            AddForeignKey("dbo.ProcessAction", "ProcessID", "dbo.Process", "ProcessID", cascadeDelete: true);
        }
        
        public override void Down()
        {
            // Constraints are dropped before the indexes they were built on.
            DropForeignKey("dbo.ProcessAction", "ProcessID", "dbo.Process");
            DropForeignKey("dbo.ProcessAction", "ActionID", "dbo.Action");
            DropIndex("dbo.ProcessAction", new[] { "ProcessID" });
            DropIndex("dbo.ProcessAction", new[] { "ActionID" });
        }
    }
}

/*
 * Drops the two explicitly named ProcessAction foreign keys to Action and Process, and Down
 * recreates both with cascading deletes.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class processAction_dropForeignKeys : DbMigration
    {
        /// <summary>
        /// actionOnProcess_addForeignKeys re-adds these links later, with indexes and default
        /// constraint names.
        /// </summary>
        public override void Up()
        {
            DropForeignKey("ProcessAction", "FK_ProcessAction_Action");
            DropForeignKey("ProcessAction", "FK_ProcessAction_Process");
        }
        
        public override void Down()
        {
            AddForeignKey("ProcessAction", "ActionID", "Action", "ActionID", cascadeDelete: true, name: "FK_ProcessAction_Action");
            AddForeignKey("ProcessAction", "ProcessID", "Process", "ProcessID", cascadeDelete: true, name: "FK_ProcessAction_Process");
        }
    }
}

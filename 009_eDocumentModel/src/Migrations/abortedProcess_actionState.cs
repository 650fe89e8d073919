/*
 * Adds a nullable text column ActionState to the AbortedProcess table, and Down drops it again.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class abortedProcess_actionState : DbMigration
    {
        public override void Up()
        {
            // No length limit is set, and rows already present get null.
            AddColumn("dbo.AbortedProcess", "ActionState", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AbortedProcess", "ActionState");
        }
    }
}

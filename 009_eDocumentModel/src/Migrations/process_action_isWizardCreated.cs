/*
 * Adds a non-nullable IsWizardCreated flag to both dbo.Action and dbo.Process. Down removes them
 * in reverse order.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class process_action_isWizardCreated : DbMigration
    {
        public override void Up()
        {
            // Each table gets its own independent flag column.
            AddColumn("dbo.Action", "IsWizardCreated", c => c.Boolean(nullable: false));
            AddColumn("dbo.Process", "IsWizardCreated", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Process", "IsWizardCreated");
            DropColumn("dbo.Action", "IsWizardCreated");
        }
    }
}

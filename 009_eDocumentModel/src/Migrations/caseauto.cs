/*
 * Up adds a non-null Cases.IsAutoProcessed flag defaulting to false and drops
 * FlowRule.IsAutoProcessing; Down reverses both steps.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class caseauto : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Cases", "IsAutoProcessed", c => c.Boolean(nullable: false, defaultValue: false));
            // Stored flag values are not copied to Cases, and Down refills FlowRule with false in
            // every row.
            DropColumn("dbo.FlowRule", "IsAutoProcessing");
        }
        
        public override void Down()
        {
            AddColumn("dbo.FlowRule", "IsAutoProcessing", c => c.Boolean(nullable: false, defaultValue: false));
            DropColumn("dbo.Cases", "IsAutoProcessed");
        }
    }
}

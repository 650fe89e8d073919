/*
 * Up adds three FlowRule columns: a non-null IsAutoProcessing flag and two nullable strings,
 * MatchModels and ConditionExpression; Down drops them in reverse order.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class flowrule_autoprocessing : DbMigration
    {
        public override void Up()
        {
            // A non-null column needs a default, so existing rows get false.
            AddColumn("dbo.FlowRule", "IsAutoProcessing", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.FlowRule", "MatchModels", c => c.String());
            AddColumn("dbo.FlowRule", "ConditionExpression", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.FlowRule", "ConditionExpression");
            DropColumn("dbo.FlowRule", "MatchModels");
            DropColumn("dbo.FlowRule", "IsAutoProcessing");
        }
    }
}

/*
 * Migration adding a nullable FormBoxId Guid column to dbo.Subscription.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class subscription_formbox : DbMigration
    {
        public override void Up()
        {
            // With no nullable argument, existing subscriptions simply hold null in this column.
            AddColumn("dbo.Subscription", "FormBoxId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Subscription", "FormBoxId");
        }
    }
}

/*
 * Adds an IsHidden flag to subscriptions; Down drops the column and its values.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Subscription_IsHidden : DbMigration
    {
        public override void Up()
        {
            // The column is nullable, so existing rows get null instead of needing a default.
            AddColumn("dbo.Subscription", "IsHidden", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Subscription", "IsHidden");
        }
    }
}

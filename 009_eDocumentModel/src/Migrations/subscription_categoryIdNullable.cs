/*
 * Lets Subscription.CategoryId hold null in Up, and Down makes it non-null again.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class subscription_categoryIdNullable : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Subscription", "CategoryId", c => c.Guid());
        }
        
        public override void Down()
        {
            // This needs every Subscription row to have a CategoryId, or the database rejects the
            // change.
            AlterColumn("dbo.Subscription", "CategoryId", c => c.Guid(nullable: false));
        }
    }
}

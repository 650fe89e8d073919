/*
 * Migration adding a CategoryId column to dbo.Subscription, which is dropped again on rollback.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class subscription_categoryId : DbMigration
    {
        public override void Up()
        {
            // nullable: false makes the column NOT NULL, so every subscription row must carry a
            // CategoryId.
            AddColumn("dbo.Subscription", "CategoryId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Subscription", "CategoryId");
        }
    }
}

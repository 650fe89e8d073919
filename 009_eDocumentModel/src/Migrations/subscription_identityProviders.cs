/*
 * Adds a nullable string column IdentityProviders to Subscription, and Down drops it with its
 * stored values.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class subscription_identityProviders : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Subscription", "IdentityProviders", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Subscription", "IdentityProviders");
        }
    }
}

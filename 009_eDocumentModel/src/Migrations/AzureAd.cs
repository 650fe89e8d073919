/*
 * Adds two nullable string columns, AzureAdUserId on AdminUsers and AzureAdTenantId on Consumer,
 * and Down drops them again.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AzureAd : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AdminUsers", "AzureAdUserId", c => c.String());
            AddColumn("dbo.Consumer", "AzureAdTenantId", c => c.String());
        }
        
        public override void Down()
        {
            // Down drops the columns in the reverse of the order Up adds them, and any values
            // stored in them are lost.
            DropColumn("dbo.Consumer", "AzureAdTenantId");
            DropColumn("dbo.AdminUsers", "AzureAdUserId");
        }
    }
}

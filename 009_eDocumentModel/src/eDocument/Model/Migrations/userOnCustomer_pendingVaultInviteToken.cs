/*
 * Moves the PendingVaultInviteToken string column from dbo.AdminUsers to dbo.AdminUserOnCustomers.
 * Down moves it back.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class userOnCustomer_pendingVaultInviteToken : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AdminUserOnCustomers", "PendingVaultInviteToken", c => c.String());
            // No values are copied across, so the new column starts out null and any existing
            // tokens are lost. The same happens in Down.
            DropColumn("dbo.AdminUsers", "PendingVaultInviteToken");
        }
        
        public override void Down()
        {
            AddColumn("dbo.AdminUsers", "PendingVaultInviteToken", c => c.String());
            DropColumn("dbo.AdminUserOnCustomers", "PendingVaultInviteToken");
        }
    }
}

/*
 * Adds a nullable string column, PendingVaultInviteToken, to dbo.AdminUsers on upgrade and removes
 * it on downgrade.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class adminUser_pendingVaultInviteToken : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AdminUsers", "PendingVaultInviteToken", c => c.String());
        }
        
        public override void Down()
        {
            // Dropping the column also discards any tokens stored in it.
            DropColumn("dbo.AdminUsers", "PendingVaultInviteToken");
        }
    }
}

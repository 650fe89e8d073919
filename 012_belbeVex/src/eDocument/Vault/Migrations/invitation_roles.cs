/*
 * Adds a Roles string column to dbo.AdminUserInvitations; Down drops it, losing any stored roles.
 */
namespace eDocument.Vault.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class invitation_roles : DbMigration
    {
        public override void Up()
        {
            // Nullable, so existing invitations need no value.
            AddColumn("dbo.AdminUserInvitations", "Roles", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AdminUserInvitations", "Roles");
        }
    }
}

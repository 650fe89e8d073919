/*
 * Adds Email to admin users and invitations, fills users' Email from Username, then makes Username
 * required and both columns unique; Down undoes these steps in reverse.
 */
namespace eDocument.Vault.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Invitation_Email : DbMigration
    {
        public override void Up()
        {
            // The Username index is dropped first so that the column can be altered below, and it
            // is recreated once the change is done.
            DropIndex("dbo.AdminUsers", new[] { "Username" });
            AddColumn("dbo.AdminUserInvitations", "Email", c => c.String());
            AddColumn("dbo.AdminUsers", "Email", c => c.String(nullable: false, maxLength: 400, unicode: false));
            // Email stays unique because Usernames were already unique: a user named 'ann' gets
            // Email 'ann'.
            Sql("UPDATE dbo.AdminUsers SET Email = Username WHERE Username IS NOT NULL");
            // This step fails if any row still has a null Username.
            AlterColumn("dbo.AdminUsers", "Username", c => c.String(nullable: false, maxLength: 200, unicode: false));
            CreateIndex("dbo.AdminUsers", "Username", unique: true);
            CreateIndex("dbo.AdminUsers", "Email", unique: true);
        }
        
        public override void Down()
        {
            DropIndex("dbo.AdminUsers", new[] { "Email" });
            DropIndex("dbo.AdminUsers", new[] { "Username" });
            AlterColumn("dbo.AdminUsers", "Username", c => c.String(maxLength: 200, unicode: false));
            DropColumn("dbo.AdminUsers", "Email");
            DropColumn("dbo.AdminUserInvitations", "Email");
            CreateIndex("dbo.AdminUsers", "Username", unique: true);
        }
    }
}

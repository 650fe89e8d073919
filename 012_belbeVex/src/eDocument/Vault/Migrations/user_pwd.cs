/*
 * Adds password, salt and password-reset columns to admin users. Down drops them in reverse order.
 */
namespace eDocument.Vault.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class user_pwd : DbMigration
    {
        public override void Up()
        {
            // All three columns are nullable, so existing rows simply get NULL and need no
            // backfill. Salt is stored as binary.
            AddColumn("dbo.AdminUsers", "Password", c => c.String());
            AddColumn("dbo.AdminUsers", "Salt", c => c.Binary());
            AddColumn("dbo.AdminUsers", "PasswordReset", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AdminUsers", "PasswordReset");
            DropColumn("dbo.AdminUsers", "Salt");
            DropColumn("dbo.AdminUsers", "Password");
        }
    }
}

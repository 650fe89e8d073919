/*
 * Adds nullable Password, Salt and PasswordReset columns to dbo.AdminUsers; its metadata Id orders
 * it after RemoveAdminPasswordFields, whose columns it puts back.
 */
namespace eDocument.Vault.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddAdminPasswordFields : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AdminUsers", "Password", c => c.String());
            AddColumn("dbo.AdminUsers", "Salt", c => c.Binary());
            AddColumn("dbo.AdminUsers", "PasswordReset", c => c.String());
        }
        
        /// <summary>
        /// Drops the columns in reverse of Up, leaving the table as it was before Up ran, and
        /// discarding any values stored in them.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.AdminUsers", "PasswordReset");
            DropColumn("dbo.AdminUsers", "Salt");
            DropColumn("dbo.AdminUsers", "Password");
        }
    }
}

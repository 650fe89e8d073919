/*
 * Drops Password, Salt and PasswordReset from dbo.AdminUsers; Down recreates them, and its
 * metadata Id places it before AddAdminPasswordFields.
 */
namespace eDocument.Vault.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RemoveAdminPasswordFields : DbMigration
    {
        /// <summary>
        /// Dropping a column discards the values stored in it, and Down only brings back empty
        /// columns.
        /// </summary>
        public override void Up()
        {
            DropColumn("dbo.AdminUsers", "Password");
            DropColumn("dbo.AdminUsers", "Salt");
            DropColumn("dbo.AdminUsers", "PasswordReset");
        }
        
        public override void Down()
        {
            AddColumn("dbo.AdminUsers", "PasswordReset", c => c.String());
            AddColumn("dbo.AdminUsers", "Salt", c => c.Binary());
            AddColumn("dbo.AdminUsers", "Password", c => c.String());
        }
    }
}

/*
 * Adds a required IsSuperAdmin flag to dbo.AdminUsers and removes it again on Down.
 */
namespace eDocument.Vault.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class adminUser_isSuperAdmin : DbMigration
    {
        public override void Up()
        {
            // Declared non-nullable, so every row, including existing ones, must hold a value.
            AddColumn("dbo.AdminUsers", "IsSuperAdmin", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.AdminUsers", "IsSuperAdmin");
        }
    }
}

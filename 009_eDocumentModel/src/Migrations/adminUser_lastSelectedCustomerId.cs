/*
 * Adds a nullable GUID column LastSelectedCustomerId to dbo.AdminUsers, and Down drops it again.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class adminUser_lastSelectedCustomerId : DbMigration
    {
        public override void Up()
        {
            // Nullable by default, so existing rows need no value.
            AddColumn("dbo.AdminUsers", "LastSelectedCustomerId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AdminUsers", "LastSelectedCustomerId");
        }
    }
}

/*
 * Adds two non-nullable flags to dbo.Consumer. One marks a row as needing super admin
 * verification, and the other records that the verification was done.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class customer_needsVerification : DbMigration
    {
        public override void Up()
        {
            // The false default fills in existing rows, which lets these non-nullable columns be
            // added to a table that already has data.
            AddColumn("dbo.Consumer", "NeedsSuperAdminVerification", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.Consumer", "IsVerifiedBySuperAdmin", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Consumer", "IsVerifiedBySuperAdmin");
            DropColumn("dbo.Consumer", "NeedsSuperAdminVerification");
        }
    }
}

/*
 * Adds two licence columns to dbo.Consumer on upgrade and drops them, newest first, on downgrade.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class consumer_license : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Consumer", "LicenseKey", c => c.Guid(nullable: false));
            // The explicit false default gives existing rows a value for this non-nullable column.
            AddColumn("dbo.Consumer", "IsLicenseActive", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Consumer", "IsLicenseActive");
            DropColumn("dbo.Consumer", "LicenseKey");
        }
    }
}

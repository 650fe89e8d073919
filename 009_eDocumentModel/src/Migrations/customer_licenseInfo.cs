/*
 * Adds license-tracking columns to the dbo.Consumer table, and can remove them again. Up runs when
 * the database migrates forward and adds fifteen columns: a free-license flag, the license name,
 * activation details, maximum counts, current counts and a last-requested time. Down undoes Up by
 * dropping the same fifteen columns by name. The migration id and the target model snapshot come
 * from the generated partial class, which Entity Framework uses to place this migration among the
 * others.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class customer_licenseInfo : DbMigration
    {
        public override void Up()
        {
            // IsFreeLicense is the only column with an explicit default. For the other
            // non-nullable columns, the Entity Framework 6 SQL Server generator adds the type's
            // default (0 for an int), so existing Consumer rows can still take the new NOT NULL
            // columns.
            AddColumn("dbo.Consumer", "IsFreeLicense", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.Consumer", "LicenseName", c => c.String());
            AddColumn("dbo.Consumer", "LicenceKeyActivatedOn", c => c.DateTime(nullable: false));
            AddColumn("dbo.Consumer", "LicenceKeyActivatedByAdminUserEmail", c => c.String());
            AddColumn("dbo.Consumer", "LicenseMaxActiveFormsCount", c => c.Int(nullable: false));
            AddColumn("dbo.Consumer", "LicenseMaxAdminUserCount", c => c.Int(nullable: false));
            AddColumn("dbo.Consumer", "LicenseMaxDesignerAdminUserCount", c => c.Int(nullable: false));
            AddColumn("dbo.Consumer", "LicenseMaxPriroroCaseAdminUserCount", c => c.Int(nullable: false));
            AddColumn("dbo.Consumer", "LicenseMaxCustomerCount", c => c.Int(nullable: false));
            AddColumn("dbo.Consumer", "LicenseCurrentActiveFormsCount", c => c.Int(nullable: false));
            AddColumn("dbo.Consumer", "LicenseCurrentAdminUserCount", c => c.Int(nullable: false));
            AddColumn("dbo.Consumer", "LicenseCurrentDesignerAdminUserCount", c => c.Int(nullable: false));
            AddColumn("dbo.Consumer", "LicenseCurrentPriroroCaseAdminUserCount", c => c.Int(nullable: false));
            AddColumn("dbo.Consumer", "LicenseCurrentCustomerCount", c => c.Int(nullable: false));
            AddColumn("dbo.Consumer", "LicenseLastRequestedOn", c => c.DateTime(nullable: false));
        }
        
        /// <summary>
        /// Each name here must match the one in Up exactly. Rolling back deletes any license data
        /// stored in these columns.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.Consumer", "LicenseLastRequestedOn");
            DropColumn("dbo.Consumer", "LicenseCurrentCustomerCount");
            DropColumn("dbo.Consumer", "LicenseCurrentPriroroCaseAdminUserCount");
            DropColumn("dbo.Consumer", "LicenseCurrentDesignerAdminUserCount");
            DropColumn("dbo.Consumer", "LicenseCurrentAdminUserCount");
            DropColumn("dbo.Consumer", "LicenseCurrentActiveFormsCount");
            DropColumn("dbo.Consumer", "LicenseMaxCustomerCount");
            DropColumn("dbo.Consumer", "LicenseMaxPriroroCaseAdminUserCount");
            DropColumn("dbo.Consumer", "LicenseMaxDesignerAdminUserCount");
            DropColumn("dbo.Consumer", "LicenseMaxAdminUserCount");
            DropColumn("dbo.Consumer", "LicenseMaxActiveFormsCount");
            DropColumn("dbo.Consumer", "LicenceKeyActivatedByAdminUserEmail");
            DropColumn("dbo.Consumer", "LicenceKeyActivatedOn");
            DropColumn("dbo.Consumer", "LicenseName");
            DropColumn("dbo.Consumer", "IsFreeLicense");
        }
    }
}

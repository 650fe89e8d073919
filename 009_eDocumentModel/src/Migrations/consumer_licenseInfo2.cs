/*
 * Moves the licensing columns of dbo.Consumer to a new layout: Up adds five columns and drops five
 * older ones, and Down reverses this. Columns are added and dropped rather than renamed, so values
 * held in the dropped columns are not copied across in either direction.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class consumer_licenseInfo2 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Consumer", "IsCreatedBySuperAdmin", c => c.Boolean(nullable: false));
            AddColumn("dbo.Consumer", "LicenseType", c => c.Int(nullable: false));
            AddColumn("dbo.Consumer", "LicenseKeyActivatedOnMachineName", c => c.String());
            AddColumn("dbo.Consumer", "LicenseKeyActivatedOn", c => c.DateTime());
            AddColumn("dbo.Consumer", "LicenseKeyActivatedByAdminUserEmail", c => c.String());
            // The old columns are dropped only after the new ones exist, and no statement copies
            // their data first.
            DropColumn("dbo.Consumer", "IsFreeLicense");
            DropColumn("dbo.Consumer", "LicenseName");
            DropColumn("dbo.Consumer", "LicenceKeyActivatedOnMachineName");
            DropColumn("dbo.Consumer", "LicenceKeyActivatedOn");
            DropColumn("dbo.Consumer", "LicenceKeyActivatedByAdminUserEmail");
        }
        
        public override void Down()
        {            
            AddColumn("dbo.Consumer", "LicenceKeyActivatedByAdminUserEmail", c => c.String());
            // This column comes back as non-nullable, whereas Up creates LicenseKeyActivatedOn as
            // nullable.
            AddColumn("dbo.Consumer", "LicenceKeyActivatedOn", c => c.DateTime(nullable: false));
            AddColumn("dbo.Consumer", "LicenceKeyActivatedOnMachineName", c => c.String());
            AddColumn("dbo.Consumer", "LicenseName", c => c.String());
            AddColumn("dbo.Consumer", "IsFreeLicense", c => c.Boolean(nullable: false));
            // Drops the columns Up added, in the reverse of the order Up added them.
            DropColumn("dbo.Consumer", "LicenseKeyActivatedByAdminUserEmail");
            DropColumn("dbo.Consumer", "LicenseKeyActivatedOn");
            DropColumn("dbo.Consumer", "LicenseKeyActivatedOnMachineName");
            DropColumn("dbo.Consumer", "LicenseType");
            DropColumn("dbo.Consumer", "IsCreatedBySuperAdmin");
        }
    }
}

/*
 * Up makes dbo.Consumer.LicenseLastRequestedOn a nullable DateTime, and Down makes it non-nullable
 * again, which fails while any row still holds null.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class customer_license_lastRequestedOn_nullable : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Consumer", "LicenseLastRequestedOn", c => c.DateTime());
        }
        
        public override void Down()
        {
            AlterColumn("dbo.Consumer", "LicenseLastRequestedOn", c => c.DateTime(nullable: false));
        }
    }
}

/*
 * Replaces the unique index on dbo.LicenseChangeRequests.CustomerId with a non-unique one, so one
 * customer can have several requests.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class licenseChangeRequest_customerIndexRemoved : DbMigration
    {
        public override void Up()
        {
            // The old index goes first because the new one is built on the same column.
            DropIndex("dbo.LicenseChangeRequests", new[] { "CustomerId" });
            CreateIndex("dbo.LicenseChangeRequests", "CustomerId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.LicenseChangeRequests", new[] { "CustomerId" });
            // Recreating it as unique needs CustomerId values to be distinct again.
            CreateIndex("dbo.LicenseChangeRequests", "CustomerId", unique: true);
        }
    }
}

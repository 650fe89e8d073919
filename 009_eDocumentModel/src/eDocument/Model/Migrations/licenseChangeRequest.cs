/*
 * Creates dbo.LicenseChangeRequests. Each row holds a customer's current and requested license
 * years and license count, along with who created the request and when. Down removes the index
 * first and then the table.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class licenseChangeRequest : DbMigration
    {
        public override void Up()
        {
            // Id is the only key and has no identity or default, so every insert must supply the
            // Guid. CustomerId is required, but no foreign key is declared for it.
            CreateTable(
                "dbo.LicenseChangeRequests",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        CustomerId = c.Guid(nullable: false),
                        CreatedByAdminUserId = c.Guid(),
                        CreatedAt = c.DateTime(nullable: false),
                        CreatedByAdminUserEmail = c.String(),
                        CustomerEmail = c.String(),
                        CurrentYears = c.Int(nullable: false),
                        CurrentLicenseCount = c.Int(nullable: false),
                        RequestedYears = c.Int(nullable: false),
                        RequestedLicenseCount = c.Int(nullable: false),
                        Description = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            // Indexes CustomerId so a customer's requests can be looked up quickly.
            CreateIndex("dbo.LicenseChangeRequests", "CustomerId");
        }
        
        public override void Down()
        {
            // The index is dropped before the table, which reverses the order used in Up.
            DropIndex("dbo.LicenseChangeRequests", new[] { "CustomerId" });
            DropTable("dbo.LicenseChangeRequests");
        }
    }
}

/*
 * Adds and removes dbo.AdminUserOnCustomers, which links customer Guids to admin user Guids with a
 * required role.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AdminUserOnCustomer : DbMigration
    {
        public override void Up()
        {
            // The composite key admits each customer and admin user pair only once, so one pair
            // cannot carry two roles.
            CreateTable(
                "dbo.AdminUserOnCustomers",
                c => new
                    {
                        CustomerId = c.Guid(nullable: false),
                        AdminUserId = c.Guid(nullable: false),
                        Role = c.String(nullable: false),
                    })
                .PrimaryKey(t => new { t.CustomerId, t.AdminUserId });
            
        }
        
        public override void Down()
        {
            DropTable("dbo.AdminUserOnCustomers");
        }
    }
}

/*
 * Entity Framework migration that creates a link table pairing form boxes with admin users, and
 * drops it again on rollback.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AdminUserOnFormBox : DbMigration
    {
        public override void Up()
        {
            // The composite key on FormBoxId and AdminUserId lets each admin user appear at most
            // once per form box; Role is nullable.
            CreateTable(
                "dbo.AdminUserOnFormBoxes",
                c => new
                    {
                        FormBoxId = c.Guid(nullable: false),
                        AdminUserId = c.Guid(nullable: false),
                        Role = c.String(),
                    })
                .PrimaryKey(t => new { t.FormBoxId, t.AdminUserId });
            
        }
        
        public override void Down()
        {
            DropTable("dbo.AdminUserOnFormBoxes");
        }
    }
}

/*
 * Adds the VapourClients table, a join table between admin users and clients, and an optional
 * client reference on Keys. Down removes them in reverse order.
 */
namespace eDocument.Vault.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class VapourClient : DbMigration
    {
        public override void Up()
        {
            // With the composite key, an admin user can appear only once per client, and Role is
            // stored on that pair.
            CreateTable(
                "dbo.AdminUserOnVapourClients",
                c => new
                    {
                        VapourClientId = c.Guid(nullable: false),
                        AdminUserId = c.Guid(nullable: false),
                        Role = c.String(),
                    })
                .PrimaryKey(t => new { t.VapourClientId, t.AdminUserId });
            
            CreateTable(
                "dbo.VapourClients",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Name = c.String(),
                        Description = c.String(),
                        WebServerId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // The column is nullable, so existing Keys rows need no client value.
            AddColumn("dbo.Keys", "VapourClientId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Keys", "VapourClientId");
            DropTable("dbo.VapourClients");
            DropTable("dbo.AdminUserOnVapourClients");
        }
    }
}

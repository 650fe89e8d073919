/*
 * Replaces the table that links admin users to vault clients with one that links them to vapour
 * clients. Both tables hold an admin user id and a free-text status under a composite key. Down
 * rebuilds the old table and drops the new one.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AdminUserOnVapourClient : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.AdminUserOnVapourClients",
                c => new
                    {
                        VapourClientId = c.Guid(nullable: false),
                        AdminUserId = c.Guid(nullable: false),
                        EntityStatus = c.String(),
                    })
                .PrimaryKey(t => new { t.VapourClientId, t.AdminUserId });
            
            // Dropping the old table discards its rows, because nothing here copies them into the
            // new table.
            DropTable("dbo.AdminUserOnVaultClients");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.AdminUserOnVaultClients",
                c => new
                    {
                        VaultClientId = c.Guid(nullable: false),
                        AdminUserId = c.Guid(nullable: false),
                        EntityStatus = c.String(),
                    })
                .PrimaryKey(t => new { t.VaultClientId, t.AdminUserId });
            
            DropTable("dbo.AdminUserOnVapourClients");
        }
    }
}

/*
 * Adds a required vault-side client id to vapour clients, and Down drops it. Because the column is
 * non-nullable, every existing row must get a value when it is added.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class VapourClient_VaultId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.VapourClients", "VaultVapourClientId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.VapourClients", "VaultVapourClientId");
        }
    }
}

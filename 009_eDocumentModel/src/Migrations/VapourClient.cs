namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class VapourClient : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(VapourClient));
        
        string IMigrationMetadata.Id
        {
            get { return "201803260633211_VapourClient"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "dbo.AdminUserOnVaultClients",
                c => new
                    {
                        VaultClientId = c.Guid(nullable: false),
                        AdminUserId = c.Guid(nullable: false),
                        Role = c.String(),
                    })
                .PrimaryKey(t => new { t.VaultClientId, t.AdminUserId });

            CreateTable(
                "dbo.VapourClients",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Description = c.String(),
                        PrimaryKey = c.String(),
                        ClientKey = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);

            AddColumn("dbo.FormBoxes", "VapourClientId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.FormBoxes", "VapourClientId");
            DropTable("dbo.VapourClients");
            DropTable("dbo.AdminUserOnVaultClients");
        }
    }
}

namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class AdminUserLog : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AdminUserLog));
        
        public override void Up()
        {
            CreateTable(
                "dbo.AdminUserLogs",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        AdminUserId = c.Guid(nullable: false),
                        EventTime = c.DateTime(nullable: false),
                        ClientIp = c.String(nullable: false),
                        Context = c.String(nullable: false),
                        Action = c.String(nullable: false),
                        Entry = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.AdminUserLogs");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202511050956395_AdminUserLog"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}

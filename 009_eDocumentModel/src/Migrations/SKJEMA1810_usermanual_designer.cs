namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class SKJEMA1810_usermanual_designer : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SKJEMA1810_usermanual_designer));
        
        string IMigrationMetadata.Id
        {
            get { return "202305260448598_SKJEMA-1810_usermanual_designer"; }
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
                "dbo.UserManualGroups",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Title = c.String(),
                        SortOrder = c.Int(nullable: false),
                        UserManualId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.UserManuals", t => t.UserManualId, cascadeDelete: true)
                .Index(t => t.UserManualId);
            
            CreateTable(
                "dbo.UserManuals",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Title = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.UserManualSections",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Title = c.String(),
                        Content = c.String(),
                        SortOrder = c.Int(nullable: false),
                        GroupId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.UserManualGroups", t => t.GroupId, cascadeDelete: true)
                .Index(t => t.GroupId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.UserManualSections", "GroupId", "dbo.UserManualGroups");
            DropForeignKey("dbo.UserManualGroups", "UserManualId", "dbo.UserManuals");
            DropIndex("dbo.UserManualSections", new[] { "GroupId" });
            DropIndex("dbo.UserManualGroups", new[] { "UserManualId" });
            DropTable("dbo.UserManualSections");
            DropTable("dbo.UserManuals");
            DropTable("dbo.UserManualGroups");
        }
    }
}

namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class DESIGNER683_CustomPrefill : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DESIGNER683_CustomPrefill));
        
        public override void Up()
        {
            CreateTable(
                "dbo.CustomPrefills",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        CustomerId = c.Guid(nullable: false),
                        XMLData = c.String(),
                        Description = c.String(nullable: false),
                        DefaultFor = c.String(),
                        Locked = c.String(),
                        Unlocked = c.String(),
                        Name = c.String(nullable: false),
                        Created = c.DateTime(nullable: false),
                        CreatedBy = c.String(),
                        Updated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Consumer", t => t.CustomerId, cascadeDelete: true)
                .Index(t => t.CustomerId);
            
            CreateTable(
                "dbo.CustomPrefillOnTemplates",
                c => new
                    {
                        PrefillId = c.Guid(nullable: false),
                        TemplateId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.PrefillId, t.TemplateId })
                .ForeignKey("dbo.CustomPrefills", t => t.PrefillId, cascadeDelete: true)
                .ForeignKey("dbo.eDocumentTemplate", t => t.TemplateId, cascadeDelete: true)
                .Index(t => t.PrefillId)
                .Index(t => t.TemplateId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.CustomPrefillOnTemplates", "TemplateId", "dbo.eDocumentTemplate");
            DropForeignKey("dbo.CustomPrefillOnTemplates", "PrefillId", "dbo.CustomPrefills");
            DropForeignKey("dbo.CustomPrefills", "CustomerId", "dbo.Consumer");
            DropIndex("dbo.CustomPrefillOnTemplates", new[] { "TemplateId" });
            DropIndex("dbo.CustomPrefillOnTemplates", new[] { "PrefillId" });
            DropIndex("dbo.CustomPrefills", new[] { "CustomerId" });
            DropTable("dbo.CustomPrefillOnTemplates");
            DropTable("dbo.CustomPrefills");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202505301129131_DESIGNER-683_CustomPrefill"; }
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

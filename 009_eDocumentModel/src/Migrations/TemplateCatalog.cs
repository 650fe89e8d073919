namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class TemplateCatalog : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(TemplateCatalog));
        
        public override void Up()
        {
            CreateTable(
                "dbo.ConsumerOnTemplateCatalogs",
                c => new
                    {
                        ConsumerId = c.Guid(nullable: false),
                        CatalogId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.ConsumerId, t.CatalogId });
            
            CreateTable(
                "dbo.TemplateCatalogs",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Text = c.String(nullable: false),
                        ConsumerId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.TemplateOnTemplateCatalogs",
                c => new
                    {
                        TemplateId = c.Guid(nullable: false),
                        TemplateCatalogId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.TemplateId, t.TemplateCatalogId });
            
        }
        
        public override void Down()
        {
            DropTable("dbo.TemplateOnTemplateCatalogs");
            DropTable("dbo.TemplateCatalogs");
            DropTable("dbo.ConsumerOnTemplateCatalogs");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202002150957094_TemplateCatalog"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}

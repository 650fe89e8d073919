namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.Entity.Migrations.Model;
    using System.Data.Entity.Spatial;
    using System.Data.Entity.Infrastructure.Annotations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class resource_tables2 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            this.CreateTable(
                "dbo.ResourceCategories",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Alias = c.String(),
                        Title = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            this.CreateTable(
                "dbo.ResourceCultures",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Alias = c.String(),
                        Title = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            this.CreateTable(
                "dbo.ResourceKeys",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Alias = c.String(),
                        Title = c.String(),
                        CategoryId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            this.CreateTable(
                "dbo.ResourceValues",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        KeyId = c.Guid(nullable: false),
                        Value = c.String(),
                        CultureId = c.Guid(nullable: false),
                        CreatedBy = c.Guid(nullable: false),
                        Disabled = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            this.DropTable("dbo.ResourceValues");
            this.DropTable("dbo.ResourceKeys");
            this.DropTable("dbo.ResourceCultures");
            this.DropTable("dbo.ResourceCategories");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202010120922495_resource_tables2"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(resource_tables2));
    }
}

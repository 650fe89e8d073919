namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class templateNames : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(templateNames));
        
        public override void Up()
        {
            CreateTable(
                "dbo.TemplateNames",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        TemplateId = c.Guid(nullable: false),
                        Name = c.String(),
                        Language = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.TemplateNames");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202102151347521_templateNames"; }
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

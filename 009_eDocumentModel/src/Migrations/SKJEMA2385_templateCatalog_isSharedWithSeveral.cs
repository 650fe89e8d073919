namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class SKJEMA2385_templateCatalog_isSharedWithSeveral : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SKJEMA2385_templateCatalog_isSharedWithSeveral));
        
        string IMigrationMetadata.Id
        {
            get { return "202309111158593_SKJEMA-2385_templateCatalog_isSharedWithSeveral"; }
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
            AddColumn("dbo.TemplateCatalogs", "IsSharedWithSeveral", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.TemplateCatalogs", "IsSharedWithSeveral");
        }
    }
}

namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class SKJEMA2507_templateVersion : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SKJEMA2507_templateVersion));
        
        string IMigrationMetadata.Id
        {
            get { return "202308220722204_SKJEMA-2507_templateVersion"; }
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
            AddColumn("dbo.eDocumentTemplateVersion", "LastSavedByAdminUserId", c => c.Guid());
            AddColumn("dbo.eDocumentTemplateVersion", "ActivatedByAdminUserId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.eDocumentTemplateVersion", "ActivatedByAdminUserId");
            DropColumn("dbo.eDocumentTemplateVersion", "LastSavedByAdminUserId");
        }
    }
}

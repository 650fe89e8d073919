namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Instance_AutoSave : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Instance_AutoSave));
        
        string IMigrationMetadata.Id
        {
            get { return "201809022013363_Instance_AutoSave"; }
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
            AddColumn("dbo.eDocumentInstance", "AutosaveId", c => c.Guid(nullable: false));
            AddColumn("dbo.eDocumentInstance", "IsCreatedByAutosave", c => c.Boolean(nullable: false));
            CreateIndex("dbo.eDocumentInstance", "AutosaveId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.eDocumentInstance", new[] { "AutosaveId" });
            DropColumn("dbo.eDocumentInstance", "IsCreatedByAutosave");
            DropColumn("dbo.eDocumentInstance", "AutosaveId");
        }
    }
}

namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class SKJEMA2518_Template_IsLockedBySuperAdmin : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SKJEMA2518_Template_IsLockedBySuperAdmin));
        
        string IMigrationMetadata.Id
        {
            get { return "202308250747247_SKJEMA-2518_Template_IsLockedBySuperAdmin"; }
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
            AddColumn("dbo.eDocumentTemplate", "IsLockedBySuperAdmin", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.eDocumentTemplate", "IsLockedBySuperAdmin");
        }
    }
}

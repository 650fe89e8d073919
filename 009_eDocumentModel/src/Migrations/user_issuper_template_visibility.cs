namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class user_issuper_template_visibility : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(user_issuper_template_visibility));
        
        string IMigrationMetadata.Id
        {
            get { return "201904241856286_user_issuper_template_visibility"; }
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
            AddColumn("dbo.AdminUsers", "IsSuperAdmin", c => c.Boolean(nullable: false));
            AddColumn("dbo.eDocumentTemplate", "Visibility", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.eDocumentTemplate", "Visibility");
            DropColumn("dbo.AdminUsers", "IsSuperAdmin");
        }
    }
}

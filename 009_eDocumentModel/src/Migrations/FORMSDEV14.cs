namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class FORMSDEV14 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(FORMSDEV14));
        
        string IMigrationMetadata.Id
        {
            get { return "202411120948579_FORMSDEV-14"; }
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
            AddColumn("dbo.AdminUsers", "FailedLoginAttempts", c => c.Int(nullable: false));
            AddColumn("dbo.AdminUsers", "IsLocked", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.AdminUsers", "IsLocked");
            DropColumn("dbo.AdminUsers", "FailedLoginAttempts");
        }
    }
}

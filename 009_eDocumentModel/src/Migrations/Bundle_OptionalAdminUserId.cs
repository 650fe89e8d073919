namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Bundle_OptionalAdminUserId : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Bundle_OptionalAdminUserId));
        
        string IMigrationMetadata.Id
        {
            get { return "201803261506160_Bundle_OptionalAdminUserId"; }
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
            AlterColumn("dbo.Bundles", "AdminUserId", c => c.Guid());
        }
        
        public override void Down()
        {
            AlterColumn("dbo.Bundles", "AdminUserId", c => c.Guid(nullable: false));
        }
    }
}

namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class ResourceKey_CustomerId : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(ResourceKey_CustomerId));
        
        public override void Up()
        {
            AddColumn("dbo.ResourceKeys", "CustomerId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ResourceKeys", "CustomerId");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202102171720453_ResourceKey_CustomerId"; }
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

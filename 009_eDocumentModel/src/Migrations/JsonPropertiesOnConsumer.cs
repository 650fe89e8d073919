namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class JsonPropertiesOnConsumer : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(JsonPropertiesOnConsumer));
        
        public override void Up()
        {
            AddColumn("dbo.Consumer", "JsonProperties", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Consumer", "JsonProperties");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202002241813310_JsonPropertiesOnConsumer"; }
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

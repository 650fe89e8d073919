namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class DifiSignJobUpdate : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(DifiSignJobUpdate));
        
        public override void Up()
        {
            AddColumn("dbo.DifiSignJobs", "EncryptionKey", c => c.String());
            AddColumn("dbo.DifiSignJobs", "JobCreatedDate", c => c.DateTime(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.DifiSignJobs", "JobCreatedDate");
            DropColumn("dbo.DifiSignJobs", "EncryptionKey");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202101281433040_DifiSignJobUpdate"; }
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

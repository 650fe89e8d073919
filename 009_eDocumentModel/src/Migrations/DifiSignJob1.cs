namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class DifiSignJob1 : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(DifiSignJob1));
        
        public override void Up()
        {
            AddColumn("dbo.DifiSignJobs", "CancelReference", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.DifiSignJobs", "CancelReference");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202101162123190_DifiSignJob1"; }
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

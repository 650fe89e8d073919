namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class DifiSignJob : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(DifiSignJob));
        
        public override void Up()
        {
            CreateTable(
                "dbo.DifiSignJobs",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        JobId = c.String(),
                        FolderId = c.Guid(nullable: false),
                        Done = c.Boolean(nullable: false),
                        WaitForOtherInstances = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.DifiSignJobs");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202101162118061_DifiSignJob"; }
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

namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class instanceOnBox_processId : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(instanceOnBox_processId));
        
        string IMigrationMetadata.Id
        {
            get { return "201812111201043_instanceOnBox_processId"; }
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
            AddColumn("dbo.InstanceOnFormBoxes", "ProcessId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.InstanceOnFormBoxes", "ProcessId");
        }
    }
}

namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class casediffstatus : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(casediffstatus));
        
        string IMigrationMetadata.Id
        {
            get { return "201811121052273_case-diffstatus"; }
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
            AddColumn("dbo.Cases", "DefaultDiff", c => c.String());
            AddColumn("dbo.InstanceTasks", "FlowStatusId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.InstanceTasks", "FlowStatusId");
            DropColumn("dbo.Cases", "DefaultDiff");
        }
    }
}

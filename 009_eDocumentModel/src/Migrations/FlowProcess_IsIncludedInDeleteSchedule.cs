namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class FlowProcess_IsIncludedInDeleteSchedule : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(FlowProcess_IsIncludedInDeleteSchedule));
        
        public override void Up()
        {
            AddColumn("dbo.FlowProcess", "IsIncludedInDeleteSchedule", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.FlowProcess", "IsIncludedInDeleteSchedule");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202104141058355_FlowProcess_IsIncludedInDeleteSchedule"; }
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

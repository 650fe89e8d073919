namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Resources;
    
    /// <summary>
    /// The ancestors of a run's instance (ExecutedProcess.AncestorIds). ExecutedProcessListItem's
    /// link to its run is in the model only: the list item is a view of the database (db/dal.sql).
    /// </summary>
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class ExecutedProcessAncestorIds : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ExecutedProcessAncestorIds));
        
        public override void Up()
        {
            AddColumn("dbo.ExecutedProcess", "AncestorIds", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ExecutedProcess", "AncestorIds");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202612131300000_ExecutedProcessAncestorIds"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}

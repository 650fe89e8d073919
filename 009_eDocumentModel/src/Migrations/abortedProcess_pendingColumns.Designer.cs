namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.Entity.Migrations.Model;
    using System.Data.Entity.Spatial;
    using System.Data.Entity.Infrastructure.Annotations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class abortedProcess_pendingColumns : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            this.AddColumn("dbo.AbortedProcess", "IsPending", c => c.Boolean(nullable: false));
            this.AddColumn("dbo.AbortedProcess", "PendingState", c => c.String());
        }
        
        public override void Down()
        {
            this.DropColumn("dbo.AbortedProcess", "PendingState");
            this.DropColumn("dbo.AbortedProcess", "IsPending");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202101091912072_abortedProcess_pendingColumns"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(abortedProcess_pendingColumns));
    }
}

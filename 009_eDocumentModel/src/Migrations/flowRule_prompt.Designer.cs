using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System.Data.Entity;
using System.Data.Entity.Migrations.Builders;
using System.Data.Entity.Migrations.History;
using System;
using System.Data.Entity.Migrations.Model;

namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class flowRule_prompt : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.FlowRule", "IsMessageRequired", c => c.Boolean(nullable: false));
            AddColumn("dbo.FlowRule", "MessagePrompt", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.FlowRule", "MessagePrompt");
            DropColumn("dbo.FlowRule", "IsMessageRequired");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201810101804439_flowRule_prompt"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        readonly ResourceManager Resources = new ResourceManager(typeof(flowRule_prompt));
    }
}

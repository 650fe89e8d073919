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
    public sealed class case_title : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.Cases", "Title", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Cases", "Title");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201810181904399_case_title"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        readonly ResourceManager Resources = new ResourceManager(typeof(case_title));
    }
}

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
    public sealed class case_customTitle : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.Cases", "TitleCustom", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Cases", "TitleCustom");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201810221741562_case_customTitle"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        readonly ResourceManager Resources = new ResourceManager(typeof(case_customTitle));
    }
}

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
    public sealed class submitusers_drop : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            DropTable("dbo.SubmitUsers");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.SubmitUsers",
                c => new
                    {
                        SubmitUserID = c.Guid(nullable: false),
                        Name = c.String(),
                    })
                .PrimaryKey(t => t.SubmitUserID);
            
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201810200727286_submitusers_drop"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        readonly ResourceManager Resources = new ResourceManager(typeof(submitusers_drop));
    }
}

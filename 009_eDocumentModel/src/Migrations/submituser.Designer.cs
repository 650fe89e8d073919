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
    public sealed class submituser : DbMigration, IMigrationMetadata
    {
        public override void Up()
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
        
        public override void Down()
        {
            DropTable("dbo.SubmitUsers");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201810200629066_submituser"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        readonly ResourceManager Resources = new ResourceManager(typeof(submituser));
    }
}

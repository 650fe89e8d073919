using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace eDocument.Model.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Instance_DropColumns_SectionPathIndex : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Instance_DropColumns_SectionPathIndex));

        string IMigrationMetadata.Id
        {
            get { return "202204041205435_Instance_DropColumns_SectionPathIndex"; }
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
            DropColumn("dbo.eDocumentInstance", "SectionIndex");
            DropColumn("dbo.eDocumentInstance", "PathIndex");
        }
        
        public override void Down()
        {
            AddColumn("dbo.eDocumentInstance", "PathIndex", c => c.Int(nullable: false));
            AddColumn("dbo.eDocumentInstance", "SectionIndex", c => c.Int(nullable: false));
        }
    }
}

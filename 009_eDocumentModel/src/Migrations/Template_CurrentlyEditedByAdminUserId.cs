using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace eDocument.Model.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Template_CurrentlyEditedByAdminUserId : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Template_CurrentlyEditedByAdminUserId));

        string IMigrationMetadata.Id
        {
            get { return "202204290957254_Template_CurrentlyEditedByAdminUserId"; }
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
            AddColumn("dbo.eDocumentTemplate", "CurrentlyEditedByAdminUserId", c => c.Guid());
            DropColumn("dbo.eDocumentTemplateVersion", "CurrentlyEditedByAdminUserId");
        }

        public override void Down()
        {
            AddColumn("dbo.eDocumentTemplateVersion", "CurrentlyEditedByAdminUserId", c => c.Guid());
            DropColumn("dbo.eDocumentTemplate", "CurrentlyEditedByAdminUserId");
        }
    }
}

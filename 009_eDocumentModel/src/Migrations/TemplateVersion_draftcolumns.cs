using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace eDocument.Model.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class TemplateVersion_draftcolumns : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(TemplateVersion_draftcolumns));

        string IMigrationMetadata.Id
        {
            get { return "202110200855273_TemplateVersion_draftcolumns"; }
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
            AddColumn("dbo.eDocumentTemplateVersion", "IsDraft", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.eDocumentTemplateVersion", "ParentVersionId", c => c.Guid());
            AddColumn("dbo.eDocumentTemplateVersion", "CreatedByAdminUserId", c => c.Guid());
            AddColumn("dbo.eDocumentTemplateVersion", "CurrentlyEditedByAdminUserId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.eDocumentTemplateVersion", "CurrentlyEditedByAdminUserId");
            DropColumn("dbo.eDocumentTemplateVersion", "CreatedByAdminUserId");
            DropColumn("dbo.eDocumentTemplateVersion", "ParentVersionId");
            DropColumn("dbo.eDocumentTemplateVersion", "IsDraft");
        }
    }
}

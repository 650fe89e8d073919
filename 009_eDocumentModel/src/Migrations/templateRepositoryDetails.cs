/*
 * Adds synchronization-status columns to dbo.TemplateRepository and a repository link column to
 * dbo.eDocumentTemplate; Down drops all four in reverse order of Up.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class templateRepositoryDetails : DbMigration
    {
        public override void Up()
        {
            // These three columns are nullable, so existing repository rows need no default value.
            AddColumn("dbo.TemplateRepository", "LastSynchronizationAttemptOn", c => c.DateTime());
            AddColumn("dbo.TemplateRepository", "IsSuccess", c => c.Boolean());
            AddColumn("dbo.TemplateRepository", "SyncResultData", c => c.String(maxLength: 1000));
            // Non-nullable with no default given; only the column is added, with no foreign key or
            // index.
            AddColumn("dbo.eDocumentTemplate", "TemplateRepositoryId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.eDocumentTemplate", "TemplateRepositoryId");
            DropColumn("dbo.TemplateRepository", "SyncResultData");
            DropColumn("dbo.TemplateRepository", "IsSuccess");
            DropColumn("dbo.TemplateRepository", "LastSynchronizationAttemptOn");
        }
    }
}

/*
 * Adds three dbo.Consumer columns: TemplateSyncOn as a nullable DateTime, TemplateSyncIsSuccess as
 * a non-nullable boolean and TemplateSyncResultData as a string.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class customer_templateSyncResults : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Consumer", "TemplateSyncOn", c => c.DateTime());
            AddColumn("dbo.Consumer", "TemplateSyncIsSuccess", c => c.Boolean(nullable: false));
            AddColumn("dbo.Consumer", "TemplateSyncResultData", c => c.String());
        }
        
        public override void Down()
        {
            // Drops the columns in the reverse of the order Up added them.
            DropColumn("dbo.Consumer", "TemplateSyncResultData");
            DropColumn("dbo.Consumer", "TemplateSyncIsSuccess");
            DropColumn("dbo.Consumer", "TemplateSyncOn");
        }
    }
}

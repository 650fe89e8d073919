/*
 * Adds a nullable Message string column to dbo.CaseMessages. With no length given, it maps to
 * nvarchar(max). Down drops it together with any stored text.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class caseMessagemessage : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.CaseMessages", "Message", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.CaseMessages", "Message");
        }
    }
}

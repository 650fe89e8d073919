/*
 * Adds a nullable UpdatedOn date-time column to CaseNotes on upgrade, so existing notes get a null
 * value; downgrade drops the column.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class noteupdatedon : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.CaseNotes", "UpdatedOn", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.CaseNotes", "UpdatedOn");
        }
    }
}

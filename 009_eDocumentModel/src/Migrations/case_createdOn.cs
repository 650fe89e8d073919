/*
 * Adds a required CreatedOn date-time column to the Cases table on upgrade and drops it again on
 * downgrade.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class case_createdOn : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Cases", "CreatedOn", c => c.DateTime(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Cases", "CreatedOn");
        }
    }
}

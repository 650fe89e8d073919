/*
 * Migration that adds a required Guid column KeyInstanceId to dbo.FormBoxes, and drops it again on
 * rollback.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class FormBox_KeyInstanceId : DbMigration
    {
        public override void Up()
        {
            // The column is non-nullable, so every row must carry a value.
            AddColumn("dbo.FormBoxes", "KeyInstanceId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.FormBoxes", "KeyInstanceId");
        }
    }
}

/*
 * Adds a non-null IsGlobal flag to dbo.DestinationSystem, and Down removes it.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class system_isGlobal : DbMigration
    {
        public override void Up()
        {
            // Existing rows take the false default, so the non-null column can be added.
            AddColumn("dbo.DestinationSystem", "IsGlobal", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.DestinationSystem", "IsGlobal");
        }
    }
}

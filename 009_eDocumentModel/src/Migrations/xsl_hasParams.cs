/*
 * Adds a non-null HasParams flag to dbo.Xsl, and Down drops it.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class xsl_hasParams : DbMigration
    {
        public override void Up()
        {
            // Existing rows are filled with the false default.
            AddColumn("dbo.Xsl", "HasParams", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Xsl", "HasParams");
        }
    }
}

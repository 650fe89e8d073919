/*
 * Adds a nullable Guid column XftId to dbo.eDocumentTemplate, and Down drops it.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class template_xftId : DbMigration
    {
        public override void Up()
        {
            // As the column is nullable, existing rows get NULL.
            AddColumn("dbo.eDocumentTemplate", "XftId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.eDocumentTemplate", "XftId");
        }
    }
}

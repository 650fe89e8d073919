/*
 * Adds a non-null boolean IsMaintainedInWebDesigner column to dbo.eDocumentTemplate, and Down
 * drops it again, discarding its values.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SKJEMA2312_template_isMaintainedInWebDesigner : DbMigration
    {
        public override void Up()
        {
            // The false default fills existing rows; without it a non-null column could not be
            // added to a populated table.
            AddColumn("dbo.eDocumentTemplate", "IsMaintainedInWebDesigner", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.eDocumentTemplate", "IsMaintainedInWebDesigner");
        }
    }
}

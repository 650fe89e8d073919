/*
 * Makes FormID on dbo.eDocumentTemplate a required varchar(200), then enforces uniqueness with an
 * index; Down undoes both in reverse order.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class TemplateFormIdIndex : DbMigration
    {
        public override void Up()
        {
            // Fails if any existing row still holds a NULL FormID.
            AlterColumn("dbo.eDocumentTemplate", "FormID", c => c.String(nullable: false, maxLength: 200, unicode: false));
            // Fails if two existing rows share the same FormID value.
            CreateIndex("dbo.eDocumentTemplate", "FormID", unique: true);
        }
        
        public override void Down()
        {
            // The index is removed before the column is altered back to nullable.
            DropIndex("dbo.eDocumentTemplate", new[] { "FormID" });
            AlterColumn("dbo.eDocumentTemplate", "FormID", c => c.String(maxLength: 200, unicode: false));
        }
    }
}

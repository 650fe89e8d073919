/*
 * Removes the ShortName column and its index from dbo.eDocumentTemplate; Down restores both as
 * nvarchar(200) with a non-unique index.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DropShortNameAndIndex : DbMigration
    {
        public override void Up()
        {
            // The index is dropped first because SQL Server refuses to drop a column an index
            // still covers.
            DropIndex("dbo.eDocumentTemplate", new[] { "ShortName" });
            DropColumn("dbo.eDocumentTemplate", "ShortName");
        }
        
        public override void Down()
        {
            AddColumn("dbo.eDocumentTemplate", "ShortName", c => c.String(maxLength: 200));
            // Runs after AddColumn, since the index needs the column to exist.
            CreateIndex("dbo.eDocumentTemplate", "ShortName");
        }
    }
}

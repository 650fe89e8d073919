/*
 * Replaces the unique Name index on FormBoxes with one on Name plus CustomerId, so names need only
 * be unique within each customer.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class FormBox_ModifiedIndex : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.FormBoxes", new[] { "Name" });
            // Leaving out unicode: false turns the column from varchar(200) into nvarchar(200).
            AlterColumn("dbo.FormBoxes", "Name", c => c.String(maxLength: 200));
            CreateIndex("dbo.FormBoxes", new[] { "Name", "CustomerId" }, unique: true, name: "IX_FormBoxNameCustomerId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.FormBoxes", "IX_FormBoxNameCustomerId");
            // Reverting fails while two customers share a box name, because the restored Name
            // index is unique.
            AlterColumn("dbo.FormBoxes", "Name", c => c.String(maxLength: 200, unicode: false));
            CreateIndex("dbo.FormBoxes", "Name", unique: true);
        }
    }
}

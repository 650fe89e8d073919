/*
 * Drops two validation-mode int columns from dbo.eDocumentPreview; Down re-adds them as
 * non-nullable ints.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class preview_dropColumns : DbMigration
    {
        public override void Up()
        {
            // Dropping discards the stored values, and Down does not bring them back.
            DropColumn("dbo.eDocumentPreview", "ForwardValidationMode");
            DropColumn("dbo.eDocumentPreview", "BackwardValidationMode");
        }
        
        public override void Down()
        {
            AddColumn("dbo.eDocumentPreview", "BackwardValidationMode", c => c.Int(nullable: false));
            AddColumn("dbo.eDocumentPreview", "ForwardValidationMode", c => c.Int(nullable: false));
        }
    }
}

/*
 * Drops four int columns (two validation modes, SignMode, SignObject) from dbo.eDocumentTemplate;
 * Down re-adds all four as non-nullable ints.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class template_dropColumnsSignValidation : DbMigration
    {
        public override void Up()
        {
            // None of the dropped data is saved anywhere, so reverting restores only the columns,
            // not their values.
            DropColumn("dbo.eDocumentTemplate", "ForwardValidationMode");
            DropColumn("dbo.eDocumentTemplate", "BackwardValidationMode");
            DropColumn("dbo.eDocumentTemplate", "SignMode");
            DropColumn("dbo.eDocumentTemplate", "SignObject");
        }
        
        public override void Down()
        {
            // Columns are re-added in the reverse of the order in which Up dropped them.
            AddColumn("dbo.eDocumentTemplate", "SignObject", c => c.Int(nullable: false));
            AddColumn("dbo.eDocumentTemplate", "SignMode", c => c.Int(nullable: false));
            AddColumn("dbo.eDocumentTemplate", "BackwardValidationMode", c => c.Int(nullable: false));
            AddColumn("dbo.eDocumentTemplate", "ForwardValidationMode", c => c.Int(nullable: false));
        }
    }
}

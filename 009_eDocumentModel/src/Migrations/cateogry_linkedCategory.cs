/*
 * Migration that adds a nullable LinkedCategoryId column to dbo.eDocumentTemplateCategory and
 * drops it on rollback.
 */
namespace eDocument.Model.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class cateogry_linkedCategory : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.eDocumentTemplateCategory", "LinkedCategoryId", c => c.Guid());
        }
        
        public override void Down()
        {
            // Dropping the column discards any values already stored in it.
            DropColumn("dbo.eDocumentTemplateCategory", "LinkedCategoryId");
        }
    }
}

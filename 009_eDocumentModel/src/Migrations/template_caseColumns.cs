/*
 * Adds a nullable string column CaseColumns to eDocumentTemplate, and Down drops it along with any
 * stored values.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class template_caseColumns : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.eDocumentTemplate", "CaseColumns", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.eDocumentTemplate", "CaseColumns");
        }
    }
}

/*
 * Adds and removes dbo.TemplateOnFormBoxes, a table that pairs template Guids with form box Guids.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class TemplateOnFormBox : DbMigration
    {
        public override void Up()
        {
            // The composite key admits each template and form box pair at most once, and no
            // foreign keys are declared here.
            CreateTable(
                "dbo.TemplateOnFormBoxes",
                c => new
                    {
                        TemplateId = c.Guid(nullable: false),
                        FormBoxId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.TemplateId, t.FormBoxId });
            
        }
        
        public override void Down()
        {
            DropTable("dbo.TemplateOnFormBoxes");
        }
    }
}

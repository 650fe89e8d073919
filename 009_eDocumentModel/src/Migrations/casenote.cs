/*
 * Creates the CaseNotes table, keyed by a Guid Id, on upgrade and removes the whole table on
 * downgrade.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class casenote : DbMigration
    {
        public override void Up()
        {
            // Only Note accepts nulls; CaseId and CreatedByUserId are plain Guid columns with no
            // foreign key or index declared here.
            CreateTable(
                "dbo.CaseNotes",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                        CreatedByUserId = c.Guid(nullable: false),
                        CaseId = c.Guid(nullable: false),
                        Note = c.String(),
                        IsCompleted = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.CaseNotes");
        }
    }
}

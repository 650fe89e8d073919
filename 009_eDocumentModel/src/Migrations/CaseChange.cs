/*
 * Creates the dbo.CaseChanges table on Up and drops it on Down, so the two are exact inverses.
 * Only Id is keyed; CaseId is a nullable Guid with no foreign key.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CaseChange : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.CaseChanges",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        NotesTitle = c.String(),
                        NotesText = c.String(),
                        ChangeBy = c.Guid(nullable: false),
                        ChangeOn = c.DateTime(nullable: false),
                        CaseId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Dropping the table discards every change row stored in it.
            DropTable("dbo.CaseChanges");
        }
    }
}

/*
 * Entity Framework migration that adds the SectionNote table for notes tied to an instance and
 * drops Message.IsEdited; Down reverses both.
 */
using System;
using System.Data.Entity.Migrations;
    
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class SKJEMA2200_sectionNotes : DbMigration
    {
        public override void Up()
        {
            // Cascade delete means removing an eDocumentInstance row also removes its section
            // notes; the InstanceId index supports lookups by instance.
            CreateTable(
                "dbo.SectionNote",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        InstanceId = c.Guid(nullable: false),
                        CreatedByUserId = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                        SectionId = c.String(),
                        ContainerId = c.String(),
                        LastEditedOn = c.DateTime(),
                        NoteBody = c.String(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.eDocumentInstance", t => t.InstanceId, cascadeDelete: true)
                .Index(t => t.InstanceId);
            
            // Dropping the column discards its values; Down re-adds it empty, not with the old
            // flags.
            DropColumn("dbo.Message", "IsEdited");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Message", "IsEdited", c => c.Boolean(nullable: false));
            // Down undoes Up in reverse order: foreign key, then index, then the table.
            DropForeignKey("dbo.SectionNote", "InstanceId", "dbo.eDocumentInstance");
            DropIndex("dbo.SectionNote", new[] { "InstanceId" });
            DropTable("dbo.SectionNote");
        }
    }
}

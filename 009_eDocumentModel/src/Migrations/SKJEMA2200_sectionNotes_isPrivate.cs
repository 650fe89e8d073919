/*
 * Migration adding a non-nullable IsPrivate flag to SectionNote; Down drops it.
 */
using System;
using System.Data.Entity.Migrations;
    
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SKJEMA2200_sectionNotes_isPrivate : DbMigration
    {
        public override void Up()
        {
            // The column is not nullable, so every existing note must get a value when it is
            // added.
            AddColumn("dbo.SectionNote", "IsPrivate", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.SectionNote", "IsPrivate");
        }
    }
}

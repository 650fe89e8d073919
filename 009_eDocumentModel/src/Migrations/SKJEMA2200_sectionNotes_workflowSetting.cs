/*
 * Migration adding a nullable IsIncludedSectionNotes flag to FlowProcess; Down drops it along with
 * its values.
 */
using System;
using System.Data.Entity.Migrations;

namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class SKJEMA2200_sectionNotes_workflowSetting : DbMigration
    {
        public override void Up()
        {
            // Nullable, so existing processes get null, a third state beside true and false.
            AddColumn("dbo.FlowProcess", "IsIncludedSectionNotes", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.FlowProcess", "IsIncludedSectionNotes");
        }
    }
}

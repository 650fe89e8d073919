using System;
using System.Data.Entity.Migrations;

namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class SKJEMA2200_sectionNotes_workflowSettingRename : DbMigration
    {
        public override void Up()
        {
            // New columns are added and the old ones dropped rather than renamed. Stored values
            // are copied across before the old columns are dropped.
            AddColumn("dbo.FlowProcess", "EnableMessageFeature", c => c.Boolean());
            AddColumn("dbo.FlowProcess", "EnableSectionNotesFeature", c => c.Boolean());
            Sql("UPDATE dbo.FlowProcess SET EnableMessageFeature = IsIncludedMessage, EnableSectionNotesFeature = IsIncludedSectionNotes");
            DropColumn("dbo.FlowProcess", "IsIncludedMessage");
            DropColumn("dbo.FlowProcess", "IsIncludedSectionNotes");
        }
        
        /// <summary>
        /// Down brings back the old columns empty and loses the Enable values.
        /// </summary>
        public override void Down()
        {
            AddColumn("dbo.FlowProcess", "IsIncludedSectionNotes", c => c.Boolean());
            AddColumn("dbo.FlowProcess", "IsIncludedMessage", c => c.Boolean());
            DropColumn("dbo.FlowProcess", "EnableSectionNotesFeature");
            DropColumn("dbo.FlowProcess", "EnableMessageFeature");
        }
    }
}

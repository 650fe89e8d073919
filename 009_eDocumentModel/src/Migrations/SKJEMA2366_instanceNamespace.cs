/*
 * Entity Framework migration that adds a nullable string Namespace column to eDocumentInstance;
 * Down drops it again, along with any stored values.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SKJEMA2366_instanceNamespace : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.eDocumentInstance", "Namespace", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.eDocumentInstance", "Namespace");
        }
    }
}

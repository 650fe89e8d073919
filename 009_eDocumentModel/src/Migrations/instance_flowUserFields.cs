/*
 * Adds a nullable string column FlowUserFields to eDocumentInstance, and Down drops it along with
 * any values stored there.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class instance_flowUserFields : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.eDocumentInstance", "FlowUserFields", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.eDocumentInstance", "FlowUserFields");
        }
    }
}

/*
 * Adds a nullable Guid column PeriodOnSubscriptionId1 to eDocumentInstance, so existing rows hold
 * null, and Down drops the column.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class instance_implIInstance : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.eDocumentInstance", "PeriodOnSubscriptionId1", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.eDocumentInstance", "PeriodOnSubscriptionId1");
        }
    }
}

/*
 * Migration adding a CaseTitle string column to dbo.Subscription.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class susbscription_caseTitle : DbMigration
    {
        public override void Up()
        {
            // With length and nullability unset, the column is nullable and of maximum length.
            AddColumn("dbo.Subscription", "CaseTitle", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Subscription", "CaseTitle");
        }
    }
}
